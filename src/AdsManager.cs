/*
 * Shows ads at menu, in-game, level-complete and level-fail points on Android, and runs the
 * Facebook login, profile, share and invite flow through a single instance kept in mee. Each ad
 * call forwards a page constant, the level and SelectWorld_BM.selectedWorld to
 * gameConfigs.mee.runActions. Level-complete and level-fail ads are deferred with Invoke, so the
 * level is parked in LevelCount until the delayed method reads it. Share and invite set a flag
 * before any login, and LoginCallback and APICallback use that flag to resume the request
 * afterwards. Picture loads make a Graph call to get an image URL, download it in a coroutine,
 * then hand the texture to a callback.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Facebook;
using Prime31;

public class AdsManager : MonoBehaviour {
	/// <summary>
	/// Level from the latest ad call; a second call made before a delayed ad fires overwrites it,
	/// so the delayed ad uses the newer level.
	/// </summary>
	int LevelCount;
	
	// Facebook Things Here
	
	public static AdsManager mee;
	/// <summary>
	/// Asks for the user's id and first name plus up to 30 friends and 30 invitable friends, each
	/// with a 128x128 picture; APICallback parses the reply.
	/// </summary>
	private string meQueryString  = "/v2.0/me?fields=id,first_name,friends.limit(30).fields(first_name,id,picture.width(128).height(128)),invitable_friends.limit(30).fields(first_name,id,picture.width(128).height(128),devices)";
	public static string myName = string.Empty;
	private static List<object> invitableFriends = null;
	
	/// <summary>
	/// Recipient list that InviteForLevelEditor passes to FB.AppRequest; this class only reads it.
	/// </summary>
	public static List<string> allIDsToInvite = new List<string>();
	
	private delegate void LoadPictureCallback(Texture texture);
	
	public delegate void ProfilePicDownloaded();
	/// <summary>
	/// Raised by MyPictureCallback after myPicture has been assigned.
	/// </summary>
	public static event ProfilePicDownloaded ProfilepicDownloadedEvent;
	public static Texture2D myPicture;
	
	/// <summary>
	/// Set by ShareFBMatch3 before it may start a login, so LoginCallback knows to resume the
	/// share.
	/// </summary>
	public bool isFromShare = false;
	
	/// <summary>
	/// Set by InviteForLevelEditor before it may start a login; APICallback resumes the invite once
	/// friend data has arrived.
	/// </summary>
	public bool isFromInvite = false;
	// The share and invite types asked while logged out, resumed after the login.
	int shareType = 1, inviteType = 1;
	public static string inviteText = string.Empty;
	
	void Awake()
	{
		// Assigned before FB.Init so the init and login callbacks, and other scripts, can already
		// reach this instance.
		mee = this;
		FB.Init(SetInit, OnHideUnity,null);
		
	}

	void Start () {
	
	}
	
	// Facebook Things Here
	void SetInit()
	{
		// A session that is already logged in skips the login dialog and goes straight to loading
		// the profile and friends.
		if(FB.IsLoggedIn)
		{
			Debug.Log("Is LoggedIn...");
			OnLoggedIn();
		}
		else
		{
			Debug.Log("Not Logged In..");
		}
	}
	
	 void OnHideUnity(bool isGameShown)
	{
		
		// Freezes game time while the Facebook overlay covers the game and restores normal speed
		// when the game is shown again.
		if (!isGameShown)
		
		{
			// pause the game - we will need to hide
			Time.timeScale = 0;
		}
		else
		{
			// start the game back up - we're getting focus again
			Time.timeScale = 1;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void MenuAd(int CurrentLevel)
	{
		if(Application.platform== RuntimePlatform.Android)
		{
			LevelCount = CurrentLevel;
			if(gameConfigs.mee)
			{
				gameConfigs.mee.runActions(gameConfigs.MENU_page, CurrentLevel ,SelectWorld_BM.selectedWorld);
			}
		}
	}
	public void IngameAd(int CurrentLevel)
	{
		if(Application.platform== RuntimePlatform.Android)
		{
			LevelCount = CurrentLevel;
			if(gameConfigs.mee)
			{
				gameConfigs.mee.runActions(gameConfigs.INGAME_page, CurrentLevel ,SelectWorld_BM.selectedWorld);
			}
		}
	}
	public void LevelCompAd(int CurrentLevel)
	{
		if(Application.platform== RuntimePlatform.Android)
		{
			LevelCount = CurrentLevel;
			// Invoke calls the method by its name string, so renaming LC_WITH_DELAY breaks it
			// silently; for example, an LcAdDelay of 2 fires the ad 2.3 seconds later.
			Invoke ("LC_WITH_DELAY",gameConfigs.LcAdDelay+0.3f);
		}
	}
	public void LevelFailAd(int CurrentLevel)
	{
		
		if(Application.platform== RuntimePlatform.Android)
			{
			LevelCount = CurrentLevel;
			Invoke ("LF_WITH_DELAY",gameConfigs.LfAdDelay+0.3f);
		}
	}
	
	public void LC_WITH_DELAY()
	{
		if(gameConfigs.mee)
		{
			gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page, LevelCount ,SelectWorld_BM.selectedWorld);
		}
	}
	public void LF_WITH_DELAY()
	{
		if(gameConfigs.mee  )
		{
			gameConfigs.mee.runActions(gameConfigs.LEVELFAIL_page, LevelCount ,SelectWorld_BM.selectedWorld);
		}
	}
	
	public void PushLeaderBoardScore(long score)
	{
	}
	public void Authenticate()
	{
		PlayGameServices.authenticate();
	}
	public void ShowAchievements()
	{
		PlayGameServices.showAchievements();
	}
	public void ShowLeaderBoard()
	{
		PlayGameServices.showLeaderboard(GSConfig.LeaderBoardID);
	}
	public void loadAdmobNow()
	{
		gameConfigs.mee.loadAdmobForMenu();
	}
	public void UnlockAchivement(string accNumber)
	{
		PlayGameServices.unlockAchievement(accNumber, true);
	}
	public void rateMeURL()
	{
		Application.OpenURL("market://details?id=com.lanlelio.wipeoutbikerider");
		
	}
	public void HideGplus()
	{
		PlusButtonsAPIExample.mee.HideButtons();
	}
	
	#region FB Initialization and Login Flow--------
	private void LoginCallback(FBResult result) {
		Util.Log("LoginCallback");
		
		// OnLoggedIn runs before the share resumes, with the type that was asked.
		if (FB.IsLoggedIn) {
			OnLoggedIn();
		}
		if(FB.IsLoggedIn && isFromShare)
		{
			isFromShare = false;
			ShareFBMatch3(shareType);
		}
	}
	
	private void OnLoggedIn() {
		Util.Log("---- FBMainmenu Logged in. ID: "+FB.UserId);
		
		// When the "myfriends" key already exists, neither the friend query nor the picture load
		// runs, unless an invite waits for the friends.
		if (FB.IsLoggedIn && (isFromInvite || !PlayerPrefs.HasKey("myfriends")))
		{
			FB.API(meQueryString, HttpMethod.GET, APICallback);
			LoadPictureAPI(Util.GetPictureURL("me", 128, 128), MyPictureCallback);
		}
	}
	
	private void MyPictureCallback(Texture texture) 
	{
		Debug.Log("MyPictureCallback Done");
		// A null texture triggers another load with the user's numeric ID in place of "me".
		if(texture==null)
		{
			LoadPictureAPI(Util.GetPictureURL(FB.UserId, 128, 128), MyPictureCallback);
			return;
		}
		myPicture =texture as Texture2D;
		if(ProfilepicDownloadedEvent!=null)
		{
			ProfilepicDownloadedEvent();
		}
	}
	private void PictureCallback(Texture texture) {
		if(texture==null)
		{
			return;
		}
		else
		{
			Texture2D mytexture2D = texture as Texture2D;
			// Builds a sprite from the whole texture, with its pivot at the bottom-left corner
			// (Vector2.zero).
			DemoGUI.Instance.OpponentProfileImg = Sprite.Create(mytexture2D,new Rect(0,0,mytexture2D.width, mytexture2D.height),Vector2.zero);
			if(ConnectingPlayers.Instance)
			{
				ConnectingPlayers.Instance.OpponentImage.overrideSprite = DemoGUI.Instance.OpponentProfileImg;
			}
		}
		
	}
	#endregion
	
	void LoadPictureAPI(string url, LoadPictureCallback callback)
	{
		// On a Graph error this only logs, and the callback is never called.
		FB.API(url, HttpMethod.GET, result => 
		{
			if (result.Error != null)
			{
				Util.LogError(result.Error);
				return;
			}
			
			StartCoroutine(LoadPictureEnumerator(Util.DeserializePictureURLString(result.Text), callback));
		});
	}
	public void LoadmyImage()
	{
		
		#region FB START
		
		Util.Log("---- FBMainmenu Logged in. ID: "+FB.UserId);
		
		LoadPictureAPI(Util.GetPictureURL("me", 128, 128), MyPictureCallback);
		FB.API(meQueryString, HttpMethod.GET, APICallback);
		#endregion
	}
	public void LoadImage(string url)
	{
		LoadPictureAPI(url, PictureCallback);
	}
	
	private IEnumerator LoadPictureEnumerator(string url, LoadPictureCallback callback)
	{
		WWW www = new WWW(url);
		yield return www;
		// Passes on whatever texture the finished download holds.
		callback(www.texture);
	}
	
	private void APICallback(FBResult result) {
		
		Debug.Log("-------- APICallback"+result.Text);
		if (result.Error != null) {
			Debug.LogError(result.Error);
			return;
		}
		
		// Reads the same reply twice: with true for invitable friends and with false for regular
		// friends, and passes each list to Util.GetFriendList.
		invitableFriends = Util.DeserializeJSONFriends(result.Text, true);
		Util.GetFriendList(invitableFriends,true);
		Util.GetFriendList(Util.DeserializeJSONFriends(result.Text, false));
		
		
		Debug.Log("invitableFriendsCount ="+invitableFriends.Count+" "+allIDsToInvite.Count);
		
		
		
		// The invite resumes only after the friend lists have been parsed.
		if(FB.IsLoggedIn && isFromInvite)
		{
			isFromInvite = false;
			InviteForLevelEditor(inviteType);
			
		}	
		Dictionary<string, string> profile = Util.DeserializeJSONProfile(result.Text);
		myName = profile["first_name"];
		Debug.Log("-------- first Name "+myName);
		
	}
	
	/// <summary>
	/// Type 1 shares the configured text. Type 2 shares a message with the level code and logs a
	/// sharing event. Any other type shares an empty message.
	/// </summary>
	public void ShareFBMatch3(int type =1) 
	{
		isFromShare = true;
		shareType = type;
		if (!FB.IsLoggedIn) 
		{
			// Stops here while the login dialog is open; LoginCallback resumes the share.
			FB.Login("public_profile,user_friends", LoginCallback);
			return;
		}
		
		
		 string tosharetext = string.Empty;
		if(type == 1)
		{
			tosharetext = gameConfigs.mee.shareText;
		}
		else if(type == 2)
		{
			tosharetext = "I have created my own level, play now. Level code: "+LevelParser._FileName+string.Empty;
			GameConfigs2015.myClicksfun("FBLEVELCODESHARING");
		}
		
		FB.Feed(FB.UserId, gameConfigs.shareDynamicLink, "Bike Master 3D", "Bike Master 3D", tosharetext, string.Empty, string.Empty,string.Empty,string.Empty,string.Empty, null, ShareCallBack);
		// The flag is cleared once the feed dialog has been requested, so a later login does not
		// share again.
		isFromShare = false;
		
	}
	
	public void InviteForLevelEditor(int type =1)
	{
		isFromInvite = true;
		inviteType = type;
		if(!FB.IsLoggedIn)
		{
			Debug.Log("asking login..");
			FB.Login("public_profile,user_friends", LoginCallback);
			return;
		}
		
		// Type 2 invites with the current level code; every other type uses the configured share
		// text.
		if(type == 2)
		{
			inviteText = "This is so cool! I have created a customised level code: "+LevelParser._FileName+" Try this challenge and tap to Play this level now!";
			
		}
		else
			inviteText = gameConfigs.mee.shareText;
		
		FB.AppRequest( inviteText ,allIDsToInvite.ToArray() , null,null,null,"somedata" ,"Let's Play "+gameConfigs.mee.gameName,appRequestCallbackExit);
		isFromInvite = false;
		
	}
	
	void appRequestCallbackExit(FBResult result) {
		Util.Log ("appRequestCallback"+result.Error +" res"+result.Text);
		// Counts the invite only when the request returned without an error.
		if(result!=null && result.Error == null)
		{
			GameConfigs2015.myClicksfun("inviteDone");
			
		}
	}
	
	private void ShareCallBack(FBResult response) {
		if (response.Error == null) 
		{
			GameConfigs2015.myClicksfun("FBSHAREDone");
		}

	}

	
}
