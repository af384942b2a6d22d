// Stands in for the Facebook SDK sample's Util helper as the game extended it: logging, Graph picture
// queries, reading the JSON of the Graph answers, and GetFriendList filling AdsManager.allIDsToInvite.
// Compiled into Game.dll (it fills AdsManager.allIDsToInvite).
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

public static class Util
{
	public static void Log(string message)
	{
		Debug.Log(message);
	}

	public static void LogError(string message)
	{
		Debug.LogError(message);
	}

	public static string GetPictureURL(string facebookID, int? width = null, int? height = null, string type = null)
	{
		string url = "/" + facebookID + "/picture?redirect=false";
		if (width != null) url += "&width=" + width;
		if (height != null) url += "&height=" + height;
		if (type != null) url += "&type=" + type;
		return url;
	}

	// The "friends" (or "invitable_friends") data list of a /me answer; empty when absent.
	public static List<object> DeserializeJSONFriends(string response, bool invitable = false)
	{
		Dictionary<string, object> friends = Parse(response)?.GetValueOrDefault(invitable ? "invitable_friends" : "friends") as Dictionary<string, object>;
		return friends?.GetValueOrDefault("data") as List<object> ?? new List<object>();
	}

	public static void GetFriendList(List<object> friends, bool invitable = false)
	{
		foreach (object f in friends)
		{
			string id = (f as Dictionary<string, object>)?.GetValueOrDefault("id") as string;
			if (id != null && !AdsManager.allIDsToInvite.Contains(id))
				AdsManager.allIDsToInvite.Add(id);
		}
	}

	public static string DeserializePictureURLString(string response)
	{
		Dictionary<string, object> data = Parse(response)?.GetValueOrDefault("data") as Dictionary<string, object>;
		return data?.GetValueOrDefault("url") as string;
	}

	// The answer's text fields (id, first_name, name...).
	public static Dictionary<string, string> DeserializeJSONProfile(string response)
	{
		Dictionary<string, string> profile = new Dictionary<string, string>();
		Dictionary<string, object> root = Parse(response);
		if (root != null)
			foreach (KeyValuePair<string, object> kv in root)
				if (kv.Value is string)
					profile[kv.Key] = (string)kv.Value;
		return profile;
	}

	static Dictionary<string, object> Parse(string json)
	{
		using (JsonDocument doc = JsonDocument.Parse(json))
			return Read(doc.RootElement) as Dictionary<string, object>;
	}

	static object Read(JsonElement e)
	{
		switch (e.ValueKind)
		{
			case JsonValueKind.Object:
				Dictionary<string, object> d = new Dictionary<string, object>();
				foreach (JsonProperty p in e.EnumerateObject())
					d[p.Name] = Read(p.Value);
				return d;
			case JsonValueKind.Array:
				List<object> l = new List<object>();
				foreach (JsonElement i in e.EnumerateArray())
					l.Add(Read(i));
				return l;
			case JsonValueKind.String: return e.GetString();
			// Every JSON number becomes a double here, whereas the MiniJSON parser of the Facebook
			// sample gives whole numbers as long.
			case JsonValueKind.Number: return e.GetDouble();
			case JsonValueKind.True: return true;
			case JsonValueKind.False: return false;
			default: return null;
		}
	}
}
