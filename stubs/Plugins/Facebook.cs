// Stands in for the Facebook Unity SDK 6.x (FB, FBResult; namespace Facebook: delegates, HttpMethod,
// IFacebook, IOSFacebook, IfNotExist, FBComponentFactory).
// Plain stand-in: a local user (FB.UserId / FB.UserName) logs in at once; Graph answers (API) are JSON
// texts for that user and a few local friends; Feed and AppRequest record what was asked
// (FB.feeds, FB.appRequests) and answer at once.
using System.Collections.Generic;
using UnityEngine;
using Facebook;

public sealed class FB
{
	public static bool IsLoggedIn { get; set; }
	public static string UserId { get; set; } = "1000";
	public static string UserName = "Player";
	public static string[] FriendIds = { "1001", "1002", "1003" };
	public static string[] FriendNames = { "Alex", "Sam", "Kim" };
	// The picture url Graph gives for anyone (a local file; set it to any file:// or 127.0.0.1 address).
	public static string PictureUrl = "file:///android_asset/profile.png";
	public static List<string> apiQueries = new List<string>();
	public static List<Dictionary<string, string>> feeds = new List<Dictionary<string, string>>();
	public static List<Dictionary<string, string>> appRequests = new List<Dictionary<string, string>>();

	public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null, string authResponse = null)
	{
		if (onInitComplete != null)
			onInitComplete();
	}

	/// <summary>
	/// Logs in at once, with no login dialog, and ignores scope. Callers never see a cancelled or
	/// refused login, unlike the SDK, where the user can turn the login down.
	/// </summary>
	public static void Login(string scope = "", FacebookDelegate callback = null)
	{
		IsLoggedIn = true;
		if (callback != null)
			callback(new FBResult("{\"is_logged_in\":true,\"user_id\":" + Q(UserId) + ",\"access_token\":\"local\"}"));
	}

	/// <summary>
	/// Answers from local text and sends no Graph request. The method and formData arguments are
	/// ignored, and only the path before the '?' picks the answer.
	/// </summary>
	public static void API(string query, HttpMethod method, FacebookDelegate callback = null, Dictionary<string, string> formData = null)
	{
		apiQueries.Add(query);
		if (callback == null)
			return;
		if (!IsLoggedIn)
		{
			callback(new FBResult("", "Not logged in"));
			return;
		}
		string path = query.Split('?')[0];
		string text;
		if (path.EndsWith("/picture"))
			text = "{\"data\":{\"url\":" + Q(PictureUrl) + ",\"is_silhouette\":false}}";
		else if (path.EndsWith("friends"))
			text = "{\"data\":" + Friends() + "}";
		else
		{
			text = "{\"id\":" + Q(UserId) + ",\"first_name\":" + Q(UserName) + ",\"name\":" + Q(UserName);
			if (query.Contains("friends"))
				text += ",\"friends\":{\"data\":" + Friends() + "},\"invitable_friends\":{\"data\":" + Friends() + "}";
			text += "}";
		}
		callback(new FBResult(text));
	}

	/// <summary>
	/// Records the post and answers at once instead of showing the SDK's feed dialog. Only the
	/// first six arguments are kept.
	/// </summary>
	public static void Feed(string toId = "", string link = "", string linkName = "", string linkCaption = "", string linkDescription = "", string picture = "", string mediaSource = "", string actionName = "", string actionLink = "", string reference = "", Dictionary<string, string[]> properties = null, FacebookDelegate callback = null)
	{
		feeds.Add(new Dictionary<string, string> { { "toId", toId }, { "link", link }, { "linkName", linkName }, { "linkCaption", linkCaption }, { "linkDescription", linkDescription }, { "picture", picture } });
		if (callback != null)
			callback(new FBResult("{\"id\":" + Q(UserId + "_" + feeds.Count) + "}"));
	}

	public static void AppRequest(string message, string[] to = null, List<object> filters = null, string[] excludeIds = null, int? maxRecipients = null, string data = "", string title = "", FacebookDelegate callback = null)
	{
		string ids = to == null ? "" : string.Join(",", to);
		appRequests.Add(new Dictionary<string, string> { { "message", message }, { "to", ids }, { "data", data }, { "title", title } });
		if (callback != null)
			callback(new FBResult("{\"request\":" + Q(appRequests.Count.ToString()) + ",\"to\":[" + (ids.Length == 0 ? "" : Q(ids).Replace(",", "\",\"")) + "]}"));
	}

	static string Friends()
	{
		List<string> list = new List<string>();
		for (int i = 0; i < FriendIds.Length; i++)
			list.Add("{\"first_name\":" + Q(FriendNames[i]) + ",\"id\":" + Q(FriendIds[i]) + ",\"picture\":{\"data\":{\"url\":" + Q(PictureUrl) + "}}}");
		return "[" + string.Join(",", list) + "]";
	}

	static string Q(string s)
	{
		return System.Text.Json.JsonSerializer.Serialize(s ?? "");
	}

	public abstract class CompiledFacebookLoader : MonoBehaviour
	{
		protected abstract IFacebook fb { get; }
	}
}

public class FBResult
{
	public FBResult(string text, string error = null)
	{
		Text = text;
		Error = error;
	}

	public string Text { get; private set; }
	public string Error { get; private set; }
}

namespace Facebook
{
	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isUnityShown);
	public delegate void FacebookDelegate(FBResult result);

	public enum HttpMethod { GET }

	public interface IFacebook { }

	public class IOSFacebook : MonoBehaviour, IFacebook { }

	public enum IfNotExist { AddNew, ReturnNull }

	public static class FBComponentFactory
	{
		public static T GetComponent<T>(IfNotExist ifNotExist = IfNotExist.AddNew) where T : MonoBehaviour
		{
			GameObject go = GameObject.Find("UnityFacebookSDKPlugin");
			if (go == null)
			{
				go = new GameObject("UnityFacebookSDKPlugin");
				Object.DontDestroyOnLoad(go);
			}
			T c = go.GetComponent<T>();
			if (c == null && ifNotExist == IfNotExist.AddNew)
				c = go.AddComponent<T>();
			return c;
		}
	}
}
