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
	readonly int levelPort = LevelServer.Start(0), gamePort = GameServer.Start(0);

	public OnlineTests()
	{
		LevelParser.baseUrl = MironoJsonListParser.baseUrl = "http://127.0.0.1:" + levelPort + "/levels/";
		DemoGUI.serverHost = "127.0.0.1";
		DemoGUI.serverPort = gamePort;
		LevelServer.Version = "21";
	}

	void IDisposable.Dispose()
	{
		LevelServer.Stop();
		GameServer.Stop();
		Dispose();
	}

	static int FreePort()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}

	// The old screens' LevelParser with its update popup, as the old menu scene holds it.
	static LevelParser OldLevelParser()
	{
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
		for (int i = 0; i < 120; i++)
			LevelServer.Levels["L" + i] = new LevelServer.Level { uname = "u" + i, xml = Xml, played = 500 - i };
		LevelParser parser = OldLevelParser();
		SceneKit.Add<MironoJsonListParser>("JsonParser");
		string[] names = { "uselvlpopupclose", "Download", "create", "nextDownTabs", "prevDownTabs", "popupDown", "popupTop", "popupBgBottom", "Group1", "Group2" };
		for (int i = 0; i < names.Length; i++)
			SceneKit.GuiTexture(names[i], null, 0.05f + i * 0.09f, 0.95f, 40, 40);
		for (int i = 1; i <= 10; i++)
			SceneKit.GuiTexture("downTab" + i, null, 0.05f + i * 0.08f, 0.05f, 40, 40);
		SceneKit.Add<UserlvlBtns>("UserlvlBtns");
		Menu_Vallavex.InUserlvlActive = true;
		SliderControlVertical slider = SceneKit.Add<SliderControlVertical>("SliderControl");
		slider.rows = 2;
		slider.sliderpage = SceneKit.Obj("sliderpage");
		slider.loadingAnim = SceneKit.Obj("loadingAnim");
		slider.dataErrorText = SceneKit.Text("dataErrorText", null);
		slider._scroller = SceneKit.Obj("scroller").AddComponent<Scrollbar>();
		Tile tile = SceneKit.Add<Tile>("Tile", null, false);
		tile.srNoTxt = SceneKit.GuiText("srNo", tile.gameObject, 0.1f, 0.5f);
		tile.levelName = SceneKit.GuiText("levelName", tile.gameObject, 0.2f, 0.5f);
		tile.playerName = SceneKit.GuiText("playerName", tile.gameObject, 0.3f, 0.5f);
		tile.playedCount = SceneKit.GuiText("playedCount", tile.gameObject, 0.4f, 0.5f);
		tile.playBtn = SceneKit.GuiTexture("playBtn", tile.gameObject, 0.8f, 0.5f, 40, 40);
		tile.allStars = new GUITexture[0];
		slider.refObj = tile.gameObject;

		Assert.True(Host.RunUntil(() => slider.sliderpage.transform.childCount == 50 && parser.UpdatePopup.transform.position.y > 0.6f, 10));
		Assert.Equal("LEVEL CODE: L0", slider.sliderpage.GetComponentsInChildren<Tile>()[0].levelName.text);
		Assert.False(Premenu.runWithOutStop);

		HostTap.Tap("downTab2");
		Host.Frames(2);
		Tile[] page = slider.sliderpage.GetComponentsInChildren<Tile>();
		Assert.Equal(19, page.Length);
		Assert.Equal("Plays: 399", page[0].playedCount.text);

		HostTap.Tap("CloseBtn");
		Host.Run(1.5f);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.True(Premenu.runWithOutStop);
		Assert.Empty(Host.Errors);
	}

	// Reads bob's lines until one starts with the given word.
	static string Next(StreamReader bob, string word)
	{
		string line;
		while (!(line = bob.ReadLine()).StartsWith(word)) { }
		return line;
	}

	[Fact]
	public void J23_two_players_are_matched_pay_the_fee_race_and_the_winner_gets_twice_it_free_cash_pays_once_a_day()
	{
		gameConfigs.isMultiPlayerFunRequire = FB.IsLoggedIn = true;
		Scenes.Install();
		Host.LoadScene("MainMenu");
		StoreManager.AddCoins(3000, false);
		Host.Run(3f);
		int coins = StoreManager.GetCoins();
		HostTap.Tap("Multiplayer");
		Host.Frames(2);
		Assert.True(HostTap.Tap("MPWorld_3"));
		Host.Run(1.5f);
		Assert.StartsWith("SEARCHING", ConnectingPlayers.Instance.ConnectText.text);
		using TcpClient bob = new TcpClient("127.0.0.1", gamePort);
		bob.ReceiveTimeout = 10000;
		StreamReader input = new StreamReader(bob.GetStream());
		StreamWriter say = new StreamWriter(bob.GetStream()) { AutoFlush = true, NewLine = "\n" };
		say.WriteLine("JOIN 3 bob 7");
		Assert.StartsWith("MATCH Player ", input.ReadLine());
		Assert.True(Host.RunUntil(() => ConnectingPlayers.Instance.ConnectText.text == "Connected", 10));
		Assert.Equal("bob", ConnectingPlayers.Instance.OpponentName.text);
		Assert.Equal(coins -= 2000, StoreManager.GetCoins());

		PlayerPrefs.SetString("IsGameInstalling", GameConfigs2015.FreeCashGames[0]);
		gameConfigs.installedGames.Add(GameConfigs2015.FreeCashGames[0]);
		Assert.True(HostTap.Tap("FreeCash"));
		Assert.Equal(coins += 5000, StoreManager.GetCoins());
		Assert.False(HostTap.Tap("FreeCash"));

		// The race waits for bob's LOADED, counts down, then both bikes' positions travel.
		Assert.True(Host.RunUntil(() => Application.loadedLevelName == "InGameNew", 10));
		Next(input, "LOADED");
		Host.Run(2f);
		Assert.True(BikeUpgrade.IsGamePaused);
		Assert.StartsWith("WAITING", GameObject.Find("StartText").GetComponent<Text>().text);
		say.WriteLine("LOADED");
		Host.Run(6f);
		Assert.False(BikeUpgrade.IsGamePaused);
		say.WriteLine("POS 40 0.5 10");
		Host.Run(0.5f);
		GameObject opponent = GameObject.Find("OpponentBike");
		Assert.Equal(40f, opponent.transform.position.x, 1);
		Assert.Equal(10f, opponent.transform.eulerAngles.z, 1);
		Assert.True(GameObject.Find("PointerOpponent").transform.localPosition.x > 100f);
		Assert.Matches(@"^POS [\d.eE+-]+ [\d.eE+-]+ [\d.eE+-]+$", Next(input, "POS"));

		// Our bike finishes first: bob is told he lost, we get twice the fee.
		GameObject.Find("Finish").SendMessage("OnTriggerEnter2D", RBike.obj.transform.Find("BikeCollisionBody").GetComponent<Collider2D>());
		Assert.Equal("STATUS won", Next(input, "STATUS"));
		Host.Run(3f);
		Assert.Equal("Winner", GameObject.Find("PlayerResult").GetComponent<Text>().text);
		Assert.Equal(coins += 4000, StoreManager.GetCoins());

		HostTap.Tap("Rematch");
		Assert.Equal("REMATCH", Next(input, "REMATCH"));
		say.WriteLine("ACCEPT");
		Assert.True(Host.RunUntil(() => GameObject.Find("MultiPlayerFinish") == null && BikeUpgrade.Instance, 10));
		Assert.Equal(coins -= 2000, StoreManager.GetCoins());
		Next(input, "LOADED");
		say.WriteLine("LOADED");
		Host.Run(6f);
		say.WriteLine("STATUS won");
		Host.Run(1f);
		Assert.Equal("Lost", GameObject.Find("PlayerResult").GetComponent<Text>().text);
		Assert.Equal(coins, StoreManager.GetCoins());

		HostTap.Tap("MultiHome");
		Assert.Equal("LEAVE", Next(input, "LEAVE"));
		Assert.True(Host.RunUntil(() => Application.loadedLevelName == "MainMenu", 10));
		Assert.All(Host.Errors, e => Assert.StartsWith("Distance", e));
	}

	[Fact]
	public void J29_a_published_level_reaches_the_server_and_its_code_is_shown_and_shared()
	{
		Scenes.Install();
		Host.LoadScene("MainMenu");
		Host.Frames(2);
		prevCreated.lvledit = false;
		loading.LoadTheLevel("LevelEditor");
		Assert.True(Host.RunUntil(() => Application.loadedLevelName == "LevelEditor", 10));
		Host.Frames(2);
		LevelEditorController.NotifyLevelComplete(Vector3.zero);
		Host.Run(4f);

		Assert.True(HostTap.Tap("PublishBtn"));
		Assert.True(Host.RunUntil(() => GameObject.Find("PublishPop") != null, 10));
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
		Assert.Equal(2, gameConfigs.shares.FindAll(s => s.EndsWith("Level code: " + code + " | " + code)).Count);
		Assert.Contains(FB.feeds, f => f["linkDescription"].Contains(code));
		Assert.Contains(FB.appRequests, r => r["message"].Contains(code));

		HostTap.Tap("PublishHome");
		Assert.True(Host.RunUntil(() => Application.loadedLevelName == "MainMenu", 10));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void J30_a_level_of_the_online_list_is_fetched_counted_remembered_and_finished()
	{
		LevelServer.Levels["111111"] = new LevelServer.Level { uname = "ann", xml = Xml };
		LevelServer.Levels["222222"] = new LevelServer.Level { uname = "bob", xml = Xml, played = 5 };
		Scenes.Install();
		Host.LoadScene("MainMenu");
		prevCreated.lvledit = false;
		SceneKit.Add<MironoJsonListParser>("JsonParser");
		SliderControlVertical slider = SceneKit.Add<SliderControlVertical>("OnlineLevels");
		slider.rows = 2;
		slider.sliderpage = SceneKit.Obj("OnlineList", slider.gameObject);
		slider.loadingAnim = SceneKit.Obj("OnlineLoading", slider.gameObject);
		slider.dataErrorText = SceneKit.Text("OnlineError", slider.gameObject);
		slider._scroller = SceneKit.Obj("OnlineScroll", slider.gameObject).AddComponent<Scrollbar>();
		UserLevel_BM item = SceneKit.Add<UserLevel_BM>("OnlineLevel", null, false);
		item.Name = SceneKit.Text("Name", item.gameObject);
		item.Code = SceneKit.Text("Code", item.gameObject);
		item.totalPlays = SceneKit.Text("Plays", item.gameObject);
		item.tick = SceneKit.Obj("Tick", item.gameObject, false);
		SceneKit.Button("PlayOnline", item.gameObject, item.LoadThisLevel);
		slider.refObj = item.gameObject;

		Assert.True(Host.RunUntil(() => slider.sliderpage.transform.childCount == 2, 10));
		UserLevel_BM ann = slider.sliderpage.GetComponentsInChildren<UserLevel_BM>()[1];
		Assert.Equal("111111", ann.Code.text);
		HostTap.Tap(ann.transform.Find("PlayOnline").gameObject);

		Assert.True(Host.RunUntil(() => Application.loadedLevelName == "LEVEL_USERS" && LevelServer.Levels["111111"].played == 1, 10));
		Host.Frames(2);
		Assert.NotNull(GameObject.Find("Ramp2"));
		Assert.Equal("111111", PlayerPrefs.GetString("ulevelss"));

		GameObject.Find("LevelComplete_End").SendMessage("OnTriggerEnter2D", GameObject.Find("BikeCollisionBody").GetComponent<Collider2D>());
		Host.Run(2f);
		Assert.NotNull(GameObject.Find("LevelCompletePage"));
		Assert.StartsWith("Level Score", GameObject.Find("LevelScoreTxt").GetComponent<Text>().text);
		Assert.Empty(Host.Errors);
	}

	// The bike crashes as RCollisionTester crashes it on a head hit; the fail page's Retry replays the level, Home leaves.
	[Fact]
	public void J30_a_crash_in_a_user_level_opens_the_fail_page_whose_retry_and_home_work()
	{
		LevelServer.Levels["111111"] = new LevelServer.Level { uname = "ann", xml = Xml };
		Scenes.Install();
		Host.LoadScene("MainMenu");
		Host.Frames(2);
		LevelParser.mee.getLevelDataAt("111111", false);
		for (int i = 0; i < 2; i++)
		{
			Assert.True(Host.RunUntil(() => Application.loadedLevelName == "LEVEL_USERS" && GameObject.Find("Ramp2") && !GameObject.Find("LevelFailPage"), 10));
			Host.Frames(2);
			RBike.obj.ConvertAnimToPhyChar();
			RBike.obj.ConvertBodyTo3D(0.5f);
			Host.Run(1f);
			Assert.NotNull(GameObject.Find("LevelFailPage"));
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

		parser.getLevelDataAt("999999", false);
		Assert.True(parser.loadingscreen.activeSelf);
		Assert.True(Host.RunUntil(() => Host.Toasts.Count > 0, 10));
		Assert.Equal("Level 999999 not found..!", Host.Toasts[0]);
		Assert.False(parser.loadingscreen.activeSelf);

		LevelParser.baseUrl = "http://127.0.0.1:" + FreePort() + "/levels/";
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
