// Stands in for the publisher's config and ads SDK (gameConfigs): the config values the game reads,
// ads, toasts, shares, more games, custom popups.
// Plain stand-in: answers at once and records what was asked in public static lists (adRequests,
// shares, screenshots, popups; toasts go to the engine's Host.Toasts); no ad once PlayerPrefs NoAdsDone is "true".
// The custom popup stays open (openPopup: its yes and no buttons) until the host answers it.
using System.Collections.Generic;
using UnityEngine;

public class gameConfigs : MonoBehaviour
{
	public static gameConfigs mee;

	public static string MENU_page = "menu";
	public static string INGAME_page = "ingame";
	public static string LEVELCOMPLETE_page = "levelcomplete";
	public static string LEVELFAIL_page = "levelfail";
	public static bool ismoreGamesShowing = false;
	public static bool isMultiPlayerFunRequire = true;
	public static bool ForMobile = true;
	public static float LcAdDelay = 1f;
	public static float LfAdDelay = 1f;
	public static float LfAdDelayActive = 1.5f;
	public static string storeUrl = "https://play.google.com/store/apps/details?id=";
	public static string moreGamesUrl = "market://search?q=pub:Example+Studio";
	public static string gamePackageID = "com.example.bikerider";
	public static string shareDynamicLink = storeUrl + gamePackageID;
	public static string DownloadGameText = "Download this game and get *** free cash!";
	public static string TutorialVideo = "file:///android_asset/tutorial.html";
	public static string NoAdsDone = "NoAdsDone";

	public string gameName = "Bike Rider";
	public string description = "I love playing this game, amazing challenging levels to play.";
	public string shareText = "I am playing Bike Rider, amazing challenging levels. Try it now!";
	public string rateText = "Enjoying Bike Rider? Rate us 5 stars and get 500 coins!";
	public string DiscountText = "Special offer: 50000 coins at a discount!";
	public string DiscountID = "com.example.bikerider.discount";
	public string unlockAllBikeID = "com.example.bikerider.unlockallbikes";
	public int RateCoins = 500;
	public int DiscountCoins = 50000;
	public List<int> ratingPopupInThisLevels = new List<int> { 3, 8, 15 };
	public List<int> sharePopupInThisLevels = new List<int> { 5, 12 };

	public static HashSet<string> installedGames = new HashSet<string>();
	public static List<string> adRequests = new List<string>(); // "page:level:world"
	public static List<string> shares = new List<string>(); // "link | title | body | subject"
	public static List<Texture2D> screenshots = new List<Texture2D>();
	public static List<string> popups = new List<string>(); // "title: message"
	public static string[] openPopup; // the yes and no buttons of the popup shown, null when none

	void Awake()
	{
		mee = this;
	}

	public static void moreGames()
	{
		Application.OpenURL(moreGamesUrl);
	}

	public static bool isGameInstalled(string packageName)
	{
		return installedGames.Contains(packageName);
	}

	public void jarToast(string message)
	{
		Host.Toasts.Add(message);
		Debug.Log("[device] Toast " + message);
	}

	public void ShareNativePopup(string link, string title, string body, string subject)
	{
		shares.Add(link + " | " + title + " | " + body + " | " + subject);
	}

	public void PostScreenshotAlreadyImg(Texture2D tex)
	{
		screenshots.Add(tex);
	}

	public void runActions(string page, int level = 0, int world = 0)
	{
		if (PlayerPrefs.GetString(NoAdsDone) != "true")
			adRequests.Add(page + ":" + level + ":" + world);
	}

	public void loadAdmobForMenu()
	{
		if (PlayerPrefs.GetString(NoAdsDone) != "true")
			adRequests.Add("admob:" + MENU_page);
	}

	public void showCustomPopup(string message, string yes, string no, string title)
	{
		popups.Add(title + ": " + message);
		openPopup = new[] { yes, no };
	}

	// The host calls this when the person answers the custom popup. Yes on a download-game popup opens
	// that free-cash game's store page and marks it as installing (its claim follows once installed).
	public void answerPopup(bool yes)
	{
		openPopup = null;
		GameConfigs2015 c = GameConfigs2015.mee;
		int next = PlayerPrefs.GetInt("CurrentFreeCashGame", 0);
		if (!yes || c == null || c.PopupFor != PopupShownEvent.UrlOpenPopUp || next >= GameConfigs2015.FreeCashGames.Count)
			return;
		c.PopupFor = PopupShownEvent.None;
		string game = PlayerPrefs.GetString("IsGameInstalling", GameConfigs2015.FreeCashGames[next]);
		PlayerPrefs.SetString("IsGameInstalling", game);
		Application.OpenURL(GameConfigs2015.getLinkToUrl(game));
		GameConfigs2015.RaiseDownloadFreeCashGame();
	}
}
