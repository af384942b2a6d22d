// The "MainMenu" scene: the 3D menu stage (title set, world map with its World_N islands, level pins of
// the map, garage stage) and the uGUI menus over it (main menu, level selection, worlds, garage, store,
// settings, daily pages, popups, user-levels hub, multiplayer), with the objects kept across loads.
using UnityEngine;
using UnityEngine.UI;
using static SceneKit;

/// <summary>
/// Builds the menu scene entirely in code: Build creates each object, wires the components'
/// reference fields to one another, and finally replaces null public array fields with empty
/// arrays. The helpers below each return the component or object that Build still needs to wire.
/// </summary>
public static class MainMenuScene
{
	// 5 worlds of 20 map levels (StoreManager.LevelsData, BS_Menu.totallevels); the uGUI tiles list 15 a
	// world for worlds 1 and 2 (LevelButtonsCreator_BM); 10 garage items a category (UpgradeController_BM).
	const int Worlds = 5, MapLevels = 20, TileCount = 15, Items = 10, Categories = 5;

	/// <summary>
	/// Order matters here. The language setup and kept objects come first. The stage and canvas
	/// pages follow, each built before anything that takes it as an argument. The cross-wiring
	/// comes next, and the empty-array pass runs last so it only touches arrays nobody set.
	/// </summary>
	public static void Build()
	{
		// The language texts come first: the kept loading label reads them when it is built.
		LanguageSetup();
		Kept();

		// The camera carries an Animator that is handed to the all-menu controller further down as
		// camAnimator.
		GameObject cam = Obj("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		Animator camAnimator = cam.AddComponent<Animator>();
		GameObject stage = Obj("MenuStage");
		GameObject water = Obj("Water_heavy", stage);
		water.AddComponent<ParticleEmitter>();
		GameObject allLevels = Obj("All_Levels", stage);
		GameObject allWorlds = Obj("All_Worlds", stage);
		GameObject upgradeStage = Obj("Upgrade_Stage", stage);
		GameObject menuStage = Obj("Menu_Set", stage);
		// OnMouseDown messages only reach objects with a Collider, so every tappable 3D object
		// here gets a BoxCollider next to its OnMouseDowns.
		Obj("playBtn", menuStage).AddComponent<BoxCollider>().gameObject.AddComponent<OnMouseDowns>();

		// uGUI
		GameObject canvas = Obj("Canvas");
		GameObject topBar = Obj("TopBar", canvas);
		Text coins = Text("Coins", topBar);
		// CoinsStatus sits on the same Text that the main menu later receives as menu.Coins, so
		// both act on one label.
		coins.gameObject.AddComponent<CoinsStatus>();
		// Set1 is kept so the garage page can take it as page.set1; it is not used anywhere else
		// in this method.
		GameObject set1 = Obj("Set1", topBar);

		GameObject menuGo = Obj("MenuPage", canvas);
		Menu_BikeMaster menu = menuGo.AddComponent<Menu_BikeMaster>();
		// This is the 3D map's page, distinct from the uGUI LevelSelection_BikeMaster page built
		// later for worlds 1 and 2.
		LevelSelection mapLevels = Add<LevelSelection>("LevelSelection", canvas);
		// The stage director comes after the pages its Start opens and before the controller whose Start
		// opens the page a returning scene asked for.
		BS_Menu bs = Add<BS_Menu>("BS_Menu", stage);
		Sounds();
		Add<SwipeControl>("SwipeControl");

		// The rate popup keeps its close button as a GameObject rather than a Button, and its
		// title starts with the text "Rate Us".
		RateUs_BM rate = Add<RateUs_BM>("RatePop", canvas, false);
		rate.dynmaicText = Text("RateText", rate.gameObject);
		rate.RateTittle = Text("RateTitle", rate.gameObject, "Rate Us");
		rate.CloseBtn = Button("RateClose", rate.gameObject, rate.Close).gameObject;
		Button("RateNow", rate.gameObject, rate.RateUs);

		// The share and like popups both point back at the main menu through menuScriptRef, and
		// each has its own confirm and close buttons.
		Share_BM share = Add<Share_BM>("SharePop", canvas, false);
		share.menuScriptRef = menu;
		share.dynmaicText = Text("ShareText", share.gameObject);
		Button("ShareNow", share.gameObject, share.ShareUs);
		Button("ShareClose", share.gameObject, share.Close);

		LikeUs_BM like = Add<LikeUs_BM>("LikePop", canvas, false);
		like.menuScriptRef = menu;
		Button("LikeNow", like.gameObject, like.LikeUs);
		Button("LikeClose", like.gameObject, like.OpenMenu);

		DiscountPop_BM discount = Add<DiscountPop_BM>("DiscountPop", canvas, false);
		discount.discountTxt = Text("DiscountText", discount.gameObject);
		// The discount popup's objectsType1 holds exactly two objects: index 0 is the buy button
		// and index 1 is the close button.
		discount.objectsType1 = new[] { Button("BuyDiscount", discount.gameObject, discount.BuyDiscount).gameObject, Button("DiscountClose", discount.gameObject, discount.Close).gameObject };

		// The store is built here because the garage and the multiplayer world page both take it
		// as an argument later.
		StorePage_BM store = Store(canvas);

		// The level pins of the world map and the 3D level-selection page over them.
		changeTexture mapTexture = allLevels.AddComponent<changeTexture>();
		// A single Material instance is shared by every pin's LoadLevel.myMat, so a change made
		// through one pin's reference is seen by all twenty.
		Material pinMat = new Material((Shader)null) { name = "LevelUnlocked" };
		for (int i = 1; i <= MapLevels; i++)
		{
			GameObject pin = Obj("Level_" + i, allLevels);
			// Pins stand 10 units apart along x, so Level_1 sits at 10 and Level_20 at 200, inside
			// the slider's -200 to 200 range set further down.
			pin.transform.localPosition = new Vector3(i * 10, 0, 0);
			pin.AddComponent<BoxCollider>();
			LoadLevel load = pin.AddComponent<LoadLevel>();
			// Level numbers are 1-based: the pin named Level_5 gets clevel 5.
			load.clevel = i;
			load.myMat = pinMat;
			Obj("New Text", pin).AddComponent<TextMesh>().text = i.ToString();
			load.CylinderObj = Obj("Cylinder001", pin).AddComponent<MeshRenderer>();
			// Each pin has exactly three star children, named Star1 to Star3.
			for (int s = 1; s <= 3; s++) Obj("Star" + s, pin);
		}
		// changeTexture is given only the Ground renderer, so the pins' own cylinders are not in
		// its list.
		mapTexture.changeAllTextures = new[] { Obj("Ground", allLevels).AddComponent<MeshRenderer>().gameObject };
		mapLevels.menuScriptRef = menu;
		mapLevels.rateScriptRef = rate;
		mapLevels.shareRef = share;
		// A page's own back button goes through the page stack, as Ingameexit's does.
		mapLevels.Back = Button("LS_Back", mapLevels.gameObject, BackNavController.BackNavigationCheck).gameObject;
		mapLevels.UnlockAllLevelsObj = Button("UnlockAllLevels", mapLevels.gameObject, mapLevels.UnlockAllLevels).gameObject;
		// BS_Menu.Obj is read when the button is clicked, not now, so the static must be set by
		// then. The page closes itself before the world view is shown.
		Button("LS_Worlds", mapLevels.gameObject, () => { mapLevels.Close(); BS_Menu.Obj.ShowWorlds(); });

		// The world map: World_N islands with their star count and lock flag.
		for (int w = 1; w <= Worlds; w++)
		{
			GameObject world = Obj("World_" + w, allWorlds);
			// Islands stand 20 units apart: World_1 at x 20 and World_5 at 100, so World_posi's x
			// of 60 is over World_3, the middle island.
			world.transform.localPosition = new Vector3(w * 20, 0, 0);
			world.AddComponent<BoxCollider>();
			selectingWorld sw = world.AddComponent<selectingWorld>();
			sw.Star_text = Obj("Stars", world).AddComponent<TextMesh>();
			// Every island gets a Lock_N_Unlock child next to its Stars text.
			Obj("Lock_N_Unlock", world, false);
		}
		// The world map's back target is a 3D collider, tapped like the pins, not a uGUI button.
		Obj("Wrld_Back", allWorlds).AddComponent<BoxCollider>().gameObject.AddComponent<OnMouseDowns>();

		// Pages.
		Settings_BikeMaster settings = Settings(canvas, menu);
		DailyBonus_BM dailyBonusBM = DailyBonusBM(canvas, menu);
		GameObject dailyBonusPage = DailyBonusPage(canvas);
		moreRacingGames_BM more = Add<moreRacingGames_BM>("MoreGamesPage", canvas, false);
		more.menuScriptRef = menu;
		more.mRacingImages = new Image[3];
		for (int i = 0; i < 3; i++)
		{
			// The loop variable is copied into n because a for-loop variable is shared by every
			// lambda. Capturing i would make all three buttons call NavigateTo(4), i's value after
			// the loop, and not 1, 2 and 3.
			int n = i + 1;
			more.mRacingImages[i] = Button("MoreGame_" + n, more.gameObject, () => more.NavigateTo(n)).image;
		}
		Button("MoreClose", more.gameObject, more.OpenMenu);

		logInPage_BM login = Add<logInPage_BM>("LoginPage", canvas, false);
		// On click the three calls run in this order, ending with the menu's log-in popup.
		Button("LoginFacebook", login.gameObject, () => { FB.Login("public_profile,user_friends"); AdsManager.mee.LoadmyImage(); menu.OpenLogInPop(); });
		Button("LoginClose", login.gameObject, login.Close);

		Profile_BM profile = Add<Profile_BM>("ProfilePage", canvas, false);
		profile.detailsObj = Obj("ProfileDetails", profile.gameObject);
		profile.profPic = Image("ProfilePic", profile.detailsObj);
		profile.Name = Text("ProfileName", profile.detailsObj);
		// Wins, Lost and TotalPlays start with the text "0" until the profile fills them.
		profile.Wins = Text("Wins", profile.detailsObj, "0");
		profile.Lost = Text("Lost", profile.detailsObj, "0");
		profile.totalPlays = Text("TotalPlays", profile.detailsObj, "0");
		// This button is kept in profile.fbLogBtn, and after the log-in calls it asks the profile
		// to re-check its connection.
		profile.fbLogBtn = Button("ProfileFbLogin", profile.gameObject, () => { FB.Login("public_profile,user_friends"); AdsManager.mee.LoadmyImage(); profile.checkConnection(); }).gameObject;
		Button("ProfileClose", profile.gameObject, profile.Close);

		// The free-coins page is created through Obj, not Add, so its component is added by hand,
		// and it is later kept both in all.pagePops and in all.FreeCoinsPage.
		GameObject freeCoinsGo = Obj("FreeCoinsPage", canvas);
		FreecoinsPage freeCoins = freeCoinsGo.AddComponent<FreecoinsPage>();
		freeCoins.Fb_Btn = Button("LikeFacebook", freeCoinsGo, freeCoins.LikeonFaceBook).gameObject;
		freeCoins.Subscribe_Btn = Button("SubscribeYoutube", freeCoinsGo, freeCoins.SubscribeYoutube).gameObject;
		freeCoins.Follow_Btn = Button("FollowInstagram", freeCoinsGo, freeCoins.FollowInstagram).gameObject;
		freeCoins.DownloadBtn = Button("DownloadFreeGame", freeCoinsGo, freeCoins.DownloadFreegame).gameObject;
		Button("FreeCoinsClose", freeCoinsGo, freeCoins.HideFreegamePage);

		SelectWorld_BM selectWorld = Add<SelectWorld_BM>("SelectWorldPage", canvas, false);
		// The level page is created before the garage and the tiles because both of them take it
		// as an argument.
		LevelSelection_BikeMaster levels = Add<LevelSelection_BikeMaster>("LevelSelectionPage", canvas, false);
		// The garage is built before the tiles because Tiles needs the upgrade page.
		UpgradePage_BikeMaster upgrade = Garage(canvas, upgradeStage, menu, levels, store, rate, share, discount, set1);
		LevelButtonsCreator_BM tiles = Tiles(stage, levels, upgrade, menu);

		selectWorld.menuScriptRef = menu;
		selectWorld.lvlSelection = levels;
		levels.worldSelectionRef = selectWorld;
		// Only worlds 1 and 2 get buttons on this page; worlds 3 to 5 are given buttons on the
		// multiplayer world page below.
		for (int w = 1; w <= 2; w++)
		{
			int n = w;
			Button("WorldBtn_" + w, selectWorld.gameObject, () => selectWorld.OpenLevelSelection(n));
		}
		Button("SelectWorldBack", selectWorld.gameObject, selectWorld.OpenMenu);

		DailyChallangePage_BM daily = Add<DailyChallangePage_BM>("DailyChallengePage", canvas, false);
		daily.menuScriptRef = menu;
		daily.upgradeScriptRef = upgrade;
		daily.lvlBtnCreatorScriptRef = tiles;
		// The daily challenge has two timers: a DailyChallengeTimer on the page itself and a
		// Daily_New child that owns the time text.
		daily.dailyTimerScriptRef = daily.gameObject.AddComponent<DailyChallengeTimer>();
		daily.dailyTimerRef = Add<Daily_New>("DailyTimer", daily.gameObject);
		daily.dailyTimerRef.timeTxt = Text("DailyTimeText", daily.dailyTimerRef.gameObject);
		daily.lvlImage = Image("DailyLevelImage", daily.gameObject);
		// YesPop and NoPop are siblings on the page. Only YesPop holds the play button, which
		// leads to the garage through OpenUpgrade.
		daily.YesPop = Obj("DailyYes", daily.gameObject);
		Button("DailyPlay", daily.YesPop, daily.OpenUpgrade);
		daily.NoPop = Obj("DailyNo", daily.gameObject, false);
		Button("DailyBack", daily.gameObject, daily.OpenMenu);

		// The three out values are the hub's inner pages, and they are handed to the all-menu
		// controller further down.
		UserLevels_BM userLevels = UserLevels(canvas, menu, selectWorld, out CreatedLevels_BM created, out CreateNewLevel_BM createNew, out DownloadLevels_BM downloaded);
		SelectMultiPlayerWorld mpWorlds = Add<SelectMultiPlayerWorld>("MultiplayerWorldPage", canvas, false);
		ConnectingPlayers connecting = Add<ConnectingPlayers>("ConnectingPage", canvas, false);
		mpWorlds.menuScriptRef = menu;
		mpWorlds.connectingPlayersRef = connecting;
		mpWorlds.selectWorldRef = selectWorld;
		mpWorlds._profileRef = profile;
		mpWorlds.StorePageRef = store;
		for (int w = 3; w <= 5; w++)
		{
			int n = w;
			Button("MPWorld_" + w, mpWorlds.gameObject, () => mpWorlds.SelectWorld(n));
		}
		// FreeCashText is the label inside the FreeCash button, not a separate object on the page.
		mpWorlds.FreeCashText = Text("FreeCashText", Button("FreeCash", mpWorlds.gameObject, mpWorlds.GetFreeCash).gameObject);
		Button("MPProfile", mpWorlds.gameObject, mpWorlds.ShowProfile);
		Button("MPBack", mpWorlds.gameObject, mpWorlds.OpenMenu);
		connecting.selectMultiplayerWorldRef = mpWorlds;
		connecting.ConnectText = Text("ConnectText", connecting.gameObject);
		// CoinTexts index 0 is the player's fee and index 1 the opponent's.
		connecting.CoinTexts = new[] { Text("YourFee", connecting.gameObject), Text("OpponentFee", connecting.gameObject) };
		connecting.PlayerImage = Image("PlayerImage", connecting.gameObject);
		connecting.OpponentImage = Image("OpponentImage", connecting.gameObject);
		connecting.YourName = Text("YourName", connecting.gameObject, "You");
		connecting.OpponentName = Text("OpponentName", connecting.gameObject);
		Button("Disconnect", connecting.gameObject, connecting.DisconnectAndClose);

		// The main menu's buttons; objectsType1[5] is the free-coins button.
		menu.lvlSelection = levels;
		menu.settingsRef = settings;
		menu.userLevelsScriptRef = userLevels;
		menu.selectWorldRef = selectWorld;
		menu.selectMultiPlayerWorldRef = mpWorlds;
		menu.loginScriptRef = login;
		menu.menuSet = topBar;
		menu.DailyBonusPage = dailyBonusPage;
		menu.Coins = coins;
		// A null parent makes this a root object, so the empty-array pass has to list
		// all.gameObject on its own to reach it.
		AllMenuController_BikeMaster all = Add<AllMenuController_BikeMaster>("AllMenuController", null);
		// The multiplayer button is held in a local because it is reused: in the menu's array, as
		// all.multiplayerButton, and as the parent of the coming-soon label.
		Button multiplayer = Button("Multiplayer", menuGo, menu.OpenLogInPop);
		menu.objectsType1 = new[]
		{
			Button("Play", menuGo, () => menu.BtnClick("playBtn")).gameObject,
			Button("Worlds", menuGo, () => menu.OpenWorldSelection(false)).gameObject,
			multiplayer.gameObject,
			Button("UserLevels", menuGo, menu.OpenUserLevels).gameObject,
			Button("Store", menuGo, all.OpenStore).gameObject,
			Button("FreeCoins", menuGo, all.ShowFreeCoinsPage).gameObject,
		};
		menu.objectsType2 = new[]
		{
			Button("Settings", menuGo, menu.OpenSettings).gameObject,
			Button("DailyChallenge", menuGo, daily.Open).gameObject,
			Button("DailyBonus", menuGo, dailyBonusBM.Open).gameObject,
			Button("MoreGames", menuGo, more.Open).gameObject,
			Button("MoreGamesStore", menuGo, menu.MoreGames).gameObject,
			Button("Profile", menuGo, profile.Open).gameObject,
			Button("RateUs", menuGo, () => rate.Open()).gameObject,
			Button("ShareUs", menuGo, share.Open).gameObject,
			Button("LikeUs", menuGo, like.Open).gameObject,
		};
		// The sign-in button is kept both as menu.signInBtn and as objectsType3[0]. gSignSkins
		// index 0 is the signed-out look and index 1 the signed-in look.
		menu.signInBtn = Button("SignIn", menuGo, menu.SignInOrOut);
		menu.gSignSkins = new[] { Skin("SignIn"), Skin("SignOut") };
		menu.objectsType3 = new[] { menu.signInBtn.gameObject, Button("Achievements", menuGo, menu.showAchivs).gameObject, Button("Leaderboards", menuGo, menu.showLBs).gameObject };
		menu.objectsType4 = new[] { Button("SavedGames", menuGo, menu.ShowSavedGame).gameObject };

		// pagePops lists nine popup roots, including the plain free-coins GameObject alongside the
		// component pages.
		all.pagePops = new[] { store.gameObject, rate.gameObject, share.gameObject, dailyBonusBM.gameObject, more.gameObject, discount.gameObject, login.gameObject, profile.gameObject, freeCoinsGo };
		all.storepageScriptRef = store;
		all.lvlScriptRef = levels;
		all.menuScriptRef = menu;
		all.rateScriptRef = rate;
		all.shareRef = share;
		all.settingsScriptRef = settings;
		all.dailyChallangeRef = daily;
		all.upgradeScriptRef = upgrade;
		all.selectWorldRef = selectWorld;
		all.dailyBonusRef = dailyBonusBM;
		all.discountRef = discount;
		all.moreRacingRef = more;
		all.userLevelsRef = userLevels;
		all.createdLvlsRef = created;
		all.createNewLvlRef = createNew;
		all.downloadLevelRef = downloaded;
		all.multiplayerWorldSelectRef = mpWorlds;
		all.connectingPlayersRef = connecting;
		all.loginScriptRef = login;
		all.profileScriptRef = profile;
		all.FreeCoinsPage = freeCoinsGo;
		all.multiplayerButton = multiplayer;
		// The coming-soon label is a child of the multiplayer button, so it shows and hides with
		// that button's object.
		all.comingSoonTxt = Text("ComingSoon", multiplayer.gameObject, "Coming soon").gameObject;
		all.objectsType1 = new[] { topBar };
		all.camAnimator = camAnimator;
		// The four title objects all start inactive under Menu_Set.
		all.titleObjs = new[] { Obj("Title_1", menuStage, false), Obj("Title_2", menuStage, false), Obj("Title_3", menuStage, false), Obj("Title_4", menuStage, false) };
		// The title intro and the menu ad: an animation event of the camera's clip in the real scene.
		all.StartCoroutine("cameraStartUp");

		bs.Water_heavy = water;
		bs.Camera = cam;
		bs.All_Levels = allLevels;
		bs.Pipe_Water = Obj("Pipe_Water", stage);
		bs.Levels_water = Obj("Levels_water", stage);
		bs.All_Worlds = allWorlds;
		bs.Menu_Set = menuStage;
		bs.Upgrade_Stage = upgradeStage;
		// The map's view takes in six pins; its slider moves the camera along them.
		bs.LsCamPosi = Mark("LsCamPosi", stage, new Vector3(0, 5, -60));
		// UPCamPosi and the garage's UpgradeCamPos are separate objects placed at the same point
		// (0, 2, -8).
		bs.UPCamPosi = Mark("UPCamPosi", stage, new Vector3(0, 2, -8));
		bs.MenuPosi = Mark("MenuPosi", stage, new Vector3(0, 3, -15));
		// The three bike camera points sit left, right and above the bike, 6 units in front of it.
		bs.Bike_Cam_pos1 = Mark("Bike_Cam_pos1", stage, new Vector3(-3, 2, -6));
		bs.Bike_Cam_pos2 = Mark("Bike_Cam_pos2", stage, new Vector3(3, 2, -6));
		bs.Bike_Cam_pos3 = Mark("Bike_Cam_pos3", stage, new Vector3(0, 4, -6));
		bs.Title_Cam_pos = Mark("Title_Cam_pos", stage, new Vector3(0, 10, -30));
		// The world view looks down on the five islands.
		bs.World_posi = Mark("World_posi", stage, new Vector3(60, 30, -40));
		// The 37-degree tilt about x makes the world camera point look down at the islands from 30
		// units up.
		bs.World_posi.transform.rotation = Quaternion.Euler(37, 0, 0);
		bs.upgradeScriptRef = upgrade;
		bs.Menu_Bike = Obj("Menu_Bike", menuStage);
		bs.Anim_bike = Obj("Anim_bike", menuStage);
		bs.MenuReff = menu;
		bs.TotalStarCount = Obj("TotalStarCount", allWorlds).AddComponent<TextMesh>();
		bs.SnowFallEffect = Obj("SnowFallEffect", stage, false);
		// This slider lives on the pins' parent but moves the camera. Its limits of -200 to 200
		// cover the pins, which run from x 10 to 200.
		bs._sobj = allLevels.AddComponent<SliderControllerNew>();
		bs._sobj.Slider = cam;
		bs._sobj.isReady = true;
		bs._sobj.maxRight = 200;
		bs._sobj.maxLeft = -200;

		GameObject back = Obj("BackNavController");
		// The tint is an Image on the canvas owned by the back-navigation controller, and it
		// starts hidden.
		back.AddComponent<BackNavController>().tintImage = Image("Tint", canvas).gameObject;
		back.GetComponent<BackNavController>().tintImage.SetActive(false);
		ExitPage(canvas);
		// These managers are created as root objects, so the empty-array pass at the end does not
		// reach them.
		Add<InAppPurchaseManager>("InAppPurchaseManager");
		Add<GSConfig>("GSConfig");
		Add<AdsManager>("AdsManager");
		Add<RCCoins>("RCCoins");
		Add<DailyBonusTimer>("DailyBonusTimer");
		// The true argument includes inactive children, so popups that start hidden still get
		// their null arrays filled.
		foreach (GameObject root in new[] { canvas, stage, all.gameObject })
			foreach (MonoBehaviour mb in root.GetComponentsInChildren<MonoBehaviour>(true)) EmptyArrays(mb);
	}

	// Like the scene file's data, an array left unset in the inspector is empty, not missing.
	static void EmptyArrays(MonoBehaviour mb)
	{
		// GetFields with no flags returns public fields only, static ones included, so private
		// serialized arrays are left null. Only fields that are still null are replaced, with a
		// zero-length array of the field's element type.
		foreach (System.Reflection.FieldInfo f in mb.GetType().GetFields())
			if (f.FieldType.IsArray && f.GetValue(mb) == null) f.SetValue(mb, System.Array.CreateInstance(f.FieldType.GetElementType(), 0));
	}

	// Objects the game keeps across scene loads: the publisher SDK prefab, the loading screen, the level
	// server client with its loading screen and the multiplayer front end. They come once; a later visit
	// finds them alive.
	static void Kept()
	{
		// Unity's bool test on an Object is false for both null and destroyed objects, so this
		// block builds the SDK object only when gameConfigs.mee holds no live instance.
		if (!gameConfigs.mee)
		{
			GameObject sdk = Obj("GameConfigs");
			sdk.AddComponent<gameConfigs>();
			sdk.AddComponent<GameConfigs2015>();
			// In this method, DontDestroyOnLoad is called only on the SDK object.
			Object.DontDestroyOnLoad(sdk);
		}
		// The loading screen is built only when loading.Instance is not a live object.
		if (!loading.Instance)
		{
			GameObject load = Obj("Loading");
			// The bar, the progress text and the bike all sit under this image object, so its
			// active state decides whether any of them can show.
			GameObject img = Obj("LoadingImage", load, false);
			loading l = load.AddComponent<loading>();
			l.img = img;
			l.LoadingBar = Image("LoadingBar", img);
			l.progressTxt = Text("LoadingText", img);
			l.bikeImg = Image("LoadingBike", img).gameObject;
		}
		// The level parser and its screens are built only when LevelParser.mee is not a live
		// object.
		if (!LevelParser.mee)
		{
			GameObject parserGo = Obj("LevelParser");
			LevelParser parser = parserGo.AddComponent<LevelParser>();
			parser.loadingscreen = Obj("loadingscreen", parserGo);
			// This label gets setLanguageText, which is why the language setup has to exist before
			// Kept runs.
			Text("loading", parser.loadingscreen).gameObject.AddComponent<setLanguageText>();
			GuiText("CountDowntimer", parserGo, 0.5f, 0.95f);
			parser.preloaderScreen = GuiTexture("preloaderScreen", parser.loadingscreen, 0.5f, 0.5f, 100, 100);
			parser.UpdatePopup = GuiTexture("UpdatePopup", parserGo, 0.5f, 2f, 300, 200);
			parser.updateBtn = GuiTexture("updateBtn", parserGo, 0.4f, 2f, 80, 40);
			parser.CloseBtn = GuiTexture("UpdateClose", parserGo, 0.6f, 2f, 80, 40);
			parser.publishpopup = GuiTexture("publishpopup", parserGo, 0.5f, 2f, 300, 200);
			// The publish popup's OK button is parented to the popup itself, not to the parser
			// object like the other popups.
			parser.publishpopupokbtn = GuiTexture("publishpopupokbtn", parser.publishpopup.gameObject, 0.5f, 2f, 80, 40);
			parser.spublishStyle = new GUIStyle();
			parser.skybox = new Material[6];
			// There are six skybox materials named Skybox1 to Skybox6 with 1-based names, while
			// the array index is 0 to 5.
			for (int i = 0; i < 6; i++) parser.skybox[i] = new Material((Shader)null) { name = "Skybox" + (i + 1) };
		}
		// Unlike the three blocks above, DemoGUI has no existing-instance check here, so each
		// Build call creates a new one.
		GameObject demo = Obj("DemoGUI");
		DemoGUI gui = demo.AddComponent<DemoGUI>();
		gui.Profiles = new Sprite[30];
		// Profile sprites use 0-based names, Profile0 to Profile29, matching their array index.
		for (int i = 0; i < 30; i++) gui.Profiles[i] = Skin("Profile" + i);
	}

	static Sprite Skin(string name)
	{
		// Each skin is a 64-by-64 texture with a sprite covering all of it, and Vector2.zero puts
		// the pivot at the bottom-left corner.
		return Sprite.Create(new Texture2D(64, 64) { name = name }, new Rect(0, 0, 64, 64), Vector2.zero);
	}

	static Sprite[] Skins(string name, int count)
	{
		Sprite[] skins = new Sprite[count];
		// Names here are 1-based: Skins("Theme", 3) gives Theme1, Theme2 and Theme3.
		for (int i = 0; i < count; i++) skins[i] = Skin(name + (i + 1));
		return skins;
	}

	static GameObject Mark(string name, GameObject parent, Vector3 position)
	{
		GameObject go = Obj(name, parent);
		// This sets the world position, so the point does not depend on the parent's own position.
		go.transform.position = position;
		return go;
	}

	static AudioSource Audio(string name, GameObject parent)
	{
		return Obj(name, parent).AddComponent<AudioSource>();
	}

	static AudioClip[] Clips(string name, int count)
	{
		AudioClip[] clips = new AudioClip[count];
		// Clip names are 0-based, unlike Skins: Clips("Swipe", 2) gives Swipe0 and Swipe1.
		for (int i = 0; i < count; i++) clips[i] = new AudioClip { name = name + i };
		return clips;
	}

	static void Sounds()
	{
		GameObject go = Obj("SoundManager");
		SoundManager s = go.AddComponent<SoundManager>();
		// The two music sources pair with the two menu music clips in bg_music_clip.
		s.MUSICSOURCE = new[] { Audio("Music1", go), Audio("Music2", go) };
		s.bg_music_clip = Clips("MenuMusic", 2);
		s.SORUCE1 = Audio("Source1", go);
		s.SOURCE2 = Audio("Source2", go);
		s.SOURCE3 = Audio("Source3", go);
		s.SOURCE4 = Audio("Source4", go);
		s.source1clips = Clips("Swipe", 2);
		s.source2clips = Clips("Effect", 2);
		s.source3clips = Clips("Voice", 2);
		s.source4clips = Clips("Coin", 2);
		s.Bangsound = Audio("Bangsound", go).gameObject;
		s.Bikeraisesound = Audio("Bikeraisesound", go).gameObject;
		s.Bikeidlesound = Audio("Bikeidlesound", go).gameObject;
		s.Watersplashsound = Audio("Watersplashsound", go).gameObject;
		s.Watersound = Audio("Watersound", go).gameObject;
		s.Btnsound = Audio("Btnsound", go).gameObject;
	}

	static void LanguageSetup()
	{
		languageSetup lang = Add<languageSetup>("LanguageSetup");
		// Ten fonts are created, the same count as the ten language buttons in the settings page.
		lang.LanguageFonts = new Font[10];
		for (int i = 0; i < 10; i++) lang.LanguageFonts[i] = new Font { name = "LanguageFont" + i };
		lang.buttonsFont = new Font { name = "ButtonsFont" };
	}

	static StorePage_BM Store(GameObject canvas)
	{
		StorePage_BM store = Add<StorePage_BM>("StorePage", canvas, false);
		GameObject go = store.gameObject;
		store.Slider = Obj("StoreSlider", go);
		// The store gets one buy button per entry of InAppPurchaseManager.allSkus, read when the
		// scene is built, so the button count follows that static array's length.
		store.itemsTxt = new Text[InAppPurchaseManager.allSkus.Length];
		for (int i = 0; i < store.itemsTxt.Length; i++)
		{
			// The index is copied into n so each buy button passes its own item index rather than
			// the loop's final value.
			int n = i;
			store.itemsTxt[i] = Text("Price_" + i, Button("BuyItem_" + i, store.Slider, () => store.BuyItem(n)).gameObject, "Buy");
		}
		store.pagePoses = new Transform[4];
		// The page points step -1215 along x: page 0 at 0, page 1 at -1215, page 2 at -2430 and
		// page 3 at -3645.
		for (int i = 0; i < 4; i++) store.pagePoses[i] = Mark("StorePagePos_" + i, store.Slider, new Vector3(-1215 * i, 0, 0)).transform;
		// prvNxtBtns index 0 is the previous-page button and index 1 the next-page button.
		store.prvNxtBtns = new[] { Button("StorePrev", go, store.MoveStorePageB).transform, Button("StoreNext", go, store.MoveStorePageF).transform };
		store.UnLockAllLevelsAndBikesPage = Obj("UnlockAllPop", go);
		store.UnlockAllBikesText = Text("UnlockAllText", store.UnLockAllLevelsAndBikesPage);
		Button("BuyUnlockAll", store.UnLockAllLevelsAndBikesPage, store.PurchaseAllLeveslAndBike);
		Button("UnlockAllClose", store.UnLockAllLevelsAndBikesPage, store.HideUnlockAllLevels);
		Button("UnlockAllOffer", go, store.ShowUnlockAllLevels);
		// The store's close button goes through the page stack, like the other pages' back
		// buttons.
		Button("StoreClose", go, BackNavController.BackNavigationCheck);
		store.objectsType1 = new[] { store.Slider };
		return store;
	}

	static Settings_BikeMaster Settings(GameObject canvas, Menu_BikeMaster menu)
	{
		Settings_BikeMaster settings = Add<Settings_BikeMaster>("SettingsPage", canvas, false);
		GameObject go = settings.gameObject;
		settings.menuScriptRef = menu;
		// The mute component is added after the button exists, so its OnClick is attached
		// separately once the component is there.
		MuteSounds sounds = Button("Sound", go, null).gameObject.AddComponent<MuteSounds>();
		sounds.GetComponent<Button>().onClick.AddListener(sounds.OnClick);
		sounds.muteTex = Skin("SoundOff");
		sounds.unMuteTex = Skin("SoundOn");
		MuteMusic music = Button("Music", go, null).gameObject.AddComponent<MuteMusic>();
		music.GetComponent<Button>().onClick.AddListener(music.OnClick);
		music.muteTex = Skin("MusicOff");
		music.unMuteTex = Skin("MusicOn");
		Button("SettingsBack", go, BackNavController.BackNavigationCheck);
		// objectsType3 holds the sound toggle at index 0 and the music toggle at index 1.
		settings.objectsType3 = new[] { sounds.gameObject, music.gameObject };

		languagePanel panel = Add<languagePanel>("LanguagePanel", go);
		panel.mainLanguage = Button("MainLanguage", panel.gameObject, panel.langSelectionScreen).gameObject;
		Text("MainLanguageText", panel.mainLanguage);
		Obj("Arrow", panel.mainLanguage);
		panel.langParentObj = Obj("LanguageList", panel.gameObject).transform;
		panel.languageObj = panel.langParentObj.gameObject;
		for (int i = 0; i < 10; i++)
		{
			// item is declared inside the loop body, so each lambda captures its own button.
			GameObject item = Button("Language_" + i, panel.langParentObj.gameObject, null).gameObject;
			item.GetComponent<Button>().onClick.AddListener(() => panel.selectLang(item));
			Text("LanguageText", item);
			Obj("Selected", item, false);
			item.SetActive(false);
			// languageList must already be non-null at this point. The empty-array pass runs only
			// at the end of Build and only fills arrays, not lists.
			panel.languageList.Add(item);
		}
		return settings;
	}

	static DailyBonus_BM DailyBonusBM(GameObject canvas, Menu_BikeMaster menu)
	{
		DailyBonus_BM bonus = Add<DailyBonus_BM>("DailyBonusPop", canvas, false);
		GameObject go = bonus.gameObject;
		bonus.menuScriptRef = menu;
		bonus._scrollBar = Add<Scrollbar>("DailyBonusScroll", go);
		bonus.rewardTxt = Text("RewardText", go);
		// The bonus popup has eight day objects, BonusDay_1 to BonusDay_8.
		bonus.objects = new dailyBonusObj_BM[8];
		for (int i = 0; i < 8; i++)
		{
			dailyBonusObj_BM day = Add<dailyBonusObj_BM>("BonusDay_" + (i + 1), go);
			// Each day's main Image is on the day object itself, and its tick child starts hidden.
			day.thisImg = day.gameObject.AddComponent<Image>();
			day.tick = Image("Tick", day.gameObject);
			day.tick.gameObject.SetActive(false);
			bonus.objects[i] = day;
		}
		Button("ClaimBonus", go, bonus.ClaimBonus);
		Button("DailyBonusClose", go, bonus.OpenMenu);
		return bonus;
	}

	static GameObject DailyBonusPage(GameObject canvas)
	{
		// The gift page is built active, with 30 gift images each carrying a DayText label.
		DailyBonus bonus = Add<DailyBonus>("DailyBonusPage", canvas);
		GameObject go = bonus.gameObject;
		bonus.Lock = Skin("GiftLocked");
		bonus.Unlcok = Skin("GiftOpen");
		bonus.GiftBox = new GameObject[30];
		for (int i = 0; i < 30; i++)
		{
			bonus.GiftBox[i] = Image("GiftBox_" + (i + 1), go).gameObject;
			Text("DayText", bonus.GiftBox[i]);
		}
		bonus.RewardMoneyText = Text("RewardMoney", go);
		bonus.BonusDiplayAmount = Obj("BonusAmount", go);
		bonus.ClaimButton = Button("ClaimTheBonus", go, bonus.ClaimTheBonus).gameObject;
		return go;
	}

	// The garage: the uGUI page with its controller and the 3D stage with the bike preview.
	static UpgradePage_BikeMaster Garage(GameObject canvas, GameObject stage, Menu_BikeMaster menu, LevelSelection_BikeMaster levels,
		StorePage_BM store, RateUs_BM rate, Share_BM share, DiscountPop_BM discount, GameObject set1)
	{
		// The garage page is created active, unlike most popups.
		UpgradePage_BikeMaster page = Add<UpgradePage_BikeMaster>("UpgradePage", canvas);
		GameObject go = page.gameObject;
		page.lvlSelctionScript = levels;
		page.menuScriptRef = menu;
		page.rateScriptRef = rate;
		page.shareRef = share;
		page.discountRef = discount;
		page.set1 = set1;
		page.set2 = Obj("Set2", go);
		page.upgradeCamPos = Mark("UpgradeCamPos", stage, new Vector3(0, 2, -8)).transform;
		// The jersey camera point is stored in the field named trouserCamPos.
		page.trouserCamPos = Mark("JerseyCamPos", stage, new Vector3(0, 2, -4)).transform;
		page.helmetPos = Mark("HelmetCamPos", stage, new Vector3(0, 3, -3)).transform;
		page.pantCamPos = Mark("PantsCamPos", stage, new Vector3(0, 1, -4)).transform;
		page.bikeUpgradeEffect = Obj("BikeUpgradeEffect", stage, false);
		page.UnlockAllBikesObj = Button("UnlockAllBikes", go, page.UnlockAllBikes).gameObject;
		Button("GarageBack", go, BackNavController.BackNavigationCheck);

		// The bike preview on the stage; Prev_Bike / Ride / Next_Bike are tapped there, left to right.
		BikeUpgrade_Menu preview = Add<BikeUpgrade_Menu>("BikePreview", stage);
		page.bikeObjectRef = preview.gameObject;
		// Ten bikes are made, each with animated and ragdoll renderers for the helmet, jacket and
		// pants.
		preview.bikes = new GameObject[Items];
		for (int i = 0; i < Items; i++)
		{
			GameObject bike = Obj("Bike_" + (i + 1), preview.gameObject);
			RBike_Upgrade rider = bike.AddComponent<RBike_Upgrade>();
			rider.anim_helmet = Add<SkinnedMeshRenderer>("anim_helmet", bike);
			rider.ragdoll_helmet = Add<SkinnedMeshRenderer>("ragdoll_helmet", bike);
			rider.anim_jacket = Add<SkinnedMeshRenderer>("anim_jacket", bike);
			rider.ragdoll_jacket = Add<SkinnedMeshRenderer>("ragdoll_jacket", bike);
			rider.anim_pant = Add<SkinnedMeshRenderer>("anim_pant", bike);
			rider.ragdoll_pant = Add<SkinnedMeshRenderer>("ragdoll_pant", bike);
			preview.bikes[i] = bike;
		}
		// The helmet, jersey and pants textures hold ten entries each, matching the ten bikes and
		// item buttons.
		preview.helmets = Textures("Helmet");
		preview.jackets = Textures("Jersey");
		preview.pants = Textures("Pants");
		string[] taps = { "Prev_Bike", "Ride", "Next_Bike" };
		for (int i = 0; i < taps.Length; i++)
			Mark(taps[i], stage, new Vector3((i - 1) * 4, 0, 0)).AddComponent<BoxCollider>().gameObject.AddComponent<OnMouseDowns>();
		GameObject upgWater = Obj("UPG_WaterEffect", stage);
		upgWater.AddComponent<ParticleEmitter>();

		UpgradeController_BM ctrl = Add<UpgradeController_BM>("UpgradeController", go);
		page.upgradeCtrScriptRef = ctrl;
		ctrl.bikeUpgradeRef = preview;
		ctrl.upgradePageRef = page;
		ctrl.storePageRef = store;
		ctrl.UPG_WaterEffect = upgWater;
		string[] categories = { "Bike", "Jersey", "Helmet", "Pants", "Pack" };
		ctrl.buttons = new Button[Categories];
		for (int i = 0; i < Categories; i++)
		{
			string c = categories[i];
			// c is declared per iteration, so each category button passes its own name, such as
			// "Jersey".
			ctrl.buttons[i] = Button("Category_" + c, go, () => ctrl.SelectCategory(c));
		}
		ctrl.typeButtons = new Button[Items];
		for (int i = 0; i < Items; i++)
		{
			int n = i + 1;
			// Item numbers passed to chooseItem are 1-based, 1 to 10.
			ctrl.typeButtons[i] = Button("Item_" + n, go, () => ctrl.chooseItem(n));
		}
		ctrl.buttonSkins = new UpgradeController_BM.TypeSkins[Categories];
		ctrl.priceDetailsList = new UpgradeController_BM.PricesDetals[Categories];
		for (int i = 0; i < Categories; i++)
		{
			// Each category gets ten skins named after it, for example Bike1 to Bike10, plus a
			// default price-details instance.
			ctrl.buttonSkins[i] = new UpgradeController_BM.TypeSkins { skins = Skins(categories[i], Items) };
			ctrl.priceDetailsList[i] = new UpgradeController_BM.PricesDetals();
		}
		ctrl.playButton = Button("UpgradePlay", go, ctrl.UpgradePlaybtn);
		// plyButtonsSkins index 0 is the play look and index 1 the buy look.
		ctrl.plyButtonsSkins = new[] { Skin("PlayButton"), Skin("BuyButton") };
		ctrl.Upg_play = Obj("Upg_play", go);
		ctrl.Buy_text = Text("BuyText", go);
		ctrl.itemPriceTxt = Text("ItemPrice", go);
		ctrl.itemPriceTxt2 = Text("ItemPrice2", go);
		ctrl.coinImg = Image("PriceCoin", go).gameObject;
		ctrl.bikeDetails = Obj("BikeDetails", go);
		ctrl._NameTxt = Text("BikeName", ctrl.bikeDetails);
		ctrl.Specifications = Obj("Specifications", ctrl.bikeDetails);
		// The three spec images are speed, grip and control, drawn from the five Spec1 to Spec5
		// skins.
		ctrl.specsArray = new[] { Image("SpecSpeed", ctrl.Specifications), Image("SpecGrip", ctrl.Specifications), Image("SpecControl", ctrl.Specifications) };
		ctrl.specsSkins = Skins("Spec", 5);
		ctrl.BuyAlert = Obj("BuyAlert", go, false);
		Button("BuyYes", ctrl.BuyAlert, ctrl.BuyItemYes);
		Button("BuyNo", ctrl.BuyAlert, ctrl.BuyItemNo);
		ctrl.scroll = Add<Scrollbar>("ItemsScroll", go);
		ctrl.nxtBtn = Button("NextItem", go, ctrl.NextItem).gameObject;
		ctrl.PrevBtn = Button("PrevItem", go, ctrl.PrevItem).gameObject;
		return page;
	}

	static Texture[] Textures(string name)
	{
		Texture[] t = new Texture[Items];
		// The names are 1-based: Textures("Helmet") gives Helmet1 to Helmet10.
		for (int i = 0; i < Items; i++) t[i] = new Texture2D(64, 64) { name = name + (i + 1) };
		return t;
	}

	// The level-selection page of worlds 1 and 2: the tiles strip, dragged sideways (level 1 is the strip's
	// own tile, its children 1..14 the others), the still point where a tile is focused, and the play
	// button that follows the focused level's lock.
	static LevelButtonsCreator_BM Tiles(GameObject stage, LevelSelection_BikeMaster levels, UpgradePage_BikeMaster upgrade, Menu_BikeMaster menu)
	{
		GameObject page = levels.gameObject;
		GameObject strip = Obj("LevelTiles", stage, false);
		LevelButtonsCreator_BM creator = strip.AddComponent<LevelButtonsCreator_BM>();
		// The strip gets its own SliderControllerNew that moves the strip itself. No left or right
		// limits are set on it here.
		creator.sliderScriptRef = strip.AddComponent<SliderControllerNew>();
		creator.sliderScriptRef.Slider = strip;
		creator.sliderScriptRef.isReady = true;
		creator.themsSkins = Skins("Theme", 10);
		// World 1 has ten theme skins and world 2 has seven.
		creator.themsSkins_W2 = Skins("ThemeW2", 7);
		GameObject focus = Obj("TileFocus", stage);
		// Only Tile_1 is a direct child of the strip. Tiles 2 to 15 are parented to Tile_1, so
		// they move and scale with it.
		creator.tile = Tile(Obj("Tile_1", strip), 1, focus, creator);
		for (int i = 2; i <= TileCount; i++) Tile(Obj("Tile_" + i, creator.tile), i, focus, creator);

		levels.menuScriptRef = menu;
		levels.upgradeScriptRef = upgrade;
		levels.levelButtonsCreatorRef = creator;
		levels.objs = new[] { page, strip };
		levels.title = Image("WorldTitle", page);
		// There are five title sprites, one per world, although this page has buttons only for
		// worlds 1 and 2.
		levels.titleImgs = Skins("WorldTitle", Worlds);
		Button play = Button("LevelPlay", page, levels.OpenUpgrade);
		// The play button carries CheckForActiveLvl_BM, which is given the button and the tile
		// creator.
		CheckForActiveLvl_BM check = play.gameObject.AddComponent<CheckForActiveLvl_BM>();
		check.btn = play;
		check.lvlBtnCreatorRef = creator;
		Button("LevelSelectionBack", page, levels.OpenMenu);
		return creator;
	}

	static GameObject Tile(GameObject go, int level, GameObject focus, LevelButtonsCreator_BM creator)
	{
		LevelSObject tile = go.AddComponent<LevelSObject>();
		// Tiles rest at 8.1 times their size (LevelSObject): the others, children of level 1's tile, stand
		// 5 units apart in its units.
		go.transform.localPosition = new Vector3(level == 1 ? 0 : (level - 1) * 5 / 8.1f, 0, 0);
		// Only the first tile is scaled. The others inherit that scale as its children.
		if (level == 1) go.transform.localScale = Vector3.one * 8.1f;
		tile.objToCheck = focus.transform;
		tile.lvlNumber = Obj("Number", go).AddComponent<TextMesh>();
		tile.lvlNumber.text = level.ToString();
		tile.skin = go.AddComponent<SpriteRenderer>();
		tile.sliderControlerRef = creator.sliderScriptRef;
		tile.levelsBtnCreatorRef = creator;
		return go;
	}

	// The user-levels hub (its page, the created, downloaded and online lists and the create-level form).
	static UserLevels_BM UserLevels(GameObject canvas, Menu_BikeMaster menu, SelectWorld_BM selectWorld,
		out CreatedLevels_BM created, out CreateNewLevel_BM createNew, out DownloadLevels_BM downloaded)
	{
		// The hub object is active, while its menu page UserLevelsPage starts hidden.
		UserLevels_BM hub = Add<UserLevels_BM>("UserLevelsHub", canvas);
		GameObject go = hub.gameObject;
		hub.menuScriptRef = menu;
		hub.woldselectionRef = selectWorld;
		hub.userLevelsPop = Obj("UserLevelsPage", go, false);
		Button("UL_Created", hub.userLevelsPop, hub.OpenCreatedLvlPop);
		Button("UL_Downloaded", hub.userLevelsPop, hub.OpenDownloadedLevels);
		Button("UL_Back", hub.userLevelsPop, hub.OpenMenu);

		created = Add<CreatedLevels_BM>("CreatedLevelsPage", go, false);
		created.userLevelsScript = hub;
		hub.createPop1 = created.gameObject;
		// The same scrollbar is stored as hub.scroll and as the created list's _scroller.
		hub.scroll = Add<Scrollbar>("CreatedScroll", created.gameObject);
		SlidercreatelvlControlHorizontal createdList = Add<SlidercreatelvlControlHorizontal>("CreatedList", created.gameObject);
		createdList.sliderpager = Obj("CreatedPager", createdList.gameObject);
		createdList._scroller = hub.scroll;
		createdList.aa = Skins("LevelSky", 6);
		// The created list is given a template item from CreatedItem, kept as refObj.
		createdList.refObj = CreatedItem();
		hub.userCreatedLvlsScriptRef = createdList;
		Button("CreateNew", created.gameObject, created.OpenCreateNewPop);
		Button("CreatedBack", created.gameObject, created.Back);

		createNew = Add<CreateNewLevel_BM>("CreateLevelPage", go, false);
		CreateNewLevel_BM form = createNew;
		// The create-level form is reachable from both the created page and the hub, through
		// cretePop2 and createPop2.
		created.cretePop2 = form.gameObject;
		hub.createPop2 = form.gameObject;
		form.userLvlsScriptRef = hub;
		form.createdLvlsScripRef = created;
		form.inputVal = Add<InputField>("LevelName", form.gameObject);
		// Every edit of the name field re-checks the create button, which starts non-interactable.
		form.inputVal.onValueChanged.AddListener(text => form.checkToactivateCreateBtn());
		// The three distance buttons pass 250, 500 and 1000.
		form.distanceBtns = new[] { Button("Distance_250", form.gameObject, () => form.SelectedDistance(250)), Button("Distance_500", form.gameObject, () => form.SelectedDistance(500)), Button("Distance_1000", form.gameObject, () => form.SelectedDistance(1000)) };
		form.createLvlBtn = Button("CreateLevel", form.gameObject, form.OpenEditor);
		form.createLvlBtn.interactable = false;
		form.Seethetutobj = Obj("SeeTutorial", form.gameObject, false);
		Button("WatchTutorial", form.Seethetutobj, form.Gototut);
		Button("SkipTutorial", form.Seethetutobj, form.Closeseethetut);
		Button("CreateLevelBack", form.gameObject, form.Back);

		downloaded = Add<DownloadLevels_BM>("DownloadedLevelsPage", go, false);
		downloaded.userLevelsScript = hub;
		hub.downloadPop = downloaded.gameObject;
		hub.scroll2 = Add<Scrollbar>("DownloadedScroll", downloaded.gameObject);
		SliderControlHorizontal downloadedList = Add<SliderControlHorizontal>("DownloadedList", downloaded.gameObject);
		downloadedList.sliderpage = Obj("DownloadedPager", downloadedList.gameObject);
		downloadedList._scroller = hub.scroll2;
		// The downloaded list reuses the created list's sky-sprite array instance rather than a
		// copy.
		downloadedList.aa = createdList.aa;
		downloadedList.refObj = DownloadedItem();
		Button("DownloadedBack", downloaded.gameObject, downloaded.Back);

		// The downloaded page also lists the level server's levels (toplevels.php, fetched when the page first
		// opens) with top and new tabs; an item's play button fetches and plays its level.
		Add<MironoJsonListParser>("OnlineLevelsParser", downloaded.gameObject);
		SliderControlVertical online = Add<SliderControlVertical>("OnlineLevels", downloaded.gameObject);
		// The online list is set to two rows.
		online.rows = 2;
		online.headTxt = Text("OnlineHead", online.gameObject, "Top user created levels");
		online.sortListObject = Obj("OnlineTabs", online.gameObject);
		// The tab index passed to ShowLevelsList is 0 for top levels and 1 for new ones.
		Button("OnlineTop", online.sortListObject, () => online.ShowLevelsList(0));
		Button("OnlineNew", online.sortListObject, () => online.ShowLevelsList(1));
		online.sliderpage = Obj("OnlinePager", online.gameObject);
		online.loadingAnim = Obj("OnlineLoading", online.gameObject);
		online.dataErrorText = Text("OnlineError", online.gameObject);
		online._scroller = Add<Scrollbar>("OnlineScroll", online.gameObject);
		online.refObj = OnlineItem();
		return hub;
	}

	static GameObject OnlineItem()
	{
		GameObject go = Prefab("UI/OnlineLevelItem");
		// The online item's only button plays its level through LoadThisLevel. The played tick
		// starts hidden.
		UserLevel_BM item = go.AddComponent<UserLevel_BM>();
		item.Name = Text("PlayerName", go);
		item.Code = Text("LevelCode", go);
		item.totalPlays = Text("Plays", go);
		item.tick = Obj("PlayedTick", go, false);
		Button("PlayOnline", go, item.LoadThisLevel);
		return go;
	}

	static GameObject CreatedItem()
	{
		GameObject go = Prefab("UI/CreatedLevelItem");
		// A created item has play, edit and share buttons, a published marker and its code and
		// play-count texts.
		prevCreated item = go.AddComponent<prevCreated>();
		item.createlvlGui = go.AddComponent<Image>();
		item.playBtn = Button("PlayCreated", go, item.PlayLevel).gameObject;
		item.editlvl = Button("EditCreated", go, item.EditLevel).gameObject;
		item.sharebtn = Button("ShareCreated", go, item.Share).gameObject;
		item.published = Obj("Published", go);
		item.createdlvlcode = Text("LevelCode", go);
		item.totalPlays = Text("Plays", go);
		return go;
	}

	static GameObject DownloadedItem()
	{
		GameObject go = Prefab("UI/DownloadedLevelItem");
		// A downloaded item has play and share buttons and shows only its level code.
		prevDonloaded item = go.AddComponent<prevDonloaded>();
		item.myLvlGui = go.AddComponent<Image>();
		item.playBtn = Button("PlayDownloaded", go, item.PlayDLoadedLevel).gameObject;
		Button("ShareDownloaded", go, item.Share);
		item.downloadlvlcodetext = Text("LevelCode", go);
		return go;
	}

	static void ExitPage(GameObject canvas)
	{
		// The exit page carries both ExitPageImage and IngameExit_BM on one object. The yes and no
		// of the exit popup go through IngameExit_BM, while the other popups' no buttons call
		// ExitPageImage.ExitNo directly.
		ExitPageImage exit = Add<ExitPageImage>("ExitPageImage", canvas);
		exit.exitPop = Obj("ExitPop", exit.gameObject, false);
		IngameExit_BM exitBM = exit.gameObject.AddComponent<IngameExit_BM>();
		exitBM.exitPgeScriptRef = exit;
		Button("ExitYes", exit.exitPop, exitBM.ExitYes);
		Button("ExitNo", exit.exitPop, exitBM.ExitNo);
		exit.moregamesPop = Obj("MoreGamesPop", exit.gameObject, false);
		// The more-games yes button calls the static gameConfigs.moreGames, so it relies on the
		// kept SDK object rather than on this page.
		Button("MoreGamesYes", exit.moregamesPop, gameConfigs.moreGames);
		Button("MoreGamesNo", exit.moregamesPop, exit.ExitNo);
		exit.editorExitPop = Obj("EditorExitPop", exit.gameObject, false);
		Button("EditorExitNo", exit.editorExitPop, exit.ExitNo);
	}
}
