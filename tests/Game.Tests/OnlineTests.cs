/*
 * Runs the game against a local level server and game server that each test instance starts on
 * free ports. The constructor points the game's static URLs, host and port at them, and Dispose
 * stops both servers. Level tests seed LevelServer.Levels and check what the game fetches, counts,
 * publishes and shows. Multiplayer tests play the second player, bob, over a TCP line protocol
 * (JOIN, MATCH, LOADED, POS, STATUS, REMATCH, ACCEPT, LEAVE) while Host drives our client. Failure
 * cases point the base URL at a port nothing listens on and check the toasts.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// J23, J29, J30, J33: the game against the level server and the multiplayer server stand-ins, started here.
public class OnlineTests : GameTest, IDisposable
{
	const string Xml = "<levels skyno='2_1'><el name='Ramp2' xx='4' yy='1' rotz='0' /></levels>";
	/// <summary>
	/// Each test instance starts its own pair of servers; Start(0) asks for any free port and
	/// returns the one bound.
	/// </summary>
	readonly int levelPort = LevelServer.Start(0), gamePort = GameServer.Start(0);

	public OnlineTests()
	{
		// Both parsers share one base URL. Version 21 is what the server reports, so only a test
		// that raises it sees the update offer.
		LevelParser.baseUrl = MironoJsonListParser.baseUrl = "http://127.0.0.1:" + levelPort + "/levels/";
		DemoGUI.serverHost = "127.0.0.1";
		DemoGUI.serverPort = gamePort;
		LevelServer.Version = "21";
	}

	/// <summary>
	/// Stops both servers before the base teardown runs through the class's other Dispose.
	/// </summary>
	void IDisposable.Dispose()
	{
		LevelServer.Stop();
		GameServer.Stop();
		Dispose();
	}

	static int FreePort()
	{
		// Binding port 0 lets the system pick a free port. Stopping the listener at once leaves
		// that port closed, so a connection to it is refused and the game's network error path
		// runs.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}

	// The old screens' LevelParser with its update popup, as the old menu scene holds it.
	static LevelParser OldLevelParser()
	{
		// Creates the countdown label, the loading screen and the update popup with its two
		// buttons that LevelParser uses, since the test builds the parser outside any scene.
		SceneKit.GuiText("CountDowntimer", null, 0.9f, 0.9f);
		LevelParser parser = SceneKit.Add<LevelParser>("LevelParser");
		parser.loadingscreen = SceneKit.Obj("LoadingScreen");
		parser.UpdatePopup = SceneKit.GuiTexture("UpdatePopup", null, 0.5f, -0.45f, 600, 300);
		parser.updateBtn = SceneKit.GuiTexture("updateBtn", null, 0.4f, -0.48f, 100, 50);
		parser.CloseBtn = SceneKit.GuiTexture("CloseBtn", null, 0.6f, -0.65f, 100, 50);
		return parser;
	}

	[Fact]
	public void J33_old_browser_tabs_show_their_page_and_a_newer_version_offers_the_update()
	{
		LevelServer.Version = "22";
		// played = 500 - i gives L0 500 plays down to 381 for L119, so a tile's play count tells
		// which level it is.
		for (int i = 0; i < 120; i++)
			LevelServer.Levels["L" + i] = new LevelServer.Level { uname = "u" + i, xml = Xml, played = 500 - i };
		Scenes.Install();
		Host.LoadScene("Premenu");
		// The splash goes on at four seconds of game time; the answer comes in real time, before that on a device.
		for (int i = 0; i < 5000 && Premenu.runWithOutStop; i++) { Host.Frame(0f); System.Threading.Thread.Sleep(1); }
		Assert.False(Premenu.runWithOutStop);
		Host.Run(1f);
		// Server version 22 is above 21, so the popup shows; updateBtn opens the store link while
		// the scene stays Premenu.
		Assert.True(HostTap.Tap("updateBtn"));
		Host.Run(4.5f);
		Assert.Equal("Premenu", Application.loadedLevelName);
		Assert.StartsWith("market://details?id=", Assert.Single(Host.OpenedUrls));

		// Closing the popup lets the splash go on to Menu.
		Assert.True(HostTap.Tap("updateCloseBtn"));
		Host.Run(3.5f);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.True(HostTap.Tap("UserlvlBtn"));
		// The whole list of 120 entries is fetched before the pages are built.
		Assert.True(Host.RunUntil(() => MironoJsonListParser.AllUserLevelsList.Count == 120, 10));
		Host.Run(2.5f);
		Assert.True(HostTap.Tap("downTab1"));
		Host.Frames(2);
		Transform list = GameObject.Find("sliderpage").transform;
		// A tab shows 50 tiles. Tab 1 starts at L1 and tab 2 at L51, whose 500 - 51 = 449 plays
		// are what the first tile shows.
		Assert.Equal(50, list.childCount);
		Assert.Equal("LEVEL CODE: L1", list.GetComponentsInChildren<Tile>()[0].levelName.text);

		Host.Run(2.5f);
		Assert.True(HostTap.Tap("downTab2"));
		Host.Frames(2);
		Tile[] page = list.GetComponentsInChildren<Tile>();
		Assert.Equal(50, page.Length);
		Assert.Equal("Plays: 449", page[0].playedCount.text);
		// The tabs opened no further link.
		Assert.Single(Host.OpenedUrls);
		Assert.Empty(Host.Errors);
	}

	// The menu's multiplayer worlds page, the player logged in with Facebook.
	static void OpenMultiplayerWorlds()
	{
		// Sets the multiplayer flag and FB.IsLoggedIn before MainMenu loads so the worlds page is
		// reachable; the 3 s lets the menu open.
		gameConfigs.isMultiPlayerFunRequire = FB.IsLoggedIn = true;
		Scenes.Install();
		Host.LoadScene("MainMenu");
		Host.Run(3f);
		HostTap.Tap("Multiplayer");
		Host.Frames(2);
	}

	// Reads bob's lines until one starts with the given word.
	static string Next(StreamReader bob, string word)
	{
		string line;
		// Lines not starting with the word are dropped. ReadLine blocks up to the caller's
		// ReceiveTimeout and returns null once bob's stream closes, which makes StartsWith throw.
		while (!(line = bob.ReadLine()).StartsWith(word)) { }
		return line;
	}

	[Fact]
	public void J23_two_players_are_matched_pay_the_fee_race_and_the_winner_gets_twice_it_free_cash_pays_once_a_day()
	{
		OpenMultiplayerWorlds();
		// The 3000 added coins cover the 2000 fee of world 3.
		StoreManager.AddCoins(3000, false);
		int coins = StoreManager.GetCoins();
		Assert.True(HostTap.Tap("MPWorld_3"));
		Host.Run(1.5f);
		Assert.StartsWith("SEARCHING", ConnectingPlayers.Instance.ConnectText.text);
		using TcpClient bob = new TcpClient("127.0.0.1", gamePort);
		bob.ReceiveTimeout = 10000;
		StreamReader input = new StreamReader(bob.GetStream());
		StreamWriter say = new StreamWriter(bob.GetStream()) { AutoFlush = true, NewLine = "\n" };
		// bob asks for world 3. The server answers with a MATCH line naming our player, and our
		// client shows Connected with bob's name.
		say.WriteLine("JOIN 3 bob 7");
		Assert.StartsWith("MATCH Player ", input.ReadLine());
		Assert.True(Host.RunUntil(() => ConnectingPlayers.Instance.ConnectText.text == "Connected", 10));
		Assert.Equal("bob", ConnectingPlayers.Instance.OpponentName.text);
		// The fee is taken once the match is made, so coins drop by 2000.
		Assert.Equal(coins -= 2000, StoreManager.GetCoins());

		// With a free-cash game marked as both installing and installed, FreeCash pays 5000 once;
		// a second tap finds nothing to tap.
		PlayerPrefs.SetString("IsGameInstalling", GameConfigs2015.FreeCashGames[0]);
		gameConfigs.installedGames.Add(GameConfigs2015.FreeCashGames[0]);
		Assert.True(HostTap.Tap("FreeCash"));
		Assert.Equal(coins += 5000, StoreManager.GetCoins());
		Assert.False(HostTap.Tap("FreeCash"));

		// The race waits for bob's LOADED, counts down, then both bikes' positions travel.
		Assert.True(Host.RunUntil(() => Application.loadedLevelName == "InGameNew", 10));
		// Our client sends LOADED when the race scene is up, then waits paused with WAITING shown
		// until bob's LOADED arrives.
		Next(input, "LOADED");
		Host.Run(2f);
		Assert.True(BikeUpgrade.IsGamePaused);
		Assert.StartsWith("WAITING", GameObject.Find("StartText").GetComponent<Text>().text);
		say.WriteLine("LOADED");
		Assert.True(Host.RunUntil(() => !BikeUpgrade.IsGamePaused, 10));
		// A POS line carries x, y and z rotation: bob's bike moves to x 40 with a 10 degree tilt,
		// and the opponent pointer moves right.
		say.WriteLine("POS 40 0.5 10");
		GameObject opponent = GameObject.Find("OpponentBike");
		Assert.True(Host.RunUntil(() => Mathf.Abs(opponent.transform.position.x - 40f) < 0.1f, 10));
		Assert.Equal(10f, opponent.transform.eulerAngles.z, 1);
		Assert.True(GameObject.Find("PointerOpponent").transform.localPosition.x > 100f);
		// Our client sends its own position as three numbers.
		Assert.Matches(@"^POS [\d.eE+-]+ [\d.eE+-]+ [\d.eE+-]+$", Next(input, "POS"));

		// Our bike finishes first: bob is told he lost, we get twice the fee.
		GameObject.Find("Finish").SendMessage("OnTriggerEnter2D", RBike.obj.transform.Find("BikeCollisionBody").GetComponent<Collider2D>());
		Assert.Equal("STATUS won", Next(input, "STATUS"));
		Assert.True(Host.RunUntil(() => GameObject.Find("PlayerResult") != null, 10));
		Assert.Equal("Winner", GameObject.Find("PlayerResult").GetComponent<Text>().text);
		// The winner is paid twice the fee: 4000.
		Assert.Equal(coins += 4000, StoreManager.GetCoins());

		HostTap.Tap("Rematch");
		Assert.Equal("REMATCH", Next(input, "REMATCH"));
		say.WriteLine("ACCEPT");
		Assert.True(Host.RunUntil(() => GameObject.Find("MultiPlayerFinish") == null && BikeUpgrade.Instance, 10));
		// bob's ACCEPT starts the rematch, which takes the 2000 fee again.
		Assert.Equal(coins -= 2000, StoreManager.GetCoins());
		Next(input, "LOADED");
		say.WriteLine("LOADED");
		Assert.True(Host.RunUntil(() => !BikeUpgrade.IsGamePaused, 10));
		// bob reports his win first this time, so we are shown Lost and coins don't change.
		say.WriteLine("STATUS won");
		Assert.True(Host.RunUntil(() => GameObject.Find("PlayerResult") != null, 10));
		Assert.Equal("Lost", GameObject.Find("PlayerResult").GetComponent<Text>().text);
		Assert.Equal(coins, StoreManager.GetCoins());

		HostTap.Tap("MultiHome");
		Assert.Equal("LEAVE", Next(input, "LEAVE"));
		Assert.True(Host.RunUntil(() => Application.loadedLevelName == "MainMenu", 10));
		// Errors logged during the race are allowed only if they start with Distance.
		Assert.All(Host.Errors, e => Assert.StartsWith("Distance", e));
	}

	// Both bikes finish together: bob's finish reaches the server first, so he wins on both devices
	// though our bike crosses the line before our client has read his line.
	[Fact]
	public void J23_when_both_finish_together_the_first_finish_the_server_relays_wins()
	{
		OpenMultiplayerWorlds();
		HostTap.Tap("MPWorld_3");
		using TcpClient bob = new TcpClient("127.0.0.1", gamePort);
		bob.ReceiveTimeout = 10000;
		StreamReader input = new StreamReader(bob.GetStream());
		StreamWriter say = new StreamWriter(bob.GetStream()) { AutoFlush = true, NewLine = "\n" };
		say.WriteLine("JOIN 3 bob 7");
		Assert.True(Host.RunUntil(() => Application.loadedLevelName == "InGameNew", 10));
		Next(input, "LOADED");
		say.WriteLine("LOADED");
		Assert.True(Host.RunUntil(() => !BikeUpgrade.IsGamePaused, 10));
		int coins = StoreManager.GetCoins();

		say.WriteLine("STATUS won");
		// bob receives STATUS lost for our side before our finish trigger fires.
		Assert.Equal("STATUS lost", Next(input, "STATUS"));
		GameObject.Find("Finish").SendMessage("OnTriggerEnter2D", RBike.obj.transform.Find("BikeCollisionBody").GetComponent<Collider2D>());
		// Our later finish shows no result at once; the result that does appear is Lost, and no
		// prize is paid.
		Assert.Null(GameObject.Find("PlayerResult"));
		Assert.True(Host.RunUntil(() => GameObject.Find("PlayerResult") != null, 10));
		Assert.Equal("Lost", GameObject.Find("PlayerResult").GetComponent<Text>().text);
		Assert.Equal(coins, StoreManager.GetCoins());

		// Our late finish never reaches bob.
		HostTap.Tap("MultiHome");
		string line;
		// Position lines are skipped, and the first other line must be LEAVE, so no STATUS was
		// sent for our late finish.
		while ((line = input.ReadLine()).StartsWith("POS")) { }
		Assert.Equal("LEAVE", line);
	}

	[Fact]
	public void J23_too_few_coins_for_the_fee_open_the_store_and_take_nothing()
	{
		OpenMultiplayerWorlds();
		int coins = StoreManager.GetCoins();
		// World 5's fee exceeds the coins held: the store page opens, no game instance is created
		// and the balance is unchanged.
		Assert.True(HostTap.Tap("MPWorld_5"));
		Host.Run(1f);
		Assert.NotNull(GameObject.Find("StorePage"));
		Assert.Null(DemoGUI.Instance.GameInstance);
		Assert.Equal(coins, StoreManager.GetCoins());
	}

	[Fact]
	public void J29_a_published_level_reaches_the_server_its_code_is_shown_and_shared_and_next_opens_the_map()
	{
		Scenes.Install();
		Host.LoadScene("MainMenu");
		Host.Frames(2);
		prevCreated.lvledit = false;
		loading.LoadTheLevel("LevelEditor");
		Assert.True(Host.RunUntil(() => Application.loadedLevelName == "LevelEditor", 10));
		Host.Frames(2);
		// Completes the level directly; the 4 s lets the result page appear.
		LevelEditorController.NotifyLevelComplete(Vector3.zero);
		Host.Run(4f);

		Assert.True(HostTap.Tap("PublishBtn"));
		Assert.True(Host.RunUntil(() => GameObject.Find("PublishPop") != null, 10));
		// The level's code is the parser's _FileName. It is shown, marked published in PlayerPrefs
		// and stored on the server as level XML.
		string code = LevelParser._FileName;
		Assert.Equal(code, GameObject.Find("PublishCode").GetComponent<Text>().text);
		Assert.Equal("true", PlayerPrefs.GetString(code + "ispublished"));
		Assert.StartsWith("<levels", LevelServer.Levels[code].xml);

		FB.IsLoggedIn = true;
		HostTap.Tap("PublishShare");
		HostTap.Tap("PublishFb");
		HostTap.Tap("PublishInvite");
		prevCreated mine = SceneKit.Add<prevCreated>("MyLevel");
		mine.levelName = code;
		mine.createdlvlcode = SceneKit.Text("MyLevelCode", mine.gameObject);
		mine.Share();
		// Two shares carry the code: the publish page's and prevCreated.Share's. Posting adds a
		// feed with the code in its description, and inviting adds an app request with it in the
		// message.
		Assert.Equal(2, gameConfigs.shares.FindAll(s => s.EndsWith("Level code: " + code + " | " + code)).Count);
		Assert.Contains(FB.feeds, f => f["linkDescription"].Contains(code));
		Assert.Contains(FB.appRequests, r => r["message"].Contains(code));

		Assert.True(HostTap.Tap("PublishNext"));
		Assert.True(Host.RunUntil(() => Application.loadedLevelName == "MainMenu", 10));
		Host.Frames(2);
		// Next returns to MainMenu with the level map open rather than the user levels page.
		Assert.True(BS_Menu.Obj.All_Levels.activeSelf);
		Assert.False(GameObject.Find("UserLevelsPage"));
		Assert.Empty(Host.Errors);
	}

	static void FinishUserLevel()
	{
		// Placing the bike 1.5 above the LevelComplete_End marker ends the ride; 4 s later the
		// total score text ends with the stored total.
		RBike.obj.transform.position = GameObject.Find("LevelComplete_End").transform.position + Vector3.up * 1.5f;
		Host.Run(4f);
		Assert.StartsWith("Total Score", GameObject.Find("TotalScoreTxt").GetComponent<Text>().text);
		Assert.EndsWith(" " + PlayerPrefs.GetInt(PlayerPrefManager.totalScore), GameObject.Find("TotalScoreTxt").GetComponent<Text>().text);
	}

	[Fact]
	public void J30_a_level_of_the_online_list_is_fetched_counted_remembered_finished_and_replayed()
	{
		LevelServer.Levels["111111"] = new LevelServer.Level { uname = "ann", xml = Xml };
		LevelServer.Levels["222222"] = new LevelServer.Level { uname = "bob", xml = Xml, played = 5 };
		Scenes.Install();
		Host.LoadScene("MainMenu");
		Host.Run(1f);
		Assert.True(HostTap.Tap("UserLevels"));
		Assert.True(HostTap.Tap("UL_Downloaded"));
		Transform pager = GameObject.Find("OnlinePager").transform;
		// Both seeded levels fill the pager, and the test reads the second child as ann's.
		Assert.True(Host.RunUntil(() => pager.childCount == 2, 10));
		UserLevel_BM ann = pager.GetChild(1).GetComponent<UserLevel_BM>();
		Assert.Equal("111111", ann.Code.text);
		Assert.Equal("ann", ann.Name.text);
		Assert.True(HostTap.Tap(ann.transform.Find("PlayOnline").gameObject));

		// Playing fetches the level, raising its played count from 0 to 1, loads LEVEL_USERS with
		// its Ramp2, and remembers the code under ulevelss.
		Assert.True(Host.RunUntil(() => Application.loadedLevelName == "LEVEL_USERS" && LevelServer.Levels["111111"].played == 1, 10));
		Host.Frames(2);
		Assert.NotNull(GameObject.Find("Ramp2"));
		Assert.Equal("111111", PlayerPrefs.GetString("ulevelss"));
		FinishUserLevel();
		int total = PlayerPrefs.GetInt(PlayerPrefManager.totalScore);
		Assert.True(HostTap.Tap("CompleteRetry"));
		Assert.True(Host.RunUntil(() => GameObject.Find("Ramp2") && !GameObject.Find("LevelCompletePage"), 10));
		Host.Frames(2);
		FinishUserLevel();
		// A second finish after Retry adds to the stored total.
		Assert.True(PlayerPrefs.GetInt(PlayerPrefManager.totalScore) > total);
		Assert.True(HostTap.Tap("CompleteContinue"));
		Assert.True(Host.RunUntil(() => GameObject.Find("UserLevelsPage") != null, 10));
		Assert.Empty(Host.Errors);
	}

	// The bike rides into the level's hanging chain, whose hit on the rider's head (RCollisionTester) crashes it; the
	// fail page's Retry replays the level, Home leaves.
	[Fact]
	public void A_crash_in_a_user_level_opens_the_fail_page_whose_retry_and_home_work()
	{
		// The level holds only a Chain1 at x 12, which is hit while riding forward.
		LevelServer.Levels["111111"] = new LevelServer.Level { uname = "ann", xml = "<levels skyno='2_1'><el name='Chain1' xx='12' yy='-1' rotz='0' /></levels>" };
		Scenes.Install();
		Host.LoadScene("MainMenu");
		Host.Frames(2);
		LevelParser.mee.getLevelDataAt("111111", false);
		// The loop runs twice: Retry replays the same level, then Home leaves to MainMenu.
		for (int i = 0; i < 2; i++)
		{
			Assert.True(Host.RunUntil(() => Application.loadedLevelName == "LEVEL_USERS" && GameObject.Find("Chain1") && !GameObject.Find("LevelFailPage"), 10));
			Host.Frames(2);
			Hold("ForwardInput");
			Assert.True(Host.RunUntil(() => GameObject.Find("LevelFailPage"), 10));
			Hold();
			// The bike passed x 10 before the crash.
			Assert.True(GameObject.Find("PhChar").transform.position.x > 10f);
			Assert.True(HostTap.Tap(i == 0 ? "LevelFailRetry" : "LevelFailHome"));
			Host.Frames(2);
		}
		Assert.True(Host.RunUntil(() => Application.loadedLevelName == "MainMenu", 10));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void An_unknown_level_code_or_an_unreachable_server_leaves_the_player_with_a_toast()
	{
		SceneKit.Add<gameConfigs>("gameConfigs");
		LevelParser parser = OldLevelParser();
		Host.Frames(1);

		// An unknown code shows the loading screen, then a toast naming the code, and hides the
		// loading screen again.
		parser.getLevelDataAt("999999", false);
		Assert.True(parser.loadingscreen.activeSelf);
		Assert.True(Host.RunUntil(() => Host.Toasts.Count > 0, 10));
		Assert.Equal("Level 999999 not found..!", Host.Toasts[0]);
		Assert.False(parser.loadingscreen.activeSelf);

		LevelParser.baseUrl = "http://127.0.0.1:" + FreePort() + "/levels/";
		// With nothing listening on the port, a second toast appears and no scene is loaded, so
		// the level name stays empty.
		parser.getLevelDataAt("123456", false);
		Assert.True(Host.RunUntil(() => Host.Toasts.Count > 1, 10));
		Assert.Equal("", Application.loadedLevelName);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Publishing_with_the_server_down_saves_the_level_locally_with_the_toast()
	{
		LevelParser.baseUrl = "http://127.0.0.1:" + FreePort() + "/levels/";
		Host.LoadScene("LevelEditor");
		SceneKit.Add<gameConfigs>("gameConfigs");
		LevelParser parser = OldLevelParser();
		Host.Frames(1);
		prevCreated.lvledit = false;

		// Publishing to the closed port saves the level locally: the toast names the code,
		// ispublished is false, the code joins createulevels and the server holds nothing.
		parser.saveToServer(false);

		Assert.True(Host.RunUntil(() => Host.Toasts.Count > 0, 10));
		string code = LevelParser._FileName;
		Assert.Equal("Internet error.. Level " + code + " Saved in Local..!", Host.Toasts[Host.Toasts.Count - 1]);
		Assert.Equal("false", PlayerPrefs.GetString(code + "ispublished"));
		Assert.Contains(code, PlayerPrefs.GetString("createulevels"));
		Assert.Empty(LevelServer.Levels);
		Assert.Empty(Host.Errors);
	}
}
