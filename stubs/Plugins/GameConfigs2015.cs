// Stands in for the publisher's analytics, cross-promotion and multiplayer-event SDK (GameConfigs2015,
// PopupShownEvent): more-games images and links, free-cash games, analytics events, store links.
// Plain stand-in: records analytics events in GameConfigs2015.analytics; raises its events when the
// multiplayer client (DemoGUI) or the host asks through the Raise* methods.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum PopupShownEvent { None, UrlOpenPopUp }

public class GameConfigs2015 : MonoBehaviour
{
	public delegate void GoHome();

	public static GameConfigs2015 mee;
	public PopupShownEvent PopupFor;

	public static event GoHome GoHomeEvent;
	public static event GoHome GotRematchEvent;
	public static event GoHome MultiPlayerWonEvent;
	public static event GoHome MultiPlayerFailEvent;
	public static event Action DownloadFreeCashGame;

	public static string[] allMoregamesImgData = { "moregame0", "moregame1", "moregame2", "moregame3" };
	public static string[] allMoregamesLinkData = { getLinkToUrl("com.example.bikerace"), getLinkToUrl("com.example.stuntbike"), getLinkToUrl("com.example.motocross"), getLinkToUrl("com.example.hillracing") };
	public static Dictionary<string, Texture2D> MoreGameImages = new Dictionary<string, Texture2D>();
	public static List<string> FreeCashGames = new List<string> { "com.example.stuntbike", "com.example.motocross" };
	public static List<int> FreeCashCoins = new List<int> { 5000, 5000 };
	public static List<string> analytics = new List<string>(); // "kind:name"

	void Awake()
	{
		mee = this;
		foreach (string key in allMoregamesImgData)
			if (!MoreGameImages.ContainsKey(key))
				MoreGameImages[key] = new Texture2D(256, 256) { name = key };
	}

	public static void myClicksfun(string name) { analytics.Add("click:" + name); }
	public static void myMultifun(string name) { analytics.Add("multi:" + name); }
	public static void myUserIncrement(string name) { analytics.Add("increment:" + name); }
	public static void myPurchasesfun() { analytics.Add("purchase"); }
	public static void myUserstoreValues(string key, int value) { analytics.Add("store:" + key + "=" + value); }
	public static void myUserstoreValues(string key, string value, bool flag1, bool flag2) { analytics.Add("store:" + key + "=" + value); }

	public static string getLinkToUrl(string packageId)
	{
		return gameConfigs.storeUrl + packageId;
	}

	public static void RaiseMultiPlayerWon() { MultiPlayerWonEvent?.Invoke(); }
	public static void RaiseMultiPlayerFail() { MultiPlayerFailEvent?.Invoke(); }
	public static void RaiseGotRematch() { GotRematchEvent?.Invoke(); }
	public static void RaiseGoHome() { GoHomeEvent?.Invoke(); }
	public static void RaiseDownloadFreeCashGame() { DownloadFreeCashGame?.Invoke(); }
}
