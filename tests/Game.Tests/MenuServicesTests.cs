/*
 * Drives the menu's service features end to end. Each test opens the "MainMenu" scene, taps
 * buttons by name and runs the host for set times. It then checks PlayerPrefs, the calls that
 * GoogleIAB, FB and PlayGameServices record, the URLs the host opened, and the errors it logged.
 * The base GameTest constructor runs first, so the prefs file and statics are already fresh when
 * this constructor zeroes the coin balance and installs the scenes. Every coin sum checked below
 * counts only what the test itself earned.
 */
using System;
using Prime31;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// J06-J15: the menu's services (store, rewards, daily pages, settings, language, social, ads, Play Games),
// started from the "MainMenu" scene.
public class MenuServicesTests : GameTest
{
	/// <summary>
	/// The PlayerPrefs key that every coin assertion in this class reads and writes.
	/// </summary>
	const string Coins = "totalCoins_BM";

	public MenuServicesTests()
	{
		// Written after the base constructor has reset prefs, so a reward of 500 shows up as
		// exactly 500.
		PlayerPrefs.SetInt(Coins, 0);
		// Runs before any OpenMenu or Load, because both of those ask for scenes by name.
		Scenes.Install();
	}

	/// <summary>
	/// The 3 seconds let the pages that open on start come up before the first tap; the daily bonus
	/// page in J08 is one of them.
	/// </summary>
	static void OpenMenu()
	{
		Host.LoadScene("MainMenu");
		Host.Run(3f);
	}

	/// <summary>
	/// Changes scene mid-test with Application.LoadLevel rather than Host.LoadScene, then runs one
	/// second so the new scene has started before the test checks it.
	/// </summary>
	static void Load(string scene)
	{
		Application.LoadLevel(scene);
		Host.Run(1f);
	}

	/// <summary>
	/// HostTap.Tap returns false when nothing took the tap, so a missing button fails the test with
	/// its name. The two frames let the handler's effects show.
	/// </summary>
	static void Tap(string name)
	{
		Assert.True(HostTap.Tap(name), "tap " + name);
		Host.Frames(2);
	}

	/// <summary>
	/// GameObject.Find only returns active objects, so this reports whether a page or button is
	/// visible right now.
	/// </summary>
	static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	/// <summary>
	/// Throws if the object is hidden or has no Text component, so use it only on labels that
	/// should be on screen.
	/// </summary>
	static string TextOf(string name)
	{
		return GameObject.Find(name).GetComponent<Text>().text;
	}

	// Shows the store's unlock-all offer until it reads text, then buys it.
	static void BuyOffer(string text)
	{
		// The do-while taps at least once and keeps tapping until the label reads the wanted text;
		// if no offer ever shows that text, it never returns.
		do Tap("UnlockAllOffer"); while (TextOf("UnlockAllText") != text);
		Tap("BuyUnlockAll");
	}

	[Fact]
	public void J06_an_unpaid_purchase_grants_nothing_and_is_handled()
	{
		OpenMenu();
		Tap("Store");
		Tap("BuyItem_3");
		BuyOffer("Unlock All Levels");
		Tap("StoreClose");
		Tap("Play");
		Tap("UnlockAllLevels");

		// GoogleIAB.testPaid is left off here, so no purchase is paid. The coins stay at 0, level
		// data stays at its default of 1, and no NoAdsDone key is written.
		Assert.Equal(0, PlayerPrefs.GetInt(Coins));
		Assert.Equal(1, PlayerPrefs.GetInt("BsLevelData1"));
		Assert.False(PlayerPrefs.HasKey(gameConfigs.NoAdsDone));
		// Three purchase calls are expected: BuyItem_3, the Unlock All Levels offer, and
		// UnlockAllLevels on the level page. After them the last billing call must be an inventory
		// query.
		Assert.Equal(3, GoogleIAB.calls.FindAll(c => c.StartsWith("purchaseProduct:")).Count);
		Assert.StartsWith("queryInventory:", GoogleIAB.calls[GoogleIAB.calls.Count - 1]);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void J06_paid_purchases_grant_coins_levels_bikes_and_no_ads()
	{
		OpenMenu();
		// Set only after the menu has opened, and cleared in finally so that a failed Tap
		// assertion does not leave purchases paid.
		GoogleIAB.testPaid = true;
		try
		{
			Tap("Store");
			for (int i = 0; i < 4; i++)
				Tap("BuyItem_" + i);
			BuyOffer("Unlock All Levels");
			BuyOffer("Unlock All Bikes");
			Host.Run(1f);
		}
		finally
		{
			GoogleIAB.testPaid = false;
		}

		// The four coin packs BuyItem_0 to BuyItem_3 add up to 122000.
		Assert.Equal(5000 + 12000 + 30000 + 75000, PlayerPrefs.GetInt(Coins));
		Assert.All(StoreManager.LevelsData, key => Assert.Equal(20, PlayerPrefs.GetInt(key)));
		Assert.All(PlayerPrefManager.getIntArrayVal(PlayerPrefManager.bikesUnlocked), locked => Assert.Equal(0, locked));
		Assert.Equal("true", PlayerPrefs.GetString(gameConfigs.NoAdsDone));
		// Six purchases were made, four packs and two offers. Each of the first six SKUs must have
		// been consumed, and nothing may be left owned.
		for (int i = 0; i < 6; i++)
			Assert.Contains("consumeProduct:" + InAppPurchaseManager.allSkus[i], GoogleIAB.calls);
		Assert.Empty(GoogleIAB.owned);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void J07_each_free_coins_task_pays_500_once_and_then_the_menu_button_hides()
	{
		OpenMenu();
		Tap("FreeCoins");
		// LikeFacebook is tapped a second time to check that a repeated task neither pays nor
		// opens a URL: 4 tasks × 500 = 2000 coins, and only 4 URLs are opened.
		foreach (string task in new[] { "LikeFacebook", "SubscribeYoutube", "FollowInstagram", "DownloadFreeGame", "LikeFacebook" })
			Tap(task);
		// Gives the menu time to hide the FreeCoins button once every task has paid.
		Host.Run(1.5f);

		Assert.Equal(2000, PlayerPrefs.GetInt(Coins));
		Assert.Equal(4, Host.OpenedUrls.Count);
		Assert.Contains(GameConfigs2015.allMoregamesLinkData[1], Host.OpenedUrls);
		Assert.False(Shown("FreeCoins"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void J08_the_daily_bonus_opens_when_due_pays_and_waits_for_the_next_day()
	{
		OpenMenu();
		Assert.True(Shown("DailyBonusPage"));
		Tap("ClaimTheBonus");
		// Lets the page finish closing after the claim before the test checks it is gone.
		Host.Run(3.5f);

		Assert.Equal(500, PlayerPrefs.GetInt(Coins));
		Assert.Equal(1, DailyBonusTimer.GetCurrentDay());
		Assert.False(Shown("DailyBonusPage"));

		// Reloading on the same day must not bring the page back.
		Load("MainMenu");
		Assert.False(Shown("DailyBonusPage"));

		// Moving the last claim time back one day makes the bonus due on the next load. The day
		// index then moves to 2, and the coins rise to 1000.
		PlayerPrefs.SetString("DailyCoins", DateTime.Now.AddDays(-1).ToString());
		Load("MainMenu");
		Tap("ClaimTheBonus");

		Assert.Equal(1000, PlayerPrefs.GetInt(Coins));
		Assert.Equal(2, DailyBonusTimer.GetCurrentDay());
		Assert.Equal(2, PlayerPrefs.GetInt(StoreManager.DailyBonusIndex));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void A_second_daily_claim_on_the_same_day_is_refused()
	{
		OpenMenu();
		Tap("ClaimTheBonus");
		// The second tap must still find the button, because Tap asserts it, but it pays nothing.
		Tap("ClaimTheBonus");
		// A separate bonus (RCCoins) pays 1000 once; the retry after one second is refused, so the
		// total is 500 + 1000.
		Tap("DailyBonus");
		Tap("ClaimBonus");
		Host.Run(1f);
		Tap("DailyBonus");
		Tap("ClaimBonus");

		Assert.Equal(500 + 1000, PlayerPrefs.GetInt(Coins));
		Assert.Equal(1, RCCoins.GetCurrentDay());
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void J09_the_daily_challenge_plays_a_world_1_level_pays_once_and_then_counts_down()
	{
		OpenMenu();
		Tap("DailyChallenge");
		Host.Run(0.5f);
		int level = LevelSelection_BikeMaster.SelectedLevel;
		// The challenge picks its level from 5 to 13; the race below must load that same level's
		// prefab.
		Assert.InRange(level, 5, 13);
		Tap("DailyPlay");
		Host.Run(1f);

		Assert.Equal("InGameNew", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("Level" + level + "(Clone)"));

		// Ends the race as won. Vector3.zero is passed as the position argument.
		GameController.NotifyLevelComplete(Vector3.zero);
		Host.Run(3f);
		// 1000 for any finished level, 1000 for the challenge.
		Assert.Equal(2000, PlayerPrefs.GetInt(Coins));
		Assert.True(Shown("DailyChallengeReward"));
		Assert.False(DailyChallangePage_BM.isDailyChalLevelPlaying);

		Tap("HomeBtn");
		Host.Run(3f);
		Tap("DailyChallenge");
		Host.Run(0.5f);
		Assert.True(Shown("DailyNo"));
		Assert.False(Shown("DailyYes"));
		// After a finished challenge the countdown reads 22 or 23 hours as h:m:s, and DailyNo
		// replaces DailyYes.
		Assert.Matches(@"^2[23]:\d+:\d+$", TextOf("DailyTimeText"));

		// A day later the page only looked at stays open.
		PlayerPrefs.SetString(PlayerPrefManager.dailyCTime, DateTime.Now.AddHours(-1).ToString());
		// The page is closed and reopened twice after dailyCTime moves back, so the check covers a
		// reopened page and not only the first opening.
		Tap("DailyBack");
		Tap("DailyChallenge");
		Tap("DailyBack");
		Tap("DailyChallenge");
		Host.Run(0.5f);
		Assert.True(Shown("DailyYes"));
		// LevelsManager logs the weather it turns on as errors.
		Assert.All(Host.Errors, e => Assert.Matches(@"^(levelToLoad|RainDropsEffect|SnowParticlesActivated) ::", e));
	}

	[Fact]
	public void J10_settings_mute_and_unmute_sounds_and_music()
	{
		OpenMenu();
		Tap("Settings");
		MuteSounds sound = GameObject.Find("Sound").GetComponent<MuteSounds>();
		MuteMusic music = GameObject.Find("Music").GetComponent<MuteMusic>();
		Tap("Sound");
		Tap("Music");

		Assert.True(SoundManager.ismutesound && SoundManager.ismutemusic);
		Assert.True(SoundManager.obj.SORUCE1.mute && SoundManager.obj.MUSICSOURCE[0].mute);
		// AudioListener.volume is 0 while both are muted and must come back to 0.8 when both are
		// unmuted.
		Assert.Equal(0f, AudioListener.volume);
		Assert.Same(sound.muteTex, sound.thisImage.overrideSprite);
		Assert.Same(music.muteTex, music.thisImage.overrideSprite);

		Tap("Sound");
		Tap("Music");

		Assert.False(SoundManager.ismutesound || SoundManager.ismutemusic);
		Assert.False(SoundManager.obj.SORUCE1.mute || SoundManager.obj.MUSICSOURCE[0].mute);
		Assert.True(SoundManager.obj.MUSICSOURCE[0].isPlaying);
		Assert.Equal(0.8f, AudioListener.volume);
		Assert.Same(sound.unMuteTex, sound.thisImage.overrideSprite);

		// Escape from Settings must return to MenuPage without logging an error.
		Host.PressKey(KeyCode.Escape);
		Assert.False(Shown("SettingsPage"));
		Assert.True(Shown("MenuPage"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void J11_a_picked_language_gives_the_texts_of_that_language()
	{
		OpenMenu();
		Tap("Settings");
		Tap("MainLanguage");
		Tap("spanish");

		Assert.Equal("spanish", languageSetup.langObj.localLanguage);
		Assert.Equal("spanish", PlayerPrefs.GetString("selectedLanguage"));
		Assert.Equal("spanish", TextOf("MainLanguageText"));
		// The translation includes its trailing space. The loading screen is switched on only to
		// read its label, then switched off again.
		Assert.Equal("Cargando ", languageSetup.langObj.getNsetText("loading"));
		LevelParser.mee.loadingscreen.SetActive(true);
		Assert.Equal("Cargando ", TextOf("loading"));
		LevelParser.mee.loadingscreen.SetActive(false);

		Tap("MainLanguage");
		Tap("arabic");
		string arabic = languageSetup.langObj.getTxtFromXml("loading");

		// The raw text from the XML must differ from what getNsetText returns, which is that text
		// passed through ArabicFixer.Fix with both flags false.
		Assert.Equal("جار التحميل ", arabic);
		Assert.Equal(ArabicSupport.ArabicFixer.Fix(arabic, false, false), languageSetup.langObj.getNsetText("loading"));
		Assert.NotEqual(arabic, languageSetup.langObj.getNsetText("loading"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void J12_rate_share_and_like_open_the_store_share_and_keep_their_flags()
	{
		OpenMenu();
		Tap("RateUs");
		Tap("RateNow");
		Tap("ShareUs");
		Tap("ShareNow");
		Tap("LikeUs");
		Tap("LikeNow");

		Assert.Contains("market://details?id=" + gameConfigs.gamePackageID, Host.OpenedUrls);
		// Together the three prompts pay 500 coins, and each one sets its own flag to 1.
		Assert.Equal(500, PlayerPrefs.GetInt(Coins));
		Assert.Equal(1, PlayerPrefs.GetInt(PlayerPrefManager.rated));
		Assert.Equal(1, PlayerPrefs.GetInt(PlayerPrefManager.shared));
		Assert.Equal(1, PlayerPrefs.GetInt(PlayerPrefManager.liked));
		// Exactly one share is recorded and one FB feed is posted; the share starts with the
		// dynamic link, and the feed carries the game's share text.
		Assert.StartsWith(gameConfigs.shareDynamicLink, Assert.Single(gameConfigs.shares));
		Assert.Equal(gameConfigs.mee.shareText, Assert.Single(FB.feeds)["linkDescription"]);
		// ShareUs logs its tap as an error.
		Assert.Equal("FBShareUs", Assert.Single(Host.Errors));
	}

	[Fact]
	public void The_rate_reward_is_offered_only_until_the_player_has_rated()
	{
		// With three levels reached, pressing Play shows the rate popup. After RateNow, leaving
		// the level page and pressing Play again must not show it.
		PlayerPrefs.SetInt("BsLevelData1", 3);
		OpenMenu();
		Tap("Play");
		Assert.True(Shown("RatePop"));
		Tap("RateNow");
		Tap("LS_Back");
		Tap("Play");

		Assert.False(Shown("RatePop"));
		Assert.Equal(500, PlayerPrefs.GetInt(Coins));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void J13_the_player_logs_in_with_Facebook_sees_the_profile_and_shares_the_level_code()
	{
		// Set before the menu loads; with it false, J01 in MenuTests finds the Multiplayer button
		// not interactable.
		gameConfigs.isMultiPlayerFunRequire = true;
		OpenMenu();
		Tap("Multiplayer");
		Assert.True(Shown("LoginPage"));
		Tap("LoginFacebook");
		Host.Run(0.5f);

		Assert.True(FB.IsLoggedIn);
		Assert.False(Shown("LoginPage"));
		Assert.True(Shown("MultiplayerWorldPage"));

		Tap("MPProfile");
		Assert.Equal(FB.UserName, TextOf("ProfileName"));
		Assert.NotNull(GameObject.Find("ProfilePic").GetComponent<Image>().overrideSprite);

		// The file name is the level code that the share and the invite must carry.
		LevelParser._FileName = "LVL42";
		AdsManager.mee.ShareFBMatch3(2);
		AdsManager.mee.InviteForLevelEditor(2);

		Assert.Contains("LVL42", FB.feeds[FB.feeds.Count - 1]["linkDescription"]);
		Assert.Contains("LVL42", FB.appRequests[0]["message"]);
		// The invite is addressed to every friend id, joined with commas.
		Assert.Equal(string.Join(",", FB.FriendIds), FB.appRequests[0]["to"]);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void A_share_or_invite_asked_while_logged_out_keeps_its_level_code_after_the_login()
	{
		OpenMenu();
		LevelParser._FileName = "LVL42";
		// The share is asked for before anything logs in, and the invite is asked for after the
		// login flag is forced off again. Each one must still post exactly once with LVL42.
		AdsManager.mee.ShareFBMatch3(2);
		FB.IsLoggedIn = false;
		AdsManager.mee.InviteForLevelEditor(2);

		Assert.Contains("LVL42", Assert.Single(FB.feeds)["linkDescription"]);
		Assert.Contains("LVL42", Assert.Single(FB.appRequests)["message"]);

		// The friends key kept from an earlier login.
		PlayerPrefs.SetString("myfriends", "1");
		FB.IsLoggedIn = false;
		AdsManager.mee.InviteForLevelEditor(2);
		// With the friends key present, a further invite while logged out still adds a request,
		// which makes two.
		Assert.Equal(2, FB.appRequests.Count);
	}

	[Fact]
	public void J14_ads_are_asked_for_each_page_level_and_world_until_no_ads_is_bought()
	{
		OpenMenu();
		// Nine seconds on the menu lets the menu's ad request happen before the race scenes load.
		Host.Run(9f);
		LevelSelection_BikeMaster.SelectedLevel = 4;
		LevelsManager.levelToLoad = 3;
		Load("InGameNew");
		GameController.NotifyLevelFail();
		Host.Run(3f);
		Load("InGameNew");
		GameController.NotifyLevelComplete(Vector3.zero);
		Host.Run(3f);

		// The middle field is 0 for the menu and 4 for the race pages, matching SelectedLevel;
		// each race load, fail and win adds one request.
		Assert.Equal(new[] { "menu:0:1", "ingame:4:1", "levelfail:4:1", "ingame:4:1", "levelcomplete:4:1" }, gameConfigs.adRequests.ToArray());

		// Once NoAdsDone is "true", a further load and fail adds no request, so the count stays at
		// 5.
		PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");
		Load("InGameNew");
		GameController.NotifyLevelFail();
		Host.Run(3f);

		Assert.Equal(5, gameConfigs.adRequests.Count);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void J14_more_games_open_and_the_exit_popup_quits_or_hides()
	{
		OpenMenu();
		Tap("MoreGamesStore");
		Tap("MoreGames");
		Tap("MoreGame_2");
		Tap("MoreClose");

		Assert.Equal(new[] { gameConfigs.moreGamesUrl, GameConfigs2015.allMoregamesLinkData[2] }, Host.OpenedUrls.ToArray());
		Assert.False(Shown("MoreGamesPage"));

		Host.PressKey(KeyCode.Escape);
		// Escape on the bare menu shows both popups, and ExitNo hides both without asking to quit.
		Assert.True(Shown("ExitPop") && Shown("MoreGamesPop"));
		Tap("ExitNo");
		Assert.False(Shown("ExitPop") || Shown("MoreGamesPop"));
		Assert.False(Host.QuitRequested);

		Host.PressKey(KeyCode.Escape);
		Tap("ExitYes");
		Assert.True(Host.QuitRequested);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Achievements_and_leaderboards_sign_in_first_and_show_after_and_the_sign_in_button_toggles()
	{
		OpenMenu();
		Image signIn = GameObject.Find("SignIn").GetComponent<Image>();
		Assert.Equal("SignIn", signIn.overrideSprite.name);
		Tap("Achievements");
		// The first Achievements tap signs in and then shows the achievements, and the SignIn
		// button's sprite switches to SignOut.
		Assert.Equal(new[] { "signed in", "achievements shown" }, PlayGameServices.calls.ToArray());
		Assert.Equal("SignOut", signIn.overrideSprite.name);
		Tap("Leaderboards");
		Assert.Equal("leaderboard shown: " + GSConfig.LeaderBoardID, PlayGameServices.calls[2]);

		// Tapping the button while signed in signs out. The next Leaderboards tap then signs in
		// again before showing the leaderboard, which gives the three calls from index 3.
		Tap("SignIn");
		Assert.False(PlayGameServices.isSignedIn());
		Assert.Equal("SignIn", signIn.overrideSprite.name);
		Tap("Leaderboards");
		Assert.Equal(new[] { "signed out", "signed in", "leaderboard shown: " + GSConfig.LeaderBoardID }, PlayGameServices.calls.GetRange(3, 3).ToArray());
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void J15_achievements_score_and_saved_game_reach_Play_Games_and_the_save_restores()
	{
		// Level 5 reached with 42000 coins. Winning level 5 unlocks the first three achievements,
		// submits TotalScore and writes the saved game.
		PlayerPrefs.SetInt("BsLevelData1", 5);
		PlayerPrefs.SetInt(Coins, 42000);
		OpenMenu();
		LevelSelection_BikeMaster.SelectedLevel = 5;
		LevelsManager.levelToLoad = 4;
		Load("InGameNew");
		GameController.NotifyLevelComplete(Vector3.zero);
		Host.Run(3f);

		Assert.Equal(new[] { GSConfig.Achievements[0], GSConfig.Achievements[1], GSConfig.Achievements[2] }, PlayGameServices.achievementsUnlocked.ToArray());
		Assert.Contains(GSConfig.LeaderBoardID + ":" + GameController.TotalScore, PlayGameServices.scoresSubmitted);
		Assert.True(PlayGameServices.snapshots.ContainsKey(GSConfig.savedGameKey));

		int level = PlayerPrefs.GetInt("BsLevelData1"), coins = PlayerPrefs.GetInt(Coins);
		// Everything is wiped locally, so the SavedGames tap must bring back the level (6, one
		// past the level just won) and the coins from the snapshot, and the menu label must show
		// them.
		PlayerPrefs.DeleteAll();
		Load("MainMenu");
		Tap("SavedGames");

		Assert.Equal(6, level);
		Assert.Equal(level, PlayerPrefs.GetInt("BsLevelData1"));
		Assert.Equal(coins, PlayerPrefs.GetInt(Coins));
		Assert.Equal(coins.ToString(), TextOf("Coins"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Coins_restored_from_a_saved_game_pay_for_a_bike_in_the_garage()
	{
		// The key is removed so that the only coins come from the saved game written just below.
		PlayerPrefs.DeleteKey(Coins);
		PlayGameServices.saveSnapshot(GSConfig.savedGameKey, true, System.Text.Encoding.UTF8.GetBytes("2_1_1_1_1_9000_3"), "", GPGSnapshotConflictPolicy.MOST_RECENTLY_MODIFIED);
		OpenMenu();
		Tap("SavedGames");
		Tap("Play");
		Tap("Level_1");
		Host.Run(1f);
		Tap("Next_Bike");
		Host.Run(2f);
		Tap("Ride");

		// The restored save must hold 9000 coins: buying the second bike for 5000 leaves 4000, and
		// its bikesUnlocked entry turns 0.
		Assert.Equal(9000 - 5000, PlayerPrefs.GetInt(Coins));
		Assert.Equal(0, PlayerPrefsX.GetIntArray(PlayerPrefManager.bikesUnlocked)[1]);
	}
}
