/*
 * Drives the old GUITexture screens end to end through Host, which loads scenes, advances game
 * time and taps objects by name. PlayerPrefs and the game's static fields are set beforehand to
 * choose the starting state. Menu tests start from Premenu via OpenMenu, so the splash hands over
 * to Menu as it does in play. Level tests go through StartLevel, which clears statics a previous
 * ride left set. Each test reads results back from GUIText and GUITexture contents, transforms,
 * PlayerPrefs and GUI.Drawn, and most end by requiring Host.Errors to be empty.
 */
using UnityEngine;
using Xunit;

// J31 / J32: the old GUITexture front end (splash, menu and shop, level HUD, results).
public class OldScreensTests : GameTest
{
	/// <summary>
	/// Both readers look the object up with GameObject.Find, so they throw if no active object has
	/// that name; Tex returns the name of the texture asset being shown.
	/// </summary>
	static string Text(string name) { return GameObject.Find(name).GetComponent<GUIText>().text; }
	static string Tex(string name) { return GameObject.Find(name).GetComponent<GUITexture>().texture.name; }
	/// <summary>
	/// Fails the test, with the name as the message, when HostTap.Tap returns false. It then
	/// advances wait seconds of game time (1.5 by default) so tweens started by the tap settle
	/// before the next assertion.
	/// </summary>
	static void Tap(string name, float wait = 1.5f) { Assert.True(HostTap.Tap(name), name); Host.Run(wait); }

	/// <summary>
	/// Cash and unlocked levels are written before Premenu loads, so the menu reads them when it
	/// starts. The 4.1 s passes the splash, which goes on to Menu after four seconds, and the extra
	/// 2 s lets the menu's opening moves end.
	/// </summary>
	static void OpenMenu(int cash, int levels)
	{
		Scenes.Install();
		PlayerPrefs.SetInt(gameEnum.Earnedcash, cash);
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, levels);
		Host.LoadScene("Premenu");
		Host.Run(4.1f);
		Assert.Equal("Menu", Application.loadedLevelName);
		Host.Run(2f);
	}

	[Fact]
	public void J31_old_menu_picks_a_level_buys_a_bike_and_helmet_and_plays_through_Loading()
	{
		OpenMenu(20000, 3);
		// Level buttons can't be tapped until PlaylvlBtn opens the level page, so this first tap
		// returns false.
		Assert.False(HostTap.Tap("Level2"));
		Tap("PlaylvlBtn");
		Tap("Level2");
		Assert.Equal(2, Menu.Levelnumber);

		Tap("Bike2");
		// Choosing a bike updates the price, the details texture and the preview rider's seat
		// texture before anything is bought.
		Assert.Equal("15000", Text("Cost"));
		Assert.Equal("Bike2details", Tex("Bikedetails"));
		Assert.Equal("Seat2", GameObject.Find("seat").GetComponent<Renderer>().material.mainTexture.name);
		Tap("Buy");
		Tap("chooseHelmets");
		Tap("Helmet3");
		Assert.Equal("Helmet3", GameObject.Find("RiderHelmet").GetComponent<Renderer>().material.mainTexture.name);
		Tap("Buy");

		// 20000 less the 15000 bike leaves 5000, so the 4600 left means the helmet cost 400; the
		// label shows the same figure as PlayerPrefs.
		Assert.Equal(4600, PlayerPrefs.GetInt(gameEnum.Earnedcash));
		Assert.Equal("4600", Text("Earnedcash"));
		// Unlock strings hold one character per item. The bike string gains a '1' at index 1 for
		// Bike2 and the helmet string one at index 2 for Helmet3, next to item 1, which starts
		// unlocked.
		Assert.Equal("110000000", PlayerPrefs.GetString(gameEnum.Bikesunlocked));
		Assert.Equal("101000000", PlayerPrefs.GetString(gameEnum.Helmetsunlocked));
		Assert.Equal(3, PlayerPrefs.GetInt("Helmetselected"));

		System.Collections.Generic.List<string> loaded = new System.Collections.Generic.List<string>();
		// The handler records scene names as they load, so the order Loading then LEVEL1 can be
		// checked after a single 0.1 s step.
		UnityEngine.SceneManagement.SceneManager.sceneLoaded += (scene, mode) => loaded.Add(scene.name);
		Tap("upgradePlay", 0.1f);
		Assert.Equal(new[] { "Loading", "LEVEL1" }, loaded);
		Assert.Equal(1, LevelsManager.levelToLoad);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Old_menu_pages_and_the_coins_button_open_and_return()
	{
		OpenMenu(0, 1);
		Tap("OptionBtn");
		Tap("SettingsBtn");
		// Pages are moved by their y position: 0.3 is on screen and values below -0.3 are off it,
		// compared to two decimal places.
		Assert.Equal(0.3f, GameObject.Find("SettingsPageBribevia").transform.position.y, 2);
		Tap("backSettingsPage");
		Tap("SetOptionBtn");
		// InMenuActive is true while the main menu page is up and false while another page, such
		// as the store, covers it.
		Assert.True(Menu_Vallavex.InMenuActive);
		Assert.Equal(0f, GameObject.Find("MenuPage").transform.position.y, 2);
		Assert.True(GameObject.Find("SettingsPage").transform.position.y < -0.3f);
		// The object named "0" opens the store page; the test's name calls it the coins button.
		Tap("0");
		Assert.Equal(0.3f, GameObject.Find("StorePage").transform.position.y, 2);
		Assert.False(Menu_Vallavex.InMenuActive);
		Tap("backStorePage");
		Assert.True(Menu_Vallavex.InMenuActive);

		Tap("PlaylvlBtn");
		Tap("Level1");
		Tap("choosePacks");
		Tap("nextUpgradePacks");
		// nextUpgradePacks shifts the pack row, and 0.39 is its local x after one step.
		Assert.Equal(0.39f, GameObject.Find("allPacksIn").transform.localPosition.x, 2);
		Tap("backUpgradePage");
		Assert.Equal(0.3f, GameObject.Find("SelectLevelPage").transform.position.y, 2);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Daily_challenge_opens_once_a_day()
	{
		OpenMenu(0, 1);
		Tap("DialyChallengeBtn");
		Tap("DialychallengePlaylvlBtn");
		Assert.True(Menu.Isdialymode);
		// Playing the daily challenge stores today's day of the month under dailyDay, and a later
		// open on the same day is checked against it.
		Assert.Equal(System.DateTime.Now.Day, PlayerPrefs.GetInt("dailyDay"));

		Host.LoadScene("Menu");
		Host.Run(2f);
		Tap("DialyChallengeBtn");
		// Reloading Menu starts fresh scene objects while PlayerPrefs keeps dailyDay, so the popup
		// stays at zero x scale and a Wait timer shows instead.
		Assert.StartsWith("Wait", Text("DailyChallangeTimer"));
		Assert.Equal(0f, GameObject.Find("DialyChallengepopup").transform.localScale.x);
		Assert.True(Menu_Vallavex.InMenuActive);
	}

	[Fact]
	public void Old_shop_ignores_a_locked_level_and_buys_nothing_without_cash()
	{
		OpenMenu(300, 1);
		Tap("PlaylvlBtn");
		// With one level unlocked, Level5 is ignored: Levelnumber keeps 1 and the upgrade page
		// stays off screen at y -0.8.
		Tap("Level5");
		Assert.Equal(1, Menu.Levelnumber);
		Assert.Equal(-0.8f, GameObject.Find("upgradePage").transform.position.y, 2);

		Tap("Level1");
		Tap("chooseJackets");
		Tap("Jacket3");
		Tap("Buy");
		// 300 cash is below Jacket3's price, so Cost shows NO CASH, cash stays 300 and the jersey
		// string keeps only its first item unlocked.
		Assert.Equal("NO CASH", Text("Cost"));
		Assert.Equal(300, PlayerPrefs.GetInt(gameEnum.Earnedcash));
		Assert.Equal("100000000", PlayerPrefs.GetString(gameEnum.Jerseyunlocked));
	}

	static void StartLevel()
	{
		Scenes.Install();
		// The controller flags are static and outlive a scene, so each level test clears crash and
		// both intro skip flags before LEVEL1 loads; the two frames let Start methods run.
		Motorcycle_Controller.crash = false;
		Introcam.isskiped = Leveltarget.skipIt = false;
		Host.LoadScene("LEVEL1");
		Host.Frames(2);
	}

	// A finger held on the Accelerate pad; the rider's x after it.
	static float Accelerate(float seconds)
	{
		// A touch at the centre of the Accelerate pad's screen rect is held for the given seconds.
		// Calling SetTouches with no arguments lifts it, so later frames run with no input.
		Host.SetTouches(new Touch { position = GameObject.Find("Accelerate").GetComponent<GUITexture>().GetScreenRect().center });
		Host.Run(seconds);
		Host.SetTouches();
		return GameObject.Find("Playerpos").transform.position.x;
	}

	[Fact]
	public void J32_old_level_flies_the_intro_pauses_finishes_and_its_result_pays_cash_and_goes_on()
	{
		PlayerPrefs.SetInt(gameEnum.Earnedcash, 100);
		// As the last ride left them: the new ride starts controllable with no tricks.
		Motorcycle_Controller.isControllable = false;
		Motorcycle_Controller.score = 7;
		StartLevel();
		Assert.True(GameObject.Find("Skip").GetComponent<GUITexture>().enabled);
		// 8.5 s of intro flight hands the view to the main camera and enables the controls without
		// Skip being tapped.
		Host.Run(8.5f);
		Assert.True(GameObject.Find("Main Camera").GetComponent<Camera>().enabled);
		Assert.False(GameObject.Find("IntroCamera").GetComponent<Camera>().enabled);
		Assert.True(GameObject.Find("Accelerate").GetComponent<GUITexture>().enabled);

		Tap("Pause");
		Assert.Equal(0f, Time.timeScale);
		Tap("Pausecontinue");
		Assert.Equal(1f, Time.timeScale);
		// Continue within a second of Pause: the game goes on.
		Tap("Pause", 0.8f);
		Tap("Pausecontinue");
		Assert.Equal(1f, Time.timeScale);
		float x = Accelerate(1f);
		// One second of throttle from the start carries the rider between 10 and 30 units.
		Assert.InRange(x, 10f, 30f);
		Motorcycle_Controller.crash = true;
		// A crash, or a false isControllable, each block the throttle, so the rider's x stays
		// exactly where it was.
		Assert.Equal(x, Accelerate(0.5f));
		Motorcycle_Controller.crash = false;
		Motorcycle_Controller.isControllable = false;
		Assert.Equal(x, Accelerate(0.5f));
		Motorcycle_Controller.isControllable = true;
		Transform rider = GameObject.Find("Playerpos").transform;
		rider.position = new Vector3(40f, 0f, 0f);
		Host.Frames(3);
		// Passing x 40 stores that position in triggercheck.savepos as the checkpoint.
		Assert.Equal(new Vector3(40f, 0f, 0f), triggercheck.savepos);
		rider.position = new Vector3(199.5f, 0f, 0f);
		Host.Frames(3);
		// x 199.5 reaches the finish: Finishblast.isfinished is set and Leveltarget plays its
		// Finish clip, and the result scene loads about 4.5 s later.
		Assert.True(Finishblast.isfinished);
		Assert.Equal("Finish", GameObject.Find("Leveltarget").GetComponent<AudioSource>().clip.name);
		Host.Run(4.5f);
		Assert.Equal("NewLevelComplete", Application.loadedLevelName);
		Host.Run(3.5f);
		Assert.Equal("3000", Text("Timebonus"));
		// Half of the 4500 total is paid: 100 + 2250 = 2350.
		Assert.Equal(100 + 4500 / 2, PlayerPrefs.GetInt(gameEnum.Earnedcash));
		// The total drawn is the sum of the lines: level 1500, no tricks, time bonus 3000.
		Assert.Contains("label: 4500", GUI.Drawn);
		Tap("Next");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(0.3f, GameObject.Find("SelectLevelPage").transform.position.y, 2);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Old_level_Skip_hands_over_at_once_replay_keeps_the_place_and_home_leaves()
	{
		StartLevel();
		Assert.False(GameObject.Find("Accelerate").GetComponent<GUITexture>().enabled);
		// Skip hands over at once, so 3 s later the main camera and controls are live and the
		// timer reads 00:03.
		Tap("Skip", 3f);
		Assert.True(GameObject.Find("Main Camera").GetComponent<Camera>().enabled);
		Assert.True(GameObject.Find("Accelerate").GetComponent<GUITexture>().enabled);
		Assert.Contains("label: 00:03", GUI.Drawn);
		Assert.Equal(0.25f, GameObject.Find("Accelhelp").transform.position.y, 2);
		// The help moved in once: no further moves of it wait.
		Assert.Empty(GameObject.Find("Accelhelp").GetComponents<iTween>());

		Tap("Pause");
		// Pausing hides the accelerate help.
		Assert.False(GameObject.Find("Accelhelp").GetComponent<GUITexture>().enabled);
		GameObject.Find("Playerpos").transform.position = new Vector3(5f, 1f, 0f);
		// Pausereplay keeps the rider's current place as the save position and restores normal
		// time. The Introcam component is gone from the intro camera, so the intro does not fly
		// again.
		Tap("Pausereplay", 0.1f);
		Assert.Equal(new Vector3(5f, 1f, 0f), triggercheck.savepos);
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(GameObject.Find("IntroCamera").GetComponent<Introcam>());
		Tap("Pause");
		Tap("Pausehome", 0.1f);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Old_level_intro_flown_to_its_last_waypoint_hands_over()
	{
		StartLevel();
		// Each waypoint reached within the default radius: the camera flies the whole path.
		GameObject.Find("IntroCamera").GetComponent<Introcam>().waypointRadius = 1f;
		Host.Run(17f);
		Assert.True(GameObject.Find("Main Camera").GetComponent<Camera>().enabled);
		Assert.True(GameObject.Find("Accelerate").GetComponent<GUITexture>().enabled);
		// Once the last waypoint is reached, Skip is disabled.
		Assert.False(GameObject.Find("Skip").GetComponent<GUITexture>().enabled);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void The_last_level_finishes_in_Gamewin()
	{
		StartLevel();
		// Levelnumber 13 is the last level, so finishing loads Gamewin instead of
		// NewLevelComplete.
		Menu.Levelnumber = 13;
		Tap("Skip", 0.5f);
		GameObject.Find("Playerpos").transform.position = new Vector3(199.5f, 0f, 0f);
		Host.Run(5f);
		Assert.Equal("Gamewin", Application.loadedLevelName);
		Host.Run(3.5f);
		Tap("Home");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void User_level_result_adds_time_bonus_and_cash_then_goes_on()
	{
		Scenes.Install();
		PlayerPrefs.SetInt(gameEnum.Earnedcash, 100);
		Menu.Isdialymode = false;
		Menu.lvldistance = 1;
		Level_User.count = 0;
		Motorcycle_Controller.score = 20;
		// roundedRestSeconds holds the ride time negated, so -35 is a 35 s ride; that earns the
		// 3000 time bonus on a distance-1 level.
		Leveltarget.roundedRestSeconds = -35;
		Host.LoadScene("Userlevelcomplete");
		Host.Run(3.5f);
		Assert.Equal("3000", Text("Timebonus"));
		Assert.Equal("4700", Text("Totallevelscore"));
		// Cash gains half of the 4700 total: 100 + 2350 = 2450.
		Assert.Equal(2450, PlayerPrefs.GetInt(gameEnum.Earnedcash));
		Tap("Next");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(0.3f, GameObject.Find("SelectLevelPage").transform.position.y, 2);

		Menu.Isdialymode = true;
		Motorcycle_Controller.score = 0;
		Leveltarget.roundedRestSeconds = -75;
		Host.LoadScene("Userlevelcomplete");
		Host.Run(3.5f);
		Assert.Equal("1000", Text("Timebonus"));
		// A 75 s ride earns only a 1000 bonus; cash rises by 1250, half of a 2500 total, and the
		// time is drawn as 1 : 15.
		Assert.Equal(2450 + 1250, PlayerPrefs.GetInt(gameEnum.Earnedcash));
		Assert.Contains("label: 1 : 15", GUI.Drawn);
		Tap("Home");
		Assert.Equal("Menu", Application.loadedLevelName);

		// A distance-2 level finished in 0 : 55, within its 1 : 50.
		Menu.lvldistance = 2;
		Leveltarget.roundedRestSeconds = -55;
		Host.LoadScene("Userlevelcomplete");
		Host.Run(3.5f);
		Assert.Equal("3000", Text("Timebonus"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Old_editor_result_takes_each_runs_time_whole()
	{
		Scenes.Install();
		PlayerPrefs.SetInt("EditorHelpDone", 1);
		// A distance-2 level ridden in 0 : 55 (within its 1 : 50), edited, ridden again in 1 : 10: the best stays 0 : 55.
		foreach (int seconds in new[] { 55, 70 })
		{
			Menu.lvldistance = 2;
			Leveltarget.roundedRestSeconds = -seconds;
			Host.LoadScene("LevelEditor");
			Host.Run(1f);
			// Levelcomplete is called directly on the static mee instance, so the result appears
			// without a ride.
			BodyTriggerCs.mee.Levelcomplete();
			Host.Run(2.5f);
			Assert.Equal("3000", Text("Timebonus"));
			// The second run, at 70 s, still leaves the drawn time at 0 : 55, the first run's
			// time.
			Assert.Contains("label: 0 : 55", GUI.Drawn);
			Tap("Next");
		}
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Old_editor_result_adds_time_bonus_and_cash_publishes_shows_and_shares_the_code()
	{
		// LevelServer.Start(0) listens on a free port and returns it, and baseUrl points the
		// parser there. The finally block stops the server even when an assertion fails.
		LevelParser.baseUrl = "http://127.0.0.1:" + LevelServer.Start(0) + "/levels/";
		try
		{
			Scenes.Install();
			PlayerPrefs.SetInt(gameEnum.Earnedcash, 100);
			PlayerPrefs.SetInt("EditorHelpDone", 1);
			Motorcycle_Controller.score = 20;
			Leveltarget.roundedRestSeconds = -35;
			Host.LoadScene("LevelEditor");
			Host.Run(1f);
			BodyTriggerCs.mee.Levelcomplete();
			Host.Run(2.5f);
			Assert.Equal("3000", Text("Timebonus"));
			Assert.Equal("4200", Text("Totallevelscore"));
			// Half of the 4200 total is 2100, added to the starting 100: 2200.
			Assert.Equal(2200, PlayerPrefs.GetInt(gameEnum.Earnedcash));

			Tap("Terms");
			Assert.Contains("http://www.game-site.example/terms.html", Host.OpenedUrls);
			Tap("Selectbutton");
			// After one Selectbutton tap, the first Fb tap sends nothing. Once Selectbutton is
			// tapped again, Fb publishes, and the flag stored under the code plus ispublished
			// becomes true.
			Tap("Fb");
			Assert.Empty(LevelServer.Levels);
			Tap("Selectbutton");
			Tap("Fb");
			// RunUntil keeps the game running until the upload's flag is set, giving up at the
			// limit of 10.
			Assert.True(Host.RunUntil(() => PlayerPrefs.GetString(LevelParser._FileName + "ispublished") == "true", 10));
			Assert.StartsWith("<levels", LevelServer.Levels[LevelParser._FileName].xml);
			Assert.Equal(LevelParser._FileName, Text("lvlcode"));
			Tap("Share");
			// The shared text ends with the code twice, separated by " | ".
			Assert.EndsWith("My Level code: " + LevelParser._FileName + " | " + LevelParser._FileName, gameConfigs.shares[0]);
			Tap("Createnew", 0.1f);
			Assert.Equal("Menu", Application.loadedLevelName);
			Assert.Empty(Host.Errors);
		}
		finally
		{
			LevelServer.Stop();
		}
	}
}
