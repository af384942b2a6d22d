// The "LEVEL_USERS" scene: a user level is played. Crashsetup lays out the parsed pieces and its sky,
// the bike rides from Playerpos to the level's end point, LevelEditorController shows the result pages.
using UnityEngine;

public static class LEVEL_USERSScene
{
	public static void Build()
	{
		// The shared editor helpers run first, in LevelEditorScene.Build's order, so the bike
		// prefab and the pieces exist before the track and the pages.
		LevelEditorScene.Menu_and_Sdk();
		GameObject bike = LevelEditorScene.BikePrefab();
		LevelEditorScene.Pieces();

		GameObject camGo = SceneKit.Obj("Main Camera");
		camGo.tag = "MainCamera";
		camGo.transform.position = new Vector3(0, 0, -12);
		camGo.AddComponent<Camera>();
		camGo.AddComponent<AudioSource>();
		camGo.AddComponent<SmoothFollowCs>();

		GameObject track = SceneKit.Obj("Track");
		LevelEditorScene.Track(track);
		Crashsetup setup = SceneKit.Add<Crashsetup>("Crashsetup");
		setup.skybox = LevelEditorScene.Skies();
		// There is one theme holder per sky, so the six materials from Skies give Theme1 to
		// Theme6, each under Track.
		setup.themes = new GameObject[setup.skybox.Length];
		for (int i = 0; i < setup.themes.Length; i++)
			setup.themes[i] = SceneKit.Obj("Theme" + (i + 1), track);
		setup.NewlevelCompletesetup = SceneKit.Obj("NewlevelCompletesetup", null, false);
		SceneKit.Add<TimerScript>("Timer");

		GameObject canvas = SceneKit.Obj("Canvas");
		LevelEditorController controller = LevelEditorScene.Pages(canvas, true);
		GameObject pauseBtn = SceneKit.Button("PauseBtn", canvas, controller.pauseScriptRef.Open).gameObject;

		Levelfail fail = SceneKit.Add<Levelfail>("Levelfail");
		// Levelfail starts disabled and is wired to this camera, the fail page from Pages and the
		// pause button.
		fail.enabled = false;
		fail.targetCamera = camGo.GetComponent<Camera>();
		fail.levelFail_BMRef = controller.lvlFialScriptRef;
		fail.pauseBtn = pauseBtn;
		fail.Bg = SceneKit.Obj("LevelfailBg", fail.gameObject);
		fail.Titleobj = SceneKit.Obj("LevelfailTitle", fail.gameObject);
		fail.LevelFail_CamPic = SceneKit.Obj("LevelFail_CamPic", fail.gameObject);
		fail.UnLockAllLevelsAndBikesPage = SceneKit.Obj("UnLockAllPage", canvas);
		fail.UnlockAllBikesText = SceneKit.Text("UnlockAllBikesText", fail.UnLockAllLevelsAndBikesPage);

		GameObject rider = (GameObject)Object.Instantiate(bike);
		// The name lookup reaches the Playerpos that Track placed at (0, -2, 0); it must stay
		// active for GameObject.Find to see it.
		rider.transform.position = GameObject.Find("Playerpos").transform.position;
	}
}
