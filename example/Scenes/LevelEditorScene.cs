// The "LevelEditor" scene: the track editor (MainView camera, piece panel, RT controller, tutorial
// guide, level-complete / publish / pause pages) and its test ride with the bike prefab.
// LEVEL_USERSScene shares its track, bike and page helpers.
using UnityEngine;
using UnityEngine.UI;

public static class LevelEditorScene
{
	/// <summary>
	/// Pages must run before the pause and back buttons, which read its controller's fields.
	/// OldLevelComplete needs the view's NewlevelCompletesetup to be set first.
	/// </summary>
	public static void Build()
	{
		Menu_and_Sdk();
		GameObject bike = BikePrefab();
		Pieces();

		// The tutorial guide wakes before the editor's view, which asks it for the tutorial's short track.
		GameObject canvas = SceneKit.Obj("Canvas");
		Tutorialhelp help = SceneKit.Add<Tutorialhelp>("Tutorialhelp", canvas);

		GameObject camGo = SceneKit.Obj("Camera");
		camGo.tag = "MainCamera";
		camGo.transform.position = new Vector3(22, 10, -20);
		// One camera object carries the camera, an AudioSource with a blank clip, follow, view, RT
		// controller and pinch zoom; PinchZoom and MainView both get this same Camera.
		Camera cam = camGo.AddComponent<Camera>();
		AudioSource audio = camGo.AddComponent<AudioSource>();
		audio.clip = new AudioClip();
		camGo.AddComponent<MainCamera>();
		camGo.AddComponent<SmoothFollowCs>();
		MainView view = camGo.AddComponent<MainView>();
		RTCameraController rtCam = camGo.AddComponent<RTCameraController>();
		rtCam.XLimit = -10;
		camGo.AddComponent<PinchZoom>()._camera = cam;
		view.camref = cam;
		// originalBikeRef is the root that BikePrefab returns, the object that holds the bike, not
		// the bike itself.
		view.isloaded = true;
		view.originalBikeRef = bike;
		view.playareaSound = new[] { new AudioClip(), new AudioClip() };
		view.deleteStyl = new GUIStyle();

		Track(SceneKit.Obj("Track"));
		// The start point sits at (0, -3, 0). The finishing point at (250, -4, 0) matches
		// Endpoint1, the shortest level's end that Track places.
		SceneKit.Obj("Startpoint").transform.position = new Vector3(0, -3, 0);
		SceneKit.Obj("Finishingpoint").transform.position = new Vector3(250, -4, 0);
		SceneKit.Obj("Window");
		GameObject completeCam = SceneKit.Obj("Completecamera");
		completeCam.AddComponent<Camera>();
		// The complete camera is a second camera with Loopmove on it.
		completeCam.AddComponent<Loopmove>();
		GameObject controls = SceneKit.Obj("Playarecontrols");
		// The up and down controls share x 0.05 and sit at y 0.6 and 0.4.
		SceneKit.GuiTexture("Playareaup", controls, 0.05f, 0.6f, 64, 64);
		SceneKit.GuiTexture("Playareadown", controls, 0.05f, 0.4f, 64, 64);
		SceneKit.GuiTexture("spublish", null, 0.9f, 0.9f, 100, 50);
		view.NewlevelCompletesetup = SceneKit.Obj("NewlevelCompletesetup", null, false);
		// The background is a child of the level-complete holder, which also receives the older
		// result screen at the end of Build.
		SceneKit.GuiTexture("NewlevelCompleteBg", view.NewlevelCompletesetup, 0.5f, 0.5f, 600, 400);

		GameObject rtc = SceneKit.Obj("RTControllers");
		rtc.AddComponent<RTController>().cameraUsing = cam;
		// Both planes are translucent 3D boxes nearer the camera than the pieces. The translating
		// one sits 0.5 forward at 2×2; the rotating one sits 4 to the right and 1 forward at
		// 1.5×1.5.
		Plane("TranslatingPlane", rtc, Vector3.forward * -0.5f, new Vector3(2, 2, 0.1f));
		Plane("RotatingPlane", rtc, new Vector3(4, 0, -1), new Vector3(1.5f, 1.5f, 0.1f));

		GameObject sound = SceneKit.Obj("Soundmanager");
		sound.AddComponent<AudioSource>();
		// Leveleditorsound gets five blank clips, with the AudioSource on the same Soundmanager
		// object.
		sound.AddComponent<Leveleditorsound>().Sounds = new[] { new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip() };

		Inventory inventory = SceneKit.Add<Inventory>("Inventory", canvas);
		InventoryList list = SceneKit.Add<InventoryList>("InventoryList", canvas);
		InventoryObjTypeList subList = SceneKit.Add<InventoryObjTypeList>("InventoryObjTypeList", canvas);
		// The list reaches the inventory through inventoryScript; all three scripts sit on the
		// canvas.
		list.inventoryScript = inventory;
		list.ListObject = SceneKit.Obj("InventoryPanel", canvas);
		// The panel starts at local y 540 on the canvas.
		list.ListObject.transform.localPosition = new Vector3(0, 540, 0);
		GameObject scroll = SceneKit.Obj("InventoryScroll", list.ListObject);
		scroll.AddComponent<ScrollRect>();
		GameObject content = SceneKit.Obj("InventoryContent", scroll);
		// The scroll area, content and scrollbar nest under the panel, and content is the parent
		// of the item template below.
		list._scrollBar = SceneKit.Obj("InventoryScrollbar", list.ListObject).AddComponent<Scrollbar>();
		list.ObjectHintText = SceneKit.Text("ObjectHintText", canvas, "Tap on the play area to place it").gameObject;
		// Two buttons call ShowInventoryList: one on the canvas and one inside the panel itself.
		list.ListButton = SceneKit.Button("InventoryBtn", canvas, list.ShowInventoryList).gameObject;
		list.ListButton2 = SceneKit.Button("InventoryBtn2", list.ListObject, list.ShowInventoryList).gameObject;

		subList.ListObject = SceneKit.Obj("SubObjList", canvas);
		// There is one entry per object name, each with two empty sprite slots.
		subList.ObjImagesArr = new InventoryObjTypeList.INVObjTypes[InventoryList.objectNames.Length];
		for (int i = 0; i < subList.ObjImagesArr.Length; i++)
			subList.ObjImagesArr[i] = new InventoryObjTypeList.INVObjTypes { ObjImages = new Sprite[2] };
		// SubObj is the sub-type item template. Its click runs the InventoryObject's selectObject,
		// and its Image becomes gob and the first entry of items.
		Button subItem = SceneKit.Button("SubObj", subList.ListObject, null);
		InventoryObject subObj = subItem.gameObject.AddComponent<InventoryObject>();
		subObj.inventoryRef = inventory;
		subObj.inventoryListRef = list;
		subItem.onClick.AddListener(subObj.selectObject);
		subList.gob = subItem.GetComponent<Image>();
		subList.items = new System.Collections.Generic.List<Image> { subList.gob };

		// InventoryObj is the top-level item template in the scroll content; its click opens the
		// sub-type list through InventoryObjectBase.
		Button item = SceneKit.Button("InventoryObj", content, null);
		InventoryObjectBase itemBase = item.gameObject.AddComponent<InventoryObjectBase>();
		itemBase.InvSubObjList = subList.ListObject;
		itemBase.InvObjTypeListRef = subList;
		item.onClick.AddListener(itemBase.OpenSubTypes);
		list.gob = item.GetComponent<Image>();
		list.items = new System.Collections.Generic.List<Image> { list.gob };
		// Thirty slots are made, but only the first objectNames.Length are filled, each with a
		// 64×64 sprite named after its piece. objectNames must hold at most 30 names, or the loop
		// runs past the array.
		inventory.ObjImages = new Sprite[30];
		for (int i = 0; i < InventoryList.objectNames.Length; i++)
			inventory.ObjImages[i] = Sprite.Create(new Texture2D(64, 64) { name = InventoryList.objectNames[i] }, new Rect(0, 0, 64, 64), Vector2.zero);

		view.testSceneBtn = SceneKit.Button("TestLevel", canvas, view.gotoTestScene).gameObject;
		view.editSceneBtn = SceneKit.Button("EditLevel", canvas, view.gotoEditScene).gameObject;
		// SendMessage calls the named method on every component of the camera object, MainView's
		// included; Unity logs an error when no component has it.
		view.startPointBtn = SceneKit.Button("StartPointBtn", canvas, () => view.SendMessage("gotoStartPoint")).gameObject;
		view.endPointBtn = SceneKit.Button("EndPointBtn", canvas, () => view.SendMessage("gotoEndPoint")).gameObject;
		// The edit and start-point buttons start hidden, while the test and end-point buttons stay
		// visible.
		view.editSceneBtn.SetActive(false);
		view.startPointBtn.SetActive(false);
		view.deleteBtn = SceneKit.Obj("DeleteBtn", canvas);
		Button zoomIn = SceneKit.Button("ZoomInBtn", canvas, view.ZoomInStarts);
		// Each zoom click runs its three listeners in the order added: start, step, end.
		// ZoomInBtn, for example, calls ZoomInStarts, then ZoomIn, then ZoomInEnds.
		zoomIn.onClick.AddListener(view.ZoomIn);
		zoomIn.onClick.AddListener(view.ZoomInEnds);
		Button zoomOut = SceneKit.Button("ZoomOutBtn", canvas, view.ZoomOutStarts);
		zoomOut.onClick.AddListener(view.ZoomOut);
		zoomOut.onClick.AddListener(view.ZoomOutEnds);
		SceneKit.Button("FitBtn", canvas, () => view.SendMessage("FitToScreen"));

		SnapSwitch snap = SceneKit.Add<SnapSwitch>("SnapSwitch", canvas);
		snap.btn = SceneKit.Button("SnapBtn", canvas, snap.SnapOnOrOff);
		snap.snapBtn = snap.btn.gameObject;
		snap.snapBtnSkin = new Sprite[2];
		for (int i = 0; i < 2; i++)
			snap.snapBtnSkin[i] = Sprite.Create(new Texture2D(64, 64) { name = i == 0 ? "SnapOff" : "SnapOn" }, new Rect(0, 0, 64, 64), Vector2.zero);
		GameObject themes = SceneKit.Obj("ThemesList", canvas, false);
		themes.AddComponent<ThemesList>();
		// Each click flips the themes list between active and inactive.
		Button themesBtn = SceneKit.Button("ThemesBtn", canvas, () => themes.SetActive(!themes.activeSelf));

		// false selects the editor variant: the retry button calls RetryLevelEditor, and NextBtn
		// is a PublishBtn that calls Publish.
		LevelEditorController controller = Pages(canvas, false);
		SceneKit.Button("PauseBtn", canvas, controller.pauseScriptRef.Open);
		SceneKit.Button("EditorBackBtn", canvas, controller.CheckBack);

		help._Inventlist = list;
		help._mainview = view;
		help.Objlistpar = content;
		help.Inventorylist = scroll;
		help.Inventorybtn = list.ListButton;
		// Themebtn and Themesbtn point at the same themes button.
		help.Themebtn = help.Themesbtn = themesBtn.gameObject;
		help.Themeslistpar = themes;
		help.Snapbtn = snap.snapBtn;
		help.Endpointbtn = view.endPointBtn;
		help.Startpointbtn = view.startPointBtn;
		help.Testlevelbtn = view.testSceneBtn;
		help.Scorebar = SceneKit.Obj("Scorebar", canvas);
		help.HelpHolder = SceneKit.Obj("HelpHolder", canvas);
		help.Help_images = SceneKit.Image("HelpImage", help.HelpHolder).gameObject;
		// Seven 400×200 tutorial sprites, Help1 to Help7, go onto the TutSprite on the help image.
		Sprite[] tut = new Sprite[7];
		for (int i = 0; i < tut.Length; i++)
			tut[i] = Sprite.Create(new Texture2D(400, 200) { name = "Help" + (i + 1) }, new Rect(0, 0, 400, 200), Vector2.zero);
		help.Help_images.AddComponent<TutSprite>().tutImages = tut;
		help.Arrow = SceneKit.Image("HelpArrow", help.HelpHolder).gameObject;
		help.okBtn = SceneKit.Button("HelpOkBtn", help.HelpHolder, help.gotoEditor).gameObject;
		// The OK button starts hidden.
		help.okBtn.SetActive(false);

		// Online: the publish page's Facebook share / invite use this scene's AdsManager; its unset arrays are empty.
		SceneKit.Add<AdsManager>("AdsManager");
		publishPop_BM pub = controller.publishScriptRef;
		// All three object arrays share one empty array.
		pub.objectsType1 = pub.objectsType2 = pub.objectsType3 = new GameObject[0];
		// The older result screen hangs under the same holder that MainView keeps as
		// NewlevelCompletesetup.
		OldLevelComplete(view.NewlevelCompletesetup);
	}

	// The older result screen (Levelcomplete on Levelcompleteobj) that BodyTriggerCs.Levelcomplete shows with
	// NewlevelCompletesetup: time bonus, cash, publish with the terms tick, share code; its texts and popups.
	static void OldLevelComplete(GameObject setup)
	{
		// Six textures are registered under their path keys, each named after the part past the
		// slash; "Publish/NewlevelscoreGui", for example, gives "NewlevelscoreGui".
		foreach (string t in new[] { "Leveleditortexture/Select", "Leveleditortexture/Deselect", "Publish/Quit", "Publish/Publish", "Publish/NewlevelscoreGui", "Publish/Editlevel" })
			Host.RegisterResource(t, new Texture2D(64, 64) { name = t.Substring(t.IndexOf('/') + 1) });
		SceneKit.GuiTexture("Levelcompletesetup", setup, 0.5f, 0.5f, 1280, 720, -1f);
		GameObject screen = SceneKit.Obj("Levelcompleteobj", setup);
		// Levelcompleteobj carries its own 1280×720 texture and the Levelcomplete component, and
		// the items below become its children.
		screen.AddComponent<GUITexture>().texture = new Texture2D(1280, 720) { name = "Levelcompleteobj" };
		screen.AddComponent<Levelcomplete>();
		// Entries come in flat triples of name, x and y. Each number needs the f suffix, because
		// unboxing with (float) accepts only a boxed float.
		object[] items =
		{
			"LevelscoreGui", 0.05f, 0.85f, "Footerup", 0.2f, 0.85f, "Coins", 0.35f, 0.85f, "Moregames", 0.5f, 0.85f,
			"Terms", 0.2f, 0.6f, "Selectbutton", 0.35f, 0.6f, "Fb", 0.5f, 0.5f, "Share", 0.65f, 0.5f, "Next", 0.5f, 0.7f,
			"Replay", 0.65f, 0.7f, "Home", 0.8f, 0.7f, "Createnew", 0.9f, -0.5f
		};
		// Stepping by 3 reads one triple per pass, 12 items in all. For example, i = 3 gives
		// Footerup at (0.2, 0.85), and every item is 100×60.
		for (int i = 0; i < items.Length; i += 3)
			SceneKit.GuiTexture((string)items[i], screen, (float)items[i + 1], (float)items[i + 2], 100, 60);
		// The select button's texture is renamed "Select", the short name of the registered
		// "Leveleditortexture/Select".
		screen.transform.Find("Selectbutton").GetComponent<GUITexture>().texture.name = "Select";
		// The success and confirmation items start at y -0.5, below the span the screen items use.
		SceneKit.GuiTexture("publishsuccses", null, 0.5f, -0.5f, 400, 200);
		SceneKit.GuiTexture("ConfirmYes", SceneKit.Obj("Confirmpopup"), 0.5f, -0.5f, 100, 60);
		SceneKit.GuiTexture("ConformationBg", SceneKit.Obj("conformationPage"), 0.5f, -0.5f, 400, 200);
		GameObject texts = SceneKit.Obj("Levelcompletetexts");
		foreach (string t in new[] { "lvlcode", "Scorelevel", "Flipsscore", "Timebonus", "Totallevelscore", "Cash" })
			SceneKit.GuiText(t, texts, t == "lvlcode" ? 0.5f : 1.5f, 0.5f);
	}

	// The SDK prefab and the menu's persistent level parser, present here when the scene is opened on its own.
	public static void Menu_and_Sdk()
	{
		// gameConfigs is added only when its static mee is unset.
		if (!gameConfigs.mee)
			SceneKit.Add<gameConfigs>("gameConfigs");
		// When LevelParser.mee is already set, the whole parser block is skipped, so the parser
		// and its loading and update UI are not built a second time.
		if (LevelParser.mee)
			return;
		LevelParser parser = SceneKit.Add<LevelParser>("LevelParser");
		SceneKit.GuiText("CountDowntimer", parser.gameObject, 0.9f, 0.95f);
		parser.loadingscreen = SceneKit.Obj("LevelLoadingScreen", parser.gameObject);
		// The preloader fills 1280×720 inside the loading screen. The update popup, its button and
		// its close button start at negative y.
		parser.preloaderScreen = SceneKit.GuiTexture("preloaderScreen", parser.loadingscreen, 0.5f, 0.5f, 1280, 720);
		parser.UpdatePopup = SceneKit.GuiTexture("UpdatePopup", parser.gameObject, 0.5f, -0.45f, 600, 300);
		parser.updateBtn = SceneKit.GuiTexture("updateBtn", parser.gameObject, 0.5f, -0.48f, 200, 80);
		parser.CloseBtn = SceneKit.GuiTexture("updateCloseBtn", parser.gameObject, 0.7f, -0.65f, 60, 60);
		parser.spublishStyle = new GUIStyle();
		// The parser gets its own six skies from a fresh Skies call.
		parser.skybox = Skies();
	}

	public static Material[] Skies()
	{
		// Each call builds six new materials, Sky1 to Sky6, with no shader, so every caller gets a
		// separate array.
		Material[] skies = new Material[6];
		for (int i = 0; i < skies.Length; i++)
			skies[i] = new Material((Shader)null) { name = "Sky" + (i + 1) };
		return skies;
	}

	// The pieces a player places: Resources OBJECTS/<name>, tagged "Inventory", centred on their pivot, with
	// CollisionConverter and the 3D box the RT controller picks them by. The 2D collider the bike meets lies under
	// "Model", two levels down as RCollisionTester looks the converter up: tracks, inclines and ramps (the race
	// scene's ramps, their top rising from the left end), blocks, a checkpoint, the mine (BikeTrigger's BombShape,
	// which destroys its Model) and a hanging chain (a swinging body, like the race's log, that the rider's head hits).
	public static void Pieces()
	{
		// Tracks (length, degrees up; the others are flat, 8 long) and blocks (width, height).
		object[] tracks = { "Long2", 12f, 0f, "Long3", 16f, 0f, "Up1", 8f, 15f, "Up2", 8f, 25f, "Up4", 8f, 35f, "Ramp10", 4f, 20f, "Ramp2", 4f, 12f };
		object[] blocks = { "Pipe1", 6f, 1f, "Pipe2", 10f, 1f, "train bogi", 12f, 3f, "Container1", 6f, 2.5f };
		foreach (string name in InventoryList.objectNames)
		{
			// Each piece is the prefab at OBJECTS/<name>, and its collider shape is built under
			// its Model child.
			GameObject piece = SceneKit.Prefab("OBJECTS/" + name);
			piece.tag = "Inventory";
			piece.AddComponent<CollisionConverter>();
			GameObject model = SceneKit.Obj("Model", piece);
			// IndexOf finds a name's slot in a flat array, and the two entries after it hold its
			// numbers. "Up2" sits at index 9, giving length 8 and 25 degrees; -1 means the name is
			// not listed.
			int t = System.Array.IndexOf(tracks, name), k = System.Array.IndexOf(blocks, name);
			// Special names are checked first, then listed blocks. Every other name becomes a
			// track, 8 long and flat when it is not listed in tracks.
			if (name == "SavePoint")
				InGameNewScene.SavePoint("SavePoint", model, 0f);
			else if (name == "Bomb1")
				InGameNewScene.Box("BombShape", model, 0f, 0f, 2f, 0.6f).gameObject.AddComponent<BikeTrigger>();
			else if (name == "Chain1")
				InGameNewScene.Box("Chain", model, 0f, 0f, 0.3f, 4f, false).gameObject.AddComponent<Rigidbody2D>().gravityScale = 0f;
			else if (k >= 0)
				InGameNewScene.Box("Block", model, 0f, 0f, (float)blocks[k + 1], (float)blocks[k + 2], false);
			else
				InGameNewScene.Ramp("Track", model, 0f, t >= 0 ? (float)tracks[t + 1] : 8f, t >= 0 ? (float)tracks[t + 2] : 0f);
			// The first 2D collider under Model, inactive ones included, sets the bounds. Model
			// must have at least one, or index 0 fails.
			Bounds b = model.GetComponentsInChildren<Collider2D>(true)[0].bounds;
			// Moving Model by minus the bounds centre puts the collider's centre on the piece's
			// pivot.
			model.transform.localPosition = -b.center;
			// The 3D box takes the 2D bounds' width and height with depth 1, centred on the pivot,
			// so it matches the shape after the shift.
			piece.AddComponent<BoxCollider>().size = new Vector3(b.size.x, b.size.y, 1f);
		}
	}

	// The play area: markers, the three level lengths (250, 500, 1000), the finish line across the play area's
	// height, the fall-out floor.
	public static void Track(GameObject root)
	{
		SceneKit.Obj("Playerpos", root).transform.position = new Vector3(0, -2, 0);
		// i = 1 and i = 2 give x 250 and 500, while i = 3 uses a multiplier of 4, giving 1000; all
		// three sit at y -4.
		for (int i = 1; i <= 3; i++)
			SceneKit.Obj("Endpoint" + i, root).transform.position = new Vector3(250 * (i == 3 ? 4 : i), -4, 0);
		GameObject end = SceneKit.Obj("LevelComplete_End", root);
		BoxCollider2D line = end.AddComponent<BoxCollider2D>();
		line.isTrigger = true;
		// The finish line is a 2D trigger 1 wide and 40 tall, set to editor mode.
		line.size = new Vector2(1, 40);
		end.AddComponent<LevelFinishTrigger>().isEditor = true;
		// The ground the bike lands on from its start point and rides to the longest level's end.
		GameObject ground = SceneKit.Obj("Ground", root);
		// A centre of 495 with width 1030 spans x -20 to 1010, past the 1000 end. A centre y of
		// -3.5 with height 1 puts the top at -3, one below Playerpos.
		ground.transform.position = new Vector3(495, -3.5f, 0);
		ground.AddComponent<BoxCollider2D>().size = new Vector2(1030, 1);
		GameObject crash = SceneKit.Obj("Crash", root);
		// The fall-out floor is a 3D box 5000 wide at y -36.
		crash.transform.position = new Vector3(0, -36, 0);
		crash.AddComponent<BoxCollider>().size = new Vector3(5000, 1, 10);
		SceneKit.Obj("Controls", root);
		SceneKit.Obj("coinParticlesEffect", root);
		// The rider's body sensor: a thin trigger box, clear of the RT controller's planes in front of the pieces.
		BoxCollider body = SceneKit.Add<BoxCollider>("BodyTrigger", root);
		body.isTrigger = true;
		body.size = new Vector3(0.6f, 1.2f, 0.2f);
		// BodyTriggerCs sits on this box, which is a 3D trigger rather than a 2D one.
		body.gameObject.AddComponent<BodyTriggerCs>();
		GameEffectsControler effects = SceneKit.Add<GameEffectsControler>("GameEffects", root);
		effects.particleSystems = new[] { SceneKit.Prefab("Effects/LevelCompleteBlast") };
		// One level-complete blast and three fireworks come from the Effects prefabs.
		effects.EndParticleEffects = new[] { SceneKit.Prefab("Effects/Fireworks1"), SceneKit.Prefab("Effects/Fireworks2"), SceneKit.Prefab("Effects/Fireworks3") };
	}

	// LevelEditorController with its fail, complete, pause and publish pages and the exit popup; a user level's
	// complete page replays it or continues to the user levels, the editor's goes back to editing or publishes.
	public static LevelEditorController Pages(GameObject canvas, bool userLevel)
	{
		// The controller lives on the canvas. Each page below is a canvas child whose script goes
		// into a controller field.
		LevelEditorController controller = SceneKit.Add<LevelEditorController>("LevelEditorController", canvas);
		GameObject exit = SceneKit.Obj("ExitPage", canvas);
		ExitPageImage exitPage = exit.AddComponent<ExitPageImage>();
		exitPage.exitPop = SceneKit.Obj("exitPop", exit, false);
		exitPage.moregamesPop = SceneKit.Obj("moregamesPop", exit, false);
		exitPage.editorExitPop = SceneKit.Obj("editorExitPop", exit, false);
		// Yes leaves through the controller's GoHome, and No calls the exit page's ExitNo.
		SceneKit.Button("editorExitYes", exitPage.editorExitPop, controller.GoHome);
		SceneKit.Button("editorExitNo", exitPage.editorExitPop, exitPage.ExitNo);
		controller.GameOver = SceneKit.Obj("GameOver", canvas, false);
		// The summary texts are ordered level score, flips, total score.
		controller.summaryTxts = new[] { SceneKit.Text("LevelScoreTxt", canvas), SceneKit.Text("FlipsTxt", canvas), SceneKit.Text("TotalScoreTxt", canvas) };

		GameObject fail = SceneKit.Obj("LevelFailPage", canvas, false);
		controller.lvlFialScriptRef = fail.AddComponent<LevelFail_BikeMaster>();
		controller.lvlFialScriptRef.textToShow = SceneKit.Text("LevelFailText", fail);
		// The fail page's two object arrays share one empty array.
		controller.lvlFialScriptRef.objectsType1 = controller.lvlFialScriptRef.objectsType2 = new GameObject[0];
		SceneKit.Button("LevelFailHome", fail, controller.lvlFialScriptRef.GoHome);
		SceneKit.Button("LevelFailRetry", fail, controller.lvlFialScriptRef.Replay);

		GameObject complete = SceneKit.Obj("LevelCompletePage", canvas, false);
		LevelComplte_BikeMaster lc = complete.AddComponent<LevelComplte_BikeMaster>();
		controller.lvlCompleteScriptRef = lc;
		lc.textToShow = SceneKit.Text("BadgeText", complete);
		lc.StuntPic = SceneKit.Image("StuntPic", complete);
		// There are three stars and three badges, each ordered 1 to 3.
		lc.Lv_stars = new[] { SceneKit.Image("Star1", complete).gameObject, SceneKit.Image("Star2", complete).gameObject, SceneKit.Image("Star3", complete).gameObject };
		lc.dailyChallangeObject = SceneKit.Obj("DailyChallengeDone", complete, false);
		lc.objectsType2 = new[] { SceneKit.Obj("Badge1", complete), SceneKit.Obj("Badge2", complete), SceneKit.Obj("Badge3", complete) };
		lc.HomeBtn = SceneKit.Button("CompleteHome", complete, lc.GoHome).gameObject;
		lc.RetryBtn = SceneKit.Button("CompleteRetry", complete, userLevel ? lc.Replay : lc.RetryLevelEditor).gameObject;
		// Both variants fill NextBtn: CompleteContinue calls the controller's Continue_UserLevel,
		// and PublishBtn calls the page's Publish.
		lc.NextBtn = userLevel ? SceneKit.Button("CompleteContinue", complete, controller.Continue_UserLevel).gameObject : SceneKit.Button("PublishBtn", complete, lc.Publish).gameObject;
		lc.FbShare = SceneKit.Button("CompleteShare", complete, lc.Shareit).gameObject;
		// The share choice is a Toggle on its own CanShare object.
		lc.canShare = SceneKit.Obj("CanShare", complete).AddComponent<Toggle>();

		GameObject publish = SceneKit.Obj("PublishPop", canvas, false);
		publishPop_BM pub = publish.AddComponent<publishPop_BM>();
		controller.publishScriptRef = pub;
		pub.publishTxt = SceneKit.Text("PublishCode", publish);
		SceneKit.Button("PublishShare", publish, pub.Shareit);
		SceneKit.Button("PublishFb", publish, pub.ShareFB);
		SceneKit.Button("PublishInvite", publish, pub.InviteFriends);
		SceneKit.Button("PublishHome", publish, pub.GoHome);
		SceneKit.Button("PublishNext", publish, pub.NextLevel);

		GameObject pause = SceneKit.Obj("PausePage", canvas, false);
		controller.pauseScriptRef = pause.AddComponent<Pause_BikeMaster>();
		SceneKit.Button("PauseResume", pause, controller.pauseScriptRef.Resume);
		SceneKit.Button("PauseHome", pause, controller.pauseScriptRef.GoHome);
		// Callers can read pauseScriptRef and the other page fields only after this returns.
		return controller;
	}

	static void Plane(string name, GameObject parent, Vector3 local, Vector3 size)
	{
		GameObject go = SceneKit.Obj(name, parent);
		go.transform.localPosition = local;
		// The material has alpha 0.3, is named after the object and has no shader. The BoxCollider
		// takes the given size, not the mesh's.
		go.AddComponent<MeshRenderer>().material = new Material((Shader)null) { name = name, color = new Color(1, 1, 1, 0.3f) };
		go.AddComponent<BoxCollider>().size = size;
	}

	// The test-ride bike "modified_arj5_3_orgnew" (MainView and Crashsetup instantiate it): the race scene's bike in
	// its set, without the race's ladder helper (CheckCollider looks up the race's GameController), and the
	// "UICamera(Controls)" with the on-screen pedals its RBike loads (the race scene's prefab).
	public static GameObject BikePrefab()
	{
		// The UI camera with the pedals is built before the bike.
		InGameNewScene.Controls();
		GameObject root = SceneKit.Prefab("modified_arj5_3_orgnew");
		GameObject bike = InGameNewScene.Bike(1, root);
		bike.SetActive(true);
		// Find needs a CheckCollider child under the bike, or .gameObject throws. That child is
		// switched off while the bike stays active.
		bike.transform.Find("CheckCollider").gameObject.SetActive(false);
		// The root is returned, not the bike inside it.
		return root;
	}
}
