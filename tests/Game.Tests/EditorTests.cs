/*
 * Drives the user-levels hub and the level editor as a player would: HostTap taps named objects
 * and drags between screen points, and Host advances frames or seconds. After each step a test
 * checks scene objects, static fields of the game's classes and the PlayerPrefs keys a saved level
 * is kept in. The helpers build on each other: OpenCreated and OpenEditor load the scene a test
 * starts from. Place taps a panel category, its variant and then the play area, and returns
 * RTController.selectedObject. Most tests end by requiring Host.Errors to be empty, so anything
 * recorded there fails them; the mine ride expects exactly one entry.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The user-levels hub, the level editor (placing, moving, test ride, saving) and editing a saved level.
public class EditorTests : GameTest
{
	/// <summary>
	/// xUnit builds a new instance for every test, so this runs once before each one.
	/// </summary>
	public EditorTests()
	{
		Scenes.Install();
	}

	/// <summary>
	/// Passes when the two points are less than 0.01 world units apart; the message shows both.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual) { Assert.True(Vector3.Distance(expected, actual) < 0.01f, expected + " != " + actual); }

	/// <summary>
	/// Uses Camera.main as it is at the time of the call, so a screen point taken before the view
	/// pans or zooms no longer hits the same world point afterwards. The Vector2 conversion drops
	/// z, the depth.
	/// </summary>
	static Vector2 ScreenOf(Vector3 world) { return Camera.main.WorldToScreenPoint(world); }

	/// <summary>
	/// Ten intermediate steps by default; equal points make it a single click with no move.
	/// </summary>
	static void Drag(Vector2 from, Vector2 to) { HostTap.Drag(from, to); }

	// A name typed in a text field, as the example's `type` gives it.
	static void Type(string field, string text)
	{
		// Throws if no object of that name is found, or if it has no InputField.
		InputField input = GameObject.Find(field).GetComponent<InputField>();
		input.text = text;
		// Setting text raises no event in the stub, so the change handler is invoked by hand.
		input.onValueChanged.Invoke(text);
	}

	// Picks category i of the panel, its variant, then taps the play area.
	static GameObject Place(int i, Vector2 at)
	{
		// Category 0 is named "InventoryObj" and category i from 1 up is "InventoryObj" + (i - 1);
		// for example, Place(3, ...) taps "InventoryObj2".
		Assert.True(HostTap.Tap(i == 0 ? "InventoryObj" : "InventoryObj" + (i - 1)));
		Host.Run(0.3f);
		Assert.True(HostTap.Tap("SubObj"));
		// Equal points give a click at that spot.
		Drag(at, at);
		Host.Run(0.2f);
		return RTController.selectedObject;
	}

	static GameObject OpenEditor(bool helpDone = true)
	{
		// With false the key is left as it is, and the tutorial test below runs the guided steps.
		if (helpDone) PlayerPrefs.SetInt("EditorHelpDone", 1);
		Host.LoadScene("LevelEditor");
		Host.Run(4);
		return GameObject.Find("RTControllers");
	}

	// The bike put on the ground at the finish line.
	static void Finish()
	{
		// Sets the bike 1.5 units above the finish marker; the three frames let the scene react
		// before the caller checks the result.
		RBike.obj.transform.position = GameObject.Find("LevelComplete_End").transform.position + Vector3.up * 1.5f;
		Host.Frames(3);
	}

	static void OpenCreated()
	{
		Host.LoadScene("MainMenu");
		Host.Run(1);
		Assert.True(HostTap.Tap("UserLevels"));
		Assert.True(HostTap.Tap("UL_Created"));
	}

	[Fact]
	public void J24_the_hub_lists_my_levels_and_the_downloaded_ones()
	{
		// Codes in "createulevels" are joined by "_", so two codes give two pager entries. Each
		// code's "ispublished" key decides the buttons: the published one shows play and share but
		// not edit, and the draft shows only edit. "ulevelss" lists the downloaded levels.
		PlayerPrefs.SetString("createulevels", "111111_222222");
		PlayerPrefs.SetString("111111ispublished", "true");
		PlayerPrefs.SetString("222222ispublished", "false");
		PlayerPrefs.SetString("ulevelss", "333333");
		OpenCreated();
		Transform pager = GameObject.Find("CreatedPager").transform;
		Assert.Equal(2, pager.childCount);
		prevCreated published = pager.GetChild(0).GetComponent<prevCreated>(), draft = pager.GetChild(1).GetComponent<prevCreated>();
		Assert.Equal("111111", published.levelName);
		Assert.True(published.playBtn.activeSelf && published.sharebtn.activeSelf && !published.editlvl.activeSelf);
		Assert.True(draft.editlvl.activeSelf && !draft.playBtn.activeSelf);
		Assert.True(HostTap.Tap("CreatedBack"));
		Assert.True(HostTap.Tap("UL_Downloaded"));
		Transform downloaded = GameObject.Find("DownloadedPager").transform;
		Assert.Equal("333333", downloaded.GetChild(0).GetComponent<prevDonloaded>().levelName);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void J25_a_new_level_opens_the_editor_empty_with_the_length_shown()
	{
		// The editor's tutorial (its own short track) was seen before.
		PlayerPrefs.SetInt("EditorHelpDone", 1);
		OpenCreated();
		Assert.True(HostTap.Tap("CreateNew"));
		// Pressing CreateNew loads the tutorial video address into the web view.
		Assert.Equal(gameConfigs.TutorialVideo, CreatedLevels_BM.webView.loadedUrl);
		Assert.True(HostTap.Tap("Distance_500"));
		Assert.Equal(2, Menu.lvldistance);
		Assert.True(HostTap.Tap("CreateLevelBack"));
		Assert.True(HostTap.Tap("CreateNew"));
		// A false result from HostTap.Tap means no active, enabled and interactable Distance_250
		// was found when the form was opened again.
		Assert.False(HostTap.Tap("Distance_250"));
		Type("LevelName", "Hill Run");
		Assert.True(HostTap.Tap("CreateLevel"));
		Assert.True(HostTap.Tap("WatchTutorial"));
		Assert.True(CreatedLevels_BM.webView.shown);
		// Navigating to this address is what closes the web view in this test.
		CreatedLevels_BM.webView.Navigate("uniwebview://close");
		Assert.True(HostTap.Tap("CreateLevel"));
		Host.Run(4);
		Assert.Equal("LevelEditor", Application.loadedLevelName);
		Assert.Equal("Hill Run", PlayerPrefs.GetString(PlayerPrefManager.Last_UserName));
		Assert.Equal("true", PlayerPrefs.GetString("Onceshow"));
		// With the 500 distance chosen, the finish sits at Endpoint1, and the new level has no
		// placed pieces.
		Assert.Equal(GameObject.Find("Endpoint1").transform.position, GameObject.Find("LevelComplete_End").transform.position);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Inventory"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void The_editor_tutorial_guides_placing_moving_and_rotating_a_piece()
	{
		GameObject rtc = OpenEditor(false);
		// The finish position before any length is chosen.
		Assert.Equal(new Vector3(48.5f, -4.03f, 0f), GameObject.Find("LevelComplete_End").transform.position);
		GameObject piece = Place(0, new Vector2(700, 500));
		Assert.Equal("Long1", piece.name);
		Assert.Equal(2, Tutorialhelp.Helpcount);
		// Dragging up the screen pans the view down; J26 checks that the camera drops by more than
		// 5 units.
		Drag(new Vector2(640, 150), new Vector2(640, 450));
		Drag(ScreenOf(piece.transform.position), ScreenOf(new Vector3(25, -3, 0)));
		Near(new Vector3(25, -3, 0), piece.transform.position);
		Assert.Equal(3, Tutorialhelp.Helpcount);
		Vector2 centre = ScreenOf(piece.transform.position);
		// Drags the rotation handle to a point 150 pixels from the piece's centre at 0.35 rad
		// (about 20.1 degrees) above horizontal. The assert accepts any z angle from 20 to 25
		// degrees.
		Drag(ScreenOf(GameObject.Find("RotatingPlane").transform.position), centre + new Vector2(Mathf.Cos(0.35f), Mathf.Sin(0.35f)) * 150);
		Host.Frame(1f / 30f);
		Assert.InRange(piece.transform.eulerAngles.z, 20f, 25f);
		// During the tutorial the controller is off after this turn; in J26 the same turn leaves
		// it enabled.
		Assert.False(rtc.GetComponent<RTController>().enabled);
		Assert.True(HostTap.Tap("EndPointBtn"));
		Assert.Equal(5, Tutorialhelp.Helpcount);
		Host.Run(1);
		Assert.True(HostTap.Tap("StartPointBtn"));
		Host.Run(1);
		Assert.True(HostTap.Tap("TestLevel"));
		Host.Frames(2);
		Finish();
		Host.Run(0.6f);
		// Finishing the tutorial's ride moves the help on to step 8, and its OK button leaves for
		// the menu and records EditorHelpDone.
		Assert.Equal(8, Tutorialhelp.Helpcount);
		Assert.True(HostTap.Tap("HelpOkBtn"));
		Host.Frames(2);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("EditorHelpDone"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void J26_a_piece_is_placed_moved_turned_snapped_deleted_and_the_view_pans_and_zooms()
	{
		GameObject rtc = OpenEditor();
		GameObject piece = Place(3, new Vector2(500, 300));
		Assert.Equal("Up1", piece.name);
		Assert.Contains(piece, MainView.allobjs);
		// The view pans down to the tutorial's spot; there the piece turned to 22.5 degrees still takes the controller.
		Camera cam = Camera.main;
		float y = cam.transform.position.y;
		Drag(new Vector2(640, 150), new Vector2(640, 450));
		Assert.True(cam.transform.position.y < y - 5, y + " -> " + cam.transform.position.y);
		Drag(ScreenOf(piece.transform.position), ScreenOf(new Vector3(25, -3, 0)));
		Near(new Vector3(25, -3, 0), piece.transform.position);
		Vector2 centre = ScreenOf(piece.transform.position);
		// 0.39 rad is about 22.3 degrees, close to the 22.5 degrees named above.
		Drag(ScreenOf(GameObject.Find("RotatingPlane").transform.position), centre + new Vector2(Mathf.Cos(0.39f), Mathf.Sin(0.39f)) * 150);
		Assert.InRange(piece.transform.eulerAngles.z, 20f, 25f);
		Assert.True(rtc.GetComponent<RTController>().enabled);
		Assert.True(HostTap.Tap("SnapBtn"));
		Assert.Equal("SnapOn", GameObject.Find("SnapBtn").GetComponent<Image>().overrideSprite.name);
		// With snap on, a drop at (30.4, 1.3) lands on the whole-unit point (30, 1).
		Drag(centre, ScreenOf(new Vector3(30.4f, 1.3f, 0)));
		Near(new Vector3(30, 1, 0), piece.transform.position);
		// Taken off its centre, the piece still lands on a grid point.
		Drag(ScreenOf(new Vector3(30.3f, 1.2f, 0)), ScreenOf(new Vector3(33.4f, 2.1f, 0)));
		Near(new Vector3(33, 2, 0), piece.transform.position);
		// Clicks the first OnGUI button drawn last frame; the piece then reads as false and
		// allobjs is empty.
		Drag(GUI.DrawnButtons[0].Value.center, GUI.DrawnButtons[0].Value.center);
		Assert.False(piece);
		Assert.Empty(MainView.allobjs);

		Assert.True(HostTap.Tap("ZoomInBtn"));
		// The precision 3 compares the values rounded to three decimals.
		Assert.Equal(59.8f, cam.fieldOfView, 3);
		// A pinch: two touches 200 pixels apart move 10 pixels away from each other in one frame,
		// which lowers the field of view by 10, from 59.8 to 49.8.
		Host.SetTouches(new Touch { position = new Vector2(500, 300), deltaPosition = new Vector2(-10, 0) }, new Touch { position = new Vector2(700, 300), deltaPosition = new Vector2(10, 0) });
		Host.Frame(1f / 30f);
		Host.SetTouches();
		Host.Frame(1f / 30f);
		Assert.Equal(49.8f, cam.fieldOfView, 3);
		Assert.Empty(Host.Errors);
	}

	// The end point tapped while the view still settles, the piece panel closed and opened again within one slide.
	[Fact]
	public void J26_early_and_quick_taps_leave_the_editor_ready_and_the_panel_open()
	{
		PlayerPrefs.SetInt("EditorHelpDone", 1);
		Host.LoadScene("LevelEditor");
		// Two seconds instead of OpenEditor's four, so EndPointBtn is tapped while the view still
		// settles.
		Host.Run(2);
		Assert.True(HostTap.Tap("EndPointBtn"));
		Host.Run(3);
		Assert.True(GameObject.Find("TestLevel"));
		Assert.False(Editortarget.ispaused);
		Assert.True(HostTap.Tap("InventoryBtn"));
		Host.Run(0.2f);
		// The second tap comes 0.2 s after the first, while the panel is still sliding.
		Assert.True(HostTap.Tap("InventoryBtn"));
		Host.Run(1);
		// A local y of 360 is where this test expects the open panel to end.
		Assert.Equal(360f, GameObject.Find("InventoryPanel").transform.localPosition.y, 3);
		Assert.Empty(Host.Errors);
	}

	// The bike jumps the ramp, rides on into the mine and is back in the editor; the mine has blown up, the next ride
	// reaches the finish and saves the level, a later finish overwrites it.
	[Fact]
	public void J27_a_test_ride_over_a_ramp_into_a_mine_goes_back_to_editing_and_a_finish_saves_the_level()
	{
		OpenEditor();
		Drag(new Vector2(640, 150), new Vector2(640, 450));
		// Category 12 is "InventoryObj11", the ramp; the drag then sets it just above the track at
		// x 15.
		GameObject ramp = Place(12, new Vector2(400, 400));
		Drag(ScreenOf(ramp.transform.position), ScreenOf(new Vector3(15, -2.75f, 0)));
		GameObject mine = Place(9, new Vector2(900, 400));
		Drag(ScreenOf(mine.transform.position), ScreenOf(new Vector3(40, -2.7f, 0)));
		Assert.True(HostTap.Tap("TestLevel"));
		Host.Frames(2);
		Assert.True(MainView.nowinTestMode);
		Assert.False(GameObject.Find("SnapBtn"));
		Hold("ForwardInput");
		float top = -10;
		// Records the bike's highest y while the ride lasts, and stops once test mode ends or 10
		// seconds pass.
		Assert.True(Host.RunUntil(() => { if (RBike.obj) top = Mathf.Max(top, RBike.obj.transform.position.y); return !MainView.nowinTestMode; }, 10));
		Hold();
		Assert.True(top > -1, "the bike rides at -2.5 and jumped to " + top);
		Assert.False(mine.transform.Find("Model"));
		// The mine blowing up is expected to leave exactly this one entry in Host.Errors.
		Assert.Equal(new[] { "Explod---" }, Host.Errors);
		Assert.True(GameObject.Find("TestLevel") && GameObject.Find("SnapBtn"));
		Assert.False(GameObject.Find("modified_arj5_3_orgnew(Clone)"));

		Host.Run(1);
		Assert.True(HostTap.Tap("TestLevel"));
		Host.Frames(2);
		Hold("ForwardInput");
		// The second ride is held forward until the level counts as completed, for at most 20
		// seconds.
		Assert.True(Host.RunUntil(() => LevelEditorController.isLevelCompleted, 20));
		Hold();
		string code = prevCreated.overwriteLevelName;
		// The saved code is the only entry in "createulevels".
		Assert.Equal(code, PlayerPrefs.GetString("createulevels"));
		// The ramp's x is written with its default string form, so the check builds the expected
		// text the same way.
		Assert.Contains("<el name='Ramp10' xx='" + ramp.transform.position.x + "'", PlayerPrefs.GetString(code));
		Assert.Contains("<el name='Bomb1'", PlayerPrefs.GetString(code));
		Assert.Equal("false", PlayerPrefs.GetString(code + "ispublished"));
		// Still only the mine's entry: the completed ride added nothing.
		Assert.Single(Host.Errors);

		Host.Run(3);
		Assert.True(HostTap.Tap("CompleteRetry"));
		// Moved straight through its transform, with no drag, before the next ride.
		ramp.transform.position = new Vector3(40, 2, 0);
		Assert.True(HostTap.Tap("TestLevel"));
		Host.Frames(2);
		Finish();
		Assert.Equal(code, PlayerPrefs.GetString("createulevels"));
		// A later finish rewrites the same code in place instead of adding a new entry.
		Assert.Contains("<el name='Ramp10' xx='40' yy='2'", PlayerPrefs.GetString(code));
	}

	[Fact]
	public void Back_in_the_editor_asks_first_and_yes_leaves_for_the_menu()
	{
		OpenEditor();
		// Escape asks for confirmation first; the yes button then leads to the menu.
		Host.PressKey(KeyCode.Escape);
		Assert.True(HostTap.Tap("editorExitYes"));
		Host.Run(1);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void The_older_result_screens_replay_goes_back_to_editing()
	{
		OpenEditor();
		// Calls the completion directly instead of riding to the finish.
		BodyTriggerCs.mee.Levelcomplete();
		Host.Run(3);
		Assert.True(HostTap.Tap("Replay"));
		Host.Frames(2);
		Assert.False(MainView.nowinTestMode);
		Assert.True(Camera.main.enabled);
		Assert.False(GameObject.Find("Completecamera").GetComponent<Camera>().enabled);
		Assert.True(GameObject.Find("TestLevel"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void J28_editing_a_saved_level_restores_its_pieces_length_and_sky()
	{
		PlayerPrefs.SetString("createulevels", "123456");
		PlayerPrefs.SetString("123456", "<levels skyno='2_3'><el name='Ramp2' xx='12.5' yy='-1' rotz='30' /><el name='Pipe1' xx='30' yy='4' rotz='0' /></levels>");
		PlayerPrefs.SetInt("EditorHelpDone", 1);
		OpenCreated();
		// Taps the edit button of the first pager entry through the GameObject overload of
		// HostTap.Tap.
		Assert.True(HostTap.Tap(GameObject.Find("CreatedPager/Button0/EditCreated")));
		Host.Frames(2);
		Assert.Equal("LevelEditor", Application.loadedLevelName);
		Host.Run(1);
		GameObject ramp = GameObject.Find("Ramp2");
		Near(new Vector3(12.5f, -1, 0), ramp.transform.position);
		Assert.Equal(30f, ramp.transform.eulerAngles.z, 3);
		Near(new Vector3(30, 4, 0), GameObject.Find("Pipe1").transform.position);
		// With skyno '2_3' the test expects sky 2 and the finish at Endpoint3.
		Assert.Equal(2, Menu.skyboxnumber);
		Assert.Equal(GameObject.Find("Endpoint3").transform.position, GameObject.Find("LevelComplete_End").transform.position);
		// Editing keeps the level's code, so the next save overwrites it.
		Assert.Equal("123456", prevCreated.overwriteLevelName);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Saved_xml_reads_back_to_the_same_pieces()
	{
		OpenEditor();
		GameObject a = Place(13, new Vector2(400, 300));
		a.transform.eulerAngles = new Vector3(0, 0, 45);
		Place(6, new Vector2(800, 300));
		Menu.lvldistance = 2;
		// Save, reload and save again must produce the identical string, so reading and writing
		// agree on every piece, angle and length.
		LevelParser.mee.saveToServer(true);
		string code = prevCreated.overwriteLevelName;
		string saved = PlayerPrefs.GetString(code);
		LevelParser.mee.getLevelDataAt(code, true);
		Host.Run(2);
		Assert.Equal(2, MainView.allobjs.Count);
		LevelParser.mee.saveToServer(true);
		Assert.Equal(saved, PlayerPrefs.GetString(code));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void An_empty_name_keeps_create_off()
	{
		OpenCreated();
		Assert.True(HostTap.Tap("CreateNew"));
		CreateNewLevel_BM form = Object.FindObjectOfType<CreateNewLevel_BM>();
		form.inputVal.text = "";
		form.checkToactivateCreateBtn();
		// HostTap.Tap returns false for an inactive object or a disabled or non-interactable
		// button, so the button must stay off with an empty name.
		Assert.False(HostTap.Tap("CreateLevel"));
		Assert.False(PlayerPrefs.HasKey(PlayerPrefManager.Last_UserName));
	}
}
