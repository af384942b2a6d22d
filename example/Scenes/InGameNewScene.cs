// The race scene "InGameNew": LevelsManager with the levels the menu selects (prefabs holding their track
// objects), the seven bikes BikeUpgrade picks from and their rider outfits, the on-screen controls prefab
// RBike loads, the following camera, GameController with its pages, and the sound managers.
// The bikes stand on their wheels on the track's ground and ramps (the physics stand-in solves wheel
// contacts only); their wheel, body and head colliders meet the track's triggers and obstacles.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class InGameNewScene
{
	public const int LevelCount = 20;

	public static void Build()
	{
		if (!gameConfigs.mee)
		{
			GameObject configs = SceneKit.Obj("gameConfigs");
			configs.AddComponent<gameConfigs>();
			configs.AddComponent<GameConfigs2015>();
		}
		Controls();
		Sounds();

		LevelsManager levels = SceneKit.Add<LevelsManager>("LevelsManager");
		levels.WorldSky = new[] { new Material((Shader)null) { name = "Sky" } };
		levels.Levels_Bg = new[] { SceneKit.Prefab("Levels/Background") };
		levels.MainLevels = new GameObject[LevelCount];
		for (int n = 1; n <= LevelCount; n++)
			levels.MainLevels[n - 1] = Level(n);
		levels.levels_w1 = levels.levels_w2 = levels.levels_w3 = levels.levels_w4 = levels.levels_w5 = new GameObject[0];

		Camera cam = SceneKit.Add<Camera>("Main Camera");
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(4f, 2.5f, -12f);
		SmoothFollowCs follow = cam.gameObject.AddComponent<SmoothFollowCs>();
		follow.RainParticles = SceneKit.Add<ParticleSystem>("RainParticles", cam.gameObject);
		follow.SnowParticles = SceneKit.Add<ParticleSystem>("SnowParticles", cam.gameObject);
		cam.gameObject.AddComponent<NewStartCam>()._MainCamm = follow;
		TextMesh info = SceneKit.Add<TextMesh>("InfoText", cam.gameObject);
		info.text = "+1000 Coins";
		info.transform.localPosition = new Vector3(0f, 6f, 12f);
		info.gameObject.AddComponent<MeshRenderer>();
		info.gameObject.AddComponent<InfoText>();

		GameEffectsControler effects = SceneKit.Add<GameEffectsControler>("GameEffects");
		effects.particleSystems = new[] { SceneKit.Prefab("Effects/LevelCompleteEffect") };
		effects.stareffparent = SceneKit.Obj("StarEffect", effects.gameObject);
		effects.eff1 = SceneKit.Add<ParticleEmitter>("StarSparks", effects.stareffparent);
		effects.eff2 = SceneKit.Add<ParticleEmitter>("StarGlow", effects.stareffparent);

		BikeUpgrade upgrade = SceneKit.Add<BikeUpgrade>("BikeUpgrade");
		GameObject bikes = SceneKit.Obj("BikeSet");
		for (int n = 1; n <= upgrade.bikes.Length; n++)
			upgrade.bikes[n - 1] = Bike(n, bikes);
		for (int n = 1; n <= 10; n++)
		{
			upgrade.helmets[n - 1] = new Texture2D(64, 64) { name = "Helmet" + n };
			upgrade.jackets[n - 1] = new Texture2D(64, 64) { name = "Jacket" + n };
			upgrade.pants[n - 1] = new Texture2D(64, 64) { name = "Pant" + n };
		}

		GameController game = SceneKit.Add<GameController>("GameController");
		Pages(game, cam, upgrade);
		SceneKit.Add<BackNavController>("BackNavController");
		Multiplayer(game, upgrade, bikes);
	}

	// What a multiplayer race adds: the opponent's bike (tagged "Opponent", moved by the server's
	// positions), the progress map with both pointers, and the finish page with Rematch / Home.
	static void Multiplayer(GameController game, BikeUpgrade upgrade, GameObject bikes)
	{
		GameObject bike = SceneKit.Obj("OpponentBike", bikes, false);
		bike.transform.localPosition = new Vector3(0f, 0.5f, 0f);
		Rigidbody2D body = bike.AddComponent<Rigidbody2D>();
		body.isKinematic = true;
		RBikeOpponent opp = bike.AddComponent<RBikeOpponent>();
		opp.COM = Part("OppCOM", bike, 0f, 0f).transform;
		opp.backwheel = Wheel("opp_rear_wheel", bike, -0.9f);
		opp.frontwheel = Wheel("opp_front_wheel", bike, 0.9f);
		opp.backwheel.isKinematic = opp.frontwheel.isKinematic = true;
		opp.FSuspension = Part("OppFSuspension", bike, 0.9f, 0f);
		opp.BWheelRod = Part("OppBWheelRod", bike, -0.3f, 0.2f);
		opp.AnChar = Part("OppAnChar", bike, 0f, 0.6f);
		opp.Hipp = Part("OppHips", opp.AnChar, 0f, 0f);
		opp.Hipp.AddComponent<Rigidbody>().isKinematic = true;
		opp.PhChar = Part("OppPhChar", bike, 0f, 0.6f);
		opp.oppPic = Part("OpponentPic", bike, 0f, 2f).AddComponent<MeshRenderer>();
		opp.anim_helmet = SceneKit.Add<SkinnedMeshRenderer>("OppHelmet", opp.AnChar);
		opp.anim_jacket = SceneKit.Add<SkinnedMeshRenderer>("OppJacket", opp.AnChar);
		opp.anim_pant = SceneKit.Add<SkinnedMeshRenderer>("OppPant", opp.Hipp);
		opp.ragdoll_helmet = SceneKit.Add<SkinnedMeshRenderer>("OppRagdollHelmet", opp.PhChar);
		opp.ragdoll_jacket = SceneKit.Add<SkinnedMeshRenderer>("OppRagdollJacket", opp.PhChar);
		opp.ragdoll_pant = SceneKit.Add<SkinnedMeshRenderer>("OppRagdollPant", opp.PhChar);
		foreach (Transform t in bike.GetComponentsInChildren<Transform>(true))
			t.gameObject.tag = "Opponent";
		upgrade.OpponentBike = bike;

		GameObject canvas = GameObject.Find("Canvas");
		upgrade.MultiPlayerMap = SceneKit.Obj("MultiPlayerMap", canvas, false);
		upgrade.PointerSelf = SceneKit.Image("PointerSelf", upgrade.MultiPlayerMap).gameObject;
		upgrade.PointerOpponent = SceneKit.Image("PointerOpponent", upgrade.MultiPlayerMap).gameObject;

		MultiPlayerFinish finish = SceneKit.Add<MultiPlayerFinish>("MultiPlayerFinish", canvas, false);
		GameObject f = finish.gameObject;
		finish.storePageRef = canvas.transform.Find("StorePage").GetComponent<StorePage_BM>();
		finish.objectsType1 = finish.objectsType2 = finish.objectsType3 = new GameObject[0];
		finish.Player = SceneKit.Image("PlayerPic", SceneKit.Obj("PlayerFrame", f));
		finish.Opponent = SceneKit.Image("OpponentPic", SceneKit.Obj("OpponentFrame", f));
		finish.YourName = SceneKit.Text("PlayerName", finish.Player.transform.parent.gameObject, "You");
		finish.OpponentName = SceneKit.Text("OpponentName", finish.Opponent.transform.parent.gameObject);
		finish.PlayerText = SceneKit.Text("PlayerResult", f);
		finish.OpponentText = SceneKit.Text("OpponentResult", f);
		finish.CoinsText = SceneKit.Text("MultiCoins", f);
		finish.Prize = SceneKit.Obj("Prize", f, false);
		SceneKit.Text("PrizeText", finish.Prize);
		finish.RematchButton = SceneKit.Button("Rematch", f, finish.Rematch);
		SceneKit.Button("MultiHome", f, finish.Home);
		game.multiPlayerFinishRef = finish;
	}

	// The "UICamera(Controls)" prefab: an orthographic camera far below the track whose rays RBike casts
	// from each touch against the control colliders.
	public static void Controls()
	{
		GameObject ui = SceneKit.Prefab("UICamera(Controls)");
		ui.transform.position = new Vector3(0f, -1000f, 0f);
		ui.AddComponent<Camera>().orthographic = true;
		string[] names = { "LeftLean", "RightLean", "BackwardInput", "ForwardInput" };
		float[] xs = { -7f, -4.5f, 4.5f, 7f };
		for (int i = 0; i < names.Length; i++)
			Part(names[i], ui, xs[i], -3f, 5f).AddComponent<BoxCollider>().size = new Vector3(2.2f, 2.2f, 1f);
		Part("LeanJoyStick", ui, -6f, -1f, 5f);
	}

	static void Sounds()
	{
		SoundManager sound = SceneKit.Add<SoundManager>("SoundManager");
		GameObject s = sound.gameObject;
		sound.MUSICSOURCE = new[] { Source("Music", s), Source("Music2", s) };
		sound.SORUCE1 = Source("Source1", s);
		sound.SOURCE2 = Source("Source2", s);
		sound.SOURCE3 = Source("Source3", s);
		sound.SOURCE4 = Source("Source4", s);
		sound.Bikesoundsource = Source("BikeSound", s);
		sound.Ambiencesound = Source("Ambience", s);
		sound.Bgsource = Source("BgSound", s);
		sound.bg_music_clip = Clips("bgmusic", "ambience");
		sound.source1clips = Clips("levelcomplete", "levelfail");
		sound.source2clips = Clips("flag", "crash", "coin", "star", "booster", "jump", "land", "splash", "fire");
		sound.source3clips = Clips("cheer");
		sound.source4clips = Clips("bikeidle", "bikerun", "bikeboost");
		sound.Bikespeedclips = Clips("bikespeed");
		string[] effects = { "Bangsound", "Bikeraisesound", "Bikeidlesound", "Watersplashsound", "Watersound", "Btnsound" };
		GameObject[] objs = new GameObject[effects.Length];
		for (int i = 0; i < effects.Length; i++)
		{
			AudioSource src = Source(effects[i], s);
			src.clip = new AudioClip { name = effects[i] };
			objs[i] = src.gameObject;
		}
		sound.Bangsound = objs[0]; sound.Bikeraisesound = objs[1]; sound.Bikeidlesound = objs[2];
		sound.Watersplashsound = objs[3]; sound.Watersound = objs[4]; sound.Btnsound = objs[5];

		Audiomanger audio = SceneKit.Add<Audiomanger>("Audiomanger");
		audio.gameObject.AddComponent<AudioSource>();
		audio.Allclips = Clips("ingame", "tap", "countdown", "levelfail", "levelcomplete");
	}

	static AudioSource Source(string name, GameObject parent)
	{
		return SceneKit.Add<AudioSource>(name, parent);
	}

	static AudioClip[] Clips(params string[] names)
	{
		AudioClip[] clips = new AudioClip[names.Length];
		for (int i = 0; i < names.Length; i++)
			clips[i] = new AudioClip { name = names[i] };
		return clips;
	}

	// One level: ground from the start (x 0) to the finish, then in riding order a checkpoint, booster,
	// star, coin, camera zones, fire, the "Startnow" triggers (lift, carrier truck, falling bridge), the
	// hazards (hanging log, mine, wipeout bar), each after a ramp that a bike at speed jumps it from, a
	// second checkpoint and star, the finish.
	static GameObject Level(int n)
	{
		GameObject level = SceneKit.Prefab("Levels/Level" + n);
		float end = 180f + 10f * n;
		Box("Ground", level, end / 2f, -0.5f, end + 60f, 1f, false);
		SavePoint("Checkpoint1", level, 6f);
		Zone("Booster", level, 14f, "Booster").gameObject.AddComponent<MeshRenderer>();
		Star("Star1", level, 20f);
		Box("Coin", level, 26f, 1.9f, 0.6f, 0.6f).gameObject.AddComponent<GainCoinScript>();
		string[] views = { "Longview", "Longview2", "Longview3", "Normalview" };
		for (int i = 0; i < views.Length; i++)
			Zone(views[i] + "Zone", level, 32f + 6f * i, views[i]);
		Zone("Fire_trigger1", level, 56f, "Untagged");
		Part("Fire_trigger1a", level, 56f, 3f).AddComponent<ParticleSystem>();

		GameObject lift = Box("Lift", level, 66f, 3f, 3f, 0.4f, false).gameObject;
		Simplemove rise = lift.AddComponent<Simplemove>();
		rise.Axisname = "y";
		rise.Valuetomove = 6f;
		Action("LiftTrigger", level, 62f, lift);

		Box("Constant (4)", level, 80f, 5.5f, 30f, 0.5f, false);
		GameObject truck = Box("Truck", level, 70f, 6f, 3f, 1.2f, false).gameObject;
		truck.AddComponent<Rigidbody2D>().gravityScale = 0f;
		truck.AddComponent<Movefwd>();
		Action("TruckTrigger", level, 68f, truck);

		GameObject bridge = Part("FallingBridge", level, 0f, 0f);
		Enablegravity drop = bridge.AddComponent<Enablegravity>();
		drop.pos = new List<Vector3>();
		drop.rot = new List<Vector3>();
		drop.allrigids = new List<Rigidbody2D>();
		for (int i = 0; i < 3; i++)
			Box("BridgePiece" + i, bridge, 72f + 2f * i, 4f, 2f, 0.3f, false).gameObject.AddComponent<Rigidbody2D>();
		Action("BridgeTrigger", level, 80f, bridge);

		Ramp("LogRamp", level, 88.3f, 5f, 20f);
		Box("Log", level, 97f, 2.05f, 0.6f, 0.5f, false).gameObject.AddComponent<Rigidbody2D>().gravityScale = 0f;
		Ramp("MineRamp", level, 121f, 3.5f, 15f);
		Box("BombShape", Part("Mine1", level, 127f, 0f), 0f, 0.2f, 4f, 0.4f).gameObject.AddComponent<BikeTrigger>();
		Ramp("WipeoutRamp", level, 146.5f, 3f, 15f);
		GameObject wipeout = Part("Wipeout", level, 153f, 0.5f);
		wipeout.tag = "Wipeout_Obs";
		BoxCollider bar = wipeout.AddComponent<BoxCollider>();
		bar.isTrigger = true;
		bar.size = new Vector3(0.5f, 1f, 2f);

		SavePoint("Checkpoint2", level, end - 30f);
		Star("Star2", level, end - 20f);
		Box("Finish", level, end, 4f, 1f, 8f).gameObject.AddComponent<LevelFinishTrigger>();
		Part("CamStartTarget", Part("CamStartRef", level, end, 6f, -20f), -end, 0f);
		return level;
	}

	static GameObject Part(string name, GameObject parent, float x, float y, float z = 0f)
	{
		GameObject go = SceneKit.Obj(name, parent);
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	public static BoxCollider2D Box(string name, GameObject parent, float x, float y, float w, float h, bool trigger = true)
	{
		BoxCollider2D box = Part(name, parent, x, y).AddComponent<BoxCollider2D>();
		box.size = new Vector2(w, h);
		box.isTrigger = trigger;
		return box;
	}

	// A ramp: a box 1 thick turned up by angle degrees, its top rising from the ground at x for length metres.
	public static void Ramp(string name, GameObject level, float x, float length, float angle)
	{
		float a = angle * Mathf.Deg2Rad;
		BoxCollider2D ramp = Box(name, level, x + (length * Mathf.Cos(a) + Mathf.Sin(a)) / 2f, (length * Mathf.Sin(a) - Mathf.Cos(a)) / 2f, length, 1f, false);
		ramp.transform.localEulerAngles = new Vector3(0f, 0f, angle);
	}

	// Track zones stand on the ground (y 0) and reach 6 up.
	static Checkcamtrigger Zone(string name, GameObject level, float x, string tag)
	{
		BoxCollider2D box = Box(name, level, x, 0f, 1f, 6f);
		box.offset = new Vector2(0f, 3f);
		box.tag = tag;
		return box.gameObject.AddComponent<Checkcamtrigger>();
	}

	static void Action(string name, GameObject level, float x, GameObject receiver)
	{
		BoxCollider2D box = Box(name, level, x, 0f, 1f, 4f);
		box.offset = new Vector2(0f, 2f);
		box.gameObject.AddComponent<Checktriggeraction>().Refobj = receiver;
	}

	public static void SavePoint(string name, GameObject level, float x)
	{
		BoxCollider2D box = Box(name, level, x, 0f, 1f, 4f);
		box.offset = new Vector2(0f, 2f);
		BikeTrigger flag = box.gameObject.AddComponent<BikeTrigger>();
		flag.Type = BikeTrigger.triggerType.isSavePoint;
		flag.savePointLight = Part("Flag", box.gameObject, 0f, 3f).AddComponent<MeshRenderer>();
		flag.savePointLight.material.color = Color.red;
		flag.savePointLight2 = Part("FlagLight", box.gameObject, 0f, 3.5f).AddComponent<Light>();
		flag.savePointLight2.color = Color.red;
	}

	static void Star(string name, GameObject level, float x)
	{
		Box("StarTrigger", Part(name, level, x, 1f), 0f, 0f, 1f, 1f).gameObject.AddComponent<BikeTrigger>().Type = BikeTrigger.triggerType.isStar;
	}

	// A bike: its 2D body with wheel, body and head colliders (its centre of mass ahead of the middle), the 3D body the crash turns it
	// into, the animated rider (CharController) and the ragdoll rider (PhChar).
	public static GameObject Bike(int n, GameObject set)
	{
		GameObject bike = SceneKit.Obj("Bike" + n, set, false);
		bike.transform.localPosition = new Vector3(0f, 0.5f, 0f);
		bike.AddComponent<Rigidbody2D>().mass = 200f;
		RBike rbike = bike.AddComponent<RBike>();
		rbike.BoostSpeed = 100f;
		rbike.COM = Part("COM", bike, 0.3f, 0f).transform;
		rbike.backwheel = Wheel("coll_rear_wheel", bike, -0.9f);
		rbike.frontwheel = Wheel("coll_front_wheel", bike, 0.9f);
		rbike.backwheeljoint = bike.AddComponent<WheelJoint2D>();
		rbike.frontwheeljoint = bike.AddComponent<WheelJoint2D>();
		Box("BikeCollisionBody", bike, 0f, 0.4f, 1.6f, 0.6f, false);
		rbike.FSuspension = Part("FSuspension", bike, 0.9f, 0f);
		rbike.BWheelRod = Part("BWheelRod", bike, -0.3f, 0.2f);
		rbike.bike3d_col = Part("bike3d_col", bike, 0f, 0.3f);
		rbike.bike3d_col.AddComponent<BoxCollider>().size = new Vector3(2f, 1f, 1f);
		rbike.bike3d_col.AddComponent<Rigidbody>().isKinematic = true;
		GameObject check = Part("CheckCollider", bike, 0f, 0.5f);
		BoxCollider checkBox = check.AddComponent<BoxCollider>();
		checkBox.isTrigger = true;
		checkBox.size = new Vector3(1.8f, 1.6f, 1f);
		check.AddComponent<Rigidbody>().isKinematic = true;
		check.AddComponent<CheckCollider>();
		GameObject head = Part("HeadCollision", bike, 0f, 1.4f);
		head.AddComponent<CircleCollider2D>().radius = 0.25f;
		head.AddComponent<RCollisionTester>();

		rbike.AnChar = Part("AnChar", bike, 0f, 0.6f);
		CharController pose = rbike.AnChar.AddComponent<CharController>();
		pose.body = Part("UpperBody", rbike.AnChar, 0f, 0.4f).transform;
		rbike.Hipp = Part("Hips", rbike.AnChar, 0f, 0f);
		rbike.Hipp.AddComponent<Rigidbody>().isKinematic = true;
		rbike.anim_helmet = SceneKit.Add<SkinnedMeshRenderer>("Helmet", pose.body.gameObject);
		rbike.anim_jacket = SceneKit.Add<SkinnedMeshRenderer>("Jacket", pose.body.gameObject);
		rbike.anim_pant = SceneKit.Add<SkinnedMeshRenderer>("Pant", rbike.Hipp);

		rbike.PhChar = Part("PhChar", bike, 0f, 0.6f);
		GameObject hips = Part("Hips001", rbike.PhChar, 0f, 0f);
		hips.AddComponent<Rigidbody>().isKinematic = true;
		rbike.rightLeg = Limb("RightLeg", hips);
		rbike.leftleg = Limb("LeftLeg", hips);
		rbike.righthand = Limb("RightHand", hips);
		rbike.lefthand = Limb("LeftHand", hips);
		rbike.ragdoll_helmet = SceneKit.Add<SkinnedMeshRenderer>("RagdollHelmet", hips);
		rbike.ragdoll_jacket = SceneKit.Add<SkinnedMeshRenderer>("RagdollJacket", hips);
		rbike.ragdoll_pant = SceneKit.Add<SkinnedMeshRenderer>("RagdollPant", hips);
		return bike;
	}

	static Rigidbody2D Wheel(string name, GameObject bike, float x)
	{
		GameObject wheel = Part(name, bike, x, 0f);
		wheel.AddComponent<CircleCollider2D>().radius = 0.5f;
		return wheel.AddComponent<Rigidbody2D>();
	}

	static GameObject Limb(string name, GameObject hips)
	{
		GameObject limb = SceneKit.Obj(name, hips);
		limb.AddComponent<HingeJoint>();
		return limb;
	}

	// The HUD and pages. The fail page's Home / Levelreplay / Moregames are 3D colliders in front of the
	// race camera, which Levelfail ray-casts on a click; the other pages are uGUI.
	static void Pages(GameController game, Camera cam, BikeUpgrade upgrade)
	{
		GameObject canvas = SceneKit.Obj("Canvas");
		Pause_BikeMaster pause = SceneKit.Add<Pause_BikeMaster>("PausePage", canvas, false);
		SceneKit.Button("Resume", pause.gameObject, pause.Resume);
		SceneKit.Button("PauseHome", pause.gameObject, pause.GoHome);
		GameObject pauseBtn = SceneKit.Button("PauseBtn", canvas, pause.Open).gameObject;
		game.pauseScriptRef = pause;
		upgrade.Pause = pauseBtn;
		upgrade.StartText = SceneKit.Text("StartText", canvas);
		upgrade.StartText.gameObject.SetActive(false);

		StorePage_BM store = SceneKit.Add<StorePage_BM>("StorePage", canvas, false);
		store.objectsType1 = store.objectsType2 = store.objectsType3 = store.objectsType4 = new GameObject[0];
		store.itemsTxt = new Text[InAppPurchaseManager.allSkus.Length];
		for (int i = 0; i < store.itemsTxt.Length; i++)
		{
			int item = i;
			store.itemsTxt[i] = SceneKit.Text("StoreItemText" + i, SceneKit.Button("StoreItem" + i, store.gameObject, () => store.BuyItem(item)).gameObject);
		}
		store.UnLockAllLevelsAndBikesPage = SceneKit.Obj("StoreUnlockAllPage", store.gameObject);
		store.UnlockAllBikesText = SceneKit.Text("StoreUnlockAllText", store.UnLockAllLevelsAndBikesPage);
		SceneKit.Button("StoreClose", store.gameObject, store.Close);

		LevelComplte_BikeMaster done = SceneKit.Add<LevelComplte_BikeMaster>("LevelComplete", canvas, false);
		GameObject d = done.gameObject;
		done.objectsType1 = done.objectsType3 = done.objectsType4 = done.objectsType5 = done.objectsType6 = new GameObject[0];
		done.objectsType2 = new[] { SceneKit.Obj("CompleteBadge", d), SceneKit.Obj("CompleteScore", d), SceneKit.Obj("CompleteReward", d) };
		done.dailyChallangeObject = SceneKit.Obj("DailyChallengeReward", d, false);
		done.textToShow = SceneKit.Text("BadgeText", d);
		done.StuntPic = SceneKit.Image("StuntPic", d);
		done.Lv_stars = new[] { SceneKit.Obj("CompleteStar1", d), SceneKit.Obj("CompleteStar2", d), SceneKit.Obj("CompleteStar3", d) };
		done.FbShare = SceneKit.Button("FbShare", d, done.Shareit).gameObject;
		done.NextBtn = SceneKit.Button("NextBtn", d, done.NextLevel).gameObject;
		done.RetryBtn = SceneKit.Button("RetryBtn", d, done.Replay).gameObject;
		done.HomeBtn = SceneKit.Button("HomeBtn", d, done.GoHome).gameObject;
		done.canShare = SceneKit.Obj("ShareToggle", d).AddComponent<Toggle>();
		game.lvlCompleteScriptRef = done;
		game.summaryTxts = new[] { SceneKit.Text("YourScore", d), SceneKit.Text("BonusScore", d), SceneKit.Text("TotalScore", d) };
		game.GameOver = SceneKit.Obj("GameOver", canvas, false);

		Levelfail fail = SceneKit.Add<Levelfail>("Levelfail", cam.gameObject, false);
		GameObject f = fail.gameObject;
		f.transform.localPosition = new Vector3(0f, 0f, 8f);
		LevelFail_BikeMaster failBM = f.AddComponent<LevelFail_BikeMaster>();
		fail.levelFail_BMRef = failBM;
		fail.targetCamera = cam;
		fail.pauseBtn = pauseBtn;
		fail.Bg = SceneKit.Obj("LevelfailBg", f);
		fail.Titleobj = Part("LevelfailTitle", f, 0f, 2f);
		fail.Home = Pad("Home", f, -2.5f);
		fail.Replay = Pad("Levelreplay", f, 0f);
		fail.Moregames = Pad("Moregames", f, 2.5f);
		fail.LevelFail_CamPic = SceneKit.Obj("LevelFail_CamPic", f);
		failBM.objectsType1 = new[] { fail.Titleobj };
		failBM.objectsType2 = new[] { fail.Home, fail.Replay, fail.Moregames };
		failBM.textToShow = SceneKit.Text("FailText", fail.Titleobj);
		fail.UnLockAllLevelsAndBikesPage = SceneKit.Obj("UnlockAllPage", f);
		fail.UnlockAllBikesText = SceneKit.Text("UnlockAllText", fail.UnLockAllLevelsAndBikesPage);
		SceneKit.Button("BuyUnlockAll", fail.UnLockAllLevelsAndBikesPage, fail.PurchaseAllLeveslAndBike);
		SceneKit.Button("CloseUnlockAll", fail.UnLockAllLevelsAndBikesPage, fail.HideUnlockAllLevels);
		SceneKit.Button("UnlockAllOffer", f, fail.ShowUnlockAllLevels);
		game.levelFailRef = fail;

		SkipLevel_BM skip = SceneKit.Add<SkipLevel_BM>("SkipLevelPage", canvas, false);
		skip.objectsType1 = new[] { SceneKit.Obj("SkipTitle", skip.gameObject) };
		skip.objectsType2 = new GameObject[0];
		skip.levelCompRef = done;
		skip._levelFailRef = fail;
		skip.levelFail_BMRef = failBM;
		skip.gameControllerRef = game;
		skip.storeRef = store;
		skip.coinsHave = SceneKit.Text("SkipCoins", skip.gameObject);
		SceneKit.Button("SkipLevel", skip.gameObject, skip.SkipLevel);
		SceneKit.Button("SkipClose", skip.gameObject, skip.Close);
		SceneKit.Button("SkipHome", skip.gameObject, skip.GoHome);
		SceneKit.Button("SkipBtn", f, skip.Open);
		game.skipLvlRef = skip;

		RateUs_BM rate = SceneKit.Add<RateUs_BM>("RateUsPage", canvas, false);
		rate.dynmaicText = SceneKit.Text("RateText", rate.gameObject);
		rate.RateTittle = SceneKit.Text("RateTitle", rate.gameObject);
		rate.CloseBtn = SceneKit.Button("RateClose", rate.gameObject, rate.Close).gameObject;
		SceneKit.Button("RateNow", rate.gameObject, rate.RateUs);
		game.RateusReff = rate;

		ExitPageImage exit = SceneKit.Add<ExitPageImage>("ExitPage", canvas);
		exit.exitPop = SceneKit.Obj("ExitPop", exit.gameObject, false);
		exit.moregamesPop = SceneKit.Obj("MoregamesPop", exit.gameObject, false);
		exit.editorExitPop = SceneKit.Obj("EditorExitPop", exit.gameObject, false);
		IngameExit_BM exitBM = exit.gameObject.AddComponent<IngameExit_BM>();
		exitBM.exitPgeScriptRef = exit;
		SceneKit.Button("ExitYes", exit.exitPop, exitBM.ExitYes);
		SceneKit.Button("ExitNo", exit.exitPop, exitBM.ExitNo);
		Ingameexit quit = SceneKit.Add<Ingameexit>("Ingameexit", canvas);
		SceneKit.Button("IngameExitMenu", quit.gameObject, quit.GotoMenu);
		SceneKit.Button("IngameExitResume", quit.gameObject, quit.Closeexitpopupbtn);
	}

	static GameObject Pad(string name, GameObject page, float x)
	{
		GameObject pad = Part(name, page, x, -1.5f);
		pad.AddComponent<BoxCollider>().size = new Vector3(2f, 1f, 0.2f);
		return pad;
	}
}
