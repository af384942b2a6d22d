/*
 * Exercises scenery, camera, screen-fitting, photo and plugin behaviours one at a time on bare
 * GameObjects. Each test adds the component under test, sets its fields directly, then steps the
 * host by whole frames (Frames) or by simulated seconds (Run) before reading transforms, drawn GUI
 * output or static arrays. Screen.width and capture.Photosarray are static and shared between
 * tests, which is why the tests that change them restore or reset them afterwards.
 */
using UnityEngine;
using Xunit;

// J34: scenery and helper behaviours run through the engine loop.
public class UtilitiesTests : GameTest
{
	[Fact]
	public void J34_Rotate_turns_its_object_about_the_chosen_axis_each_frame()
	{
		GameObject gear = new GameObject("Gear");
		Rotate rotate = gear.AddComponent<Rotate>();
		rotate._myAxis = Rotate.myEnum.z;
		rotate.speed = 90f;

		// Thirty frames reaching 90 degrees at 90 degrees per second means the host steps 1/30 s
		// per frame.
		Host.Frames(30);

		Assert.InRange(gear.transform.localEulerAngles.z, 89f, 91f);
	}

	[Fact]
	public void J34_movers_go_there_and_back_and_scroll_their_texture()
	{
		GameObject lift = new GameObject("Lift");
		lift.AddComponent<Loopmove>();
		GameObject ladder = new GameObject("Ladder");
		ladder.AddComponent<pingPongMove>();
		GameObject water = new GameObject("Water");
		water.AddComponent<MeshRenderer>();
		water.AddComponent<MaterialMover>();

		// After 2 s the ladder is near the top of its path at y 3, and the texture offset has
		// reached about 2, roughly one unit per second. At 3 s the lift is near its top of 5 while
		// the ladder is on its way back down. At 6 s the lift is back near 0.
		Host.Run(2f);
		Assert.InRange(ladder.transform.position.y, 2.8f, 3.01f);
		Assert.InRange(water.GetComponent<Renderer>().material.GetTextureOffset("_MainTex").x, 1.9f, 2.1f);
		Host.Run(1f);
		Assert.InRange(lift.transform.position.y, 4.9f, 5f);
		Assert.InRange(ladder.transform.position.y, 1.3f, 1.7f);
		Host.Run(3f);
		Assert.InRange(lift.transform.position.y, 0f, 0.25f);
	}

	[Fact]
	public void J34_WindowOpen_moves_the_window_to_its_place()
	{
		WindowOpen window = new GameObject("Window").AddComponent<WindowOpen>();
		window.FollowWindowPos = new GameObject("WindowPos");
		window.FollowWindowPos.transform.position = new Vector3(0f, 2f, 0f);

		// Three seconds are enough for the window to land exactly on the target position.
		Host.Run(3f);

		Assert.Equal(new Vector3(0f, 2f, 0f), window.transform.position);
	}

	[Fact]
	public void J34_SmoothFollow2_eases_the_camera_behind_its_target()
	{
		Transform bike = new GameObject("Bike").transform;
		bike.position = new Vector3(10f, 0f, 0f);
		SmoothFollow2 follow = new GameObject("Camera").AddComponent<SmoothFollow2>();
		follow.target = bike;

		Host.Run(3f);

		// The camera ends up 3 units above the bike and 3 units behind it on z, facing the bike,
		// with its right axis lined up with the bike's.
		Assert.True(Vector3.Distance(follow.transform.position, new Vector3(10f, 3f, -3f)) < 0.05f);
		Assert.True(Vector3.Angle(follow.transform.forward, bike.position - follow.transform.position) < 1f);
		Assert.True(Vector3.Angle(follow.transform.right, bike.right) < 1f);
	}

	[Fact]
	public void J34_camfollow_turns_Player1_as_the_player_turns()
	{
		GameObject bike = new GameObject("Bike");
		bike.tag = "Player";
		bike.transform.eulerAngles = new Vector3(0f, 90f, 0f);
		Transform follower = new GameObject("Player1").transform;
		// No fields are set on camfollow, so the Player tag and the name Player1 are the only
		// links between the three objects.
		new GameObject("Camera").AddComponent<camfollow>();

		Host.Frames(1);

		Assert.InRange(follower.eulerAngles.y, 89f, 91f);
	}

	[Fact]
	public void J34_screen_fitting_scales_GUI_textures_and_world_menus_with_the_screen()
	{
		int width = Screen.width;
		// At a width of 1600 everything scales by 1.25: a 200 by 100 inset becomes 250 by 125, and
		// the sign's x goes from 2 to 2.5. The finally block puts the static width back for later
		// tests.
		Screen.width = 1600;
		try
		{
			GameObject controls = new GameObject("Controls");
			GUITexture accel = SceneKit.GuiTexture("Accel", controls, 0.9f, 0.1f, 200, 100);
			new GameObject("Fitter").AddComponent<Scalecontrols>();
			GUITexture label = SceneKit.GuiTexture("Play", new GameObject("Page"), 0.5f, 0.5f, 200, 100);
			label.gameObject.AddComponent<fittext>();
			GameObject sign = new GameObject("Sign");
			sign.transform.position = new Vector3(2f, 1f, 0f);
			sign.AddComponent<adjustToScreen>().ShouldScale = true;

			Host.Frames(1);

			Assert.Equal(new Rect(0, 0, 250, 125), accel.pixelInset);
			Assert.Equal("Playa_Page", label.name);
			Assert.Equal(new Rect(0, 0, 250, 125), label.pixelInset);
			Assert.Equal(new Vector3(2.5f, 1f, 0f), sign.transform.position);
			Assert.Equal(new Vector3(1.25f, 1f, 1f), sign.transform.localScale);
		}
		finally
		{
			Screen.width = width;
		}
	}

	[Fact]
	public void J34_capture_keeps_a_photo_that_showphotos_shows()
	{
		capture camera = new GameObject("Capture").AddComponent<capture>();
		showphotos album = new GameObject("Album").AddComponent<showphotos>();
		album.Image[0] = SceneKit.Image("Photo", null);
		Host.Frames(1);

		// The photo is stored only after a frame has passed. ShowImage then moves it into the
		// album image and empties the slot.
		camera.CapaturePic();
		Host.Frames(1);
		Assert.NotNull(capture.Photosarray[0]);
		album.ShowImage();

		Assert.NotNull(album.Image[0].overrideSprite);
		Assert.Null(capture.Photosarray[0]);
	}

	[Fact]
	public void J34_capture_keeps_each_photo_until_reset()
	{
		capture camera = new GameObject("Capture").AddComponent<capture>();
		Host.Frames(1);

		camera.CapaturePic();
		Host.Frames(1);
		camera.CapaturePic();
		Host.Frames(1);

		Assert.NotNull(capture.Photosarray[1]);
		// Resetcapture runs at the end because Photosarray is static and shared with the other
		// capture test.
		camera.Resetcapture();
	}
}

public class UtilitiesPluginTests : GameTest
{
	[Fact]
	public void J34_FixGUITextCS_shows_Arabic_in_joined_right_to_left_forms()
	{
		GameObject label = new GameObject("Title");
		label.AddComponent<GUIText>();
		FixGUITextCS fix = label.AddComponent<FixGUITextCS>();
		// The expected GUIText string is compared character for character against what the
		// component writes.
		fix.text = "سلام 12";

		Host.Frames(1);

		string shown = label.GetComponent<GUIText>().text;
		Assert.Equal("١٢ ﻡﻼﺳ", shown);
	}

	[Fact]
	public void J34_a_swipe_moves_the_Example3DObjectCharacter_carousel()
	{
		GameObject carousel = new GameObject("Carousel");
		Example3DObjectCharacter character = carousel.AddComponent<Example3DObjectCharacter>();
		// With five items the swipe starts at the last index, 4. Dragging 600 pixels to the right
		// moves back two items to index 2, and that item ends up centred near x 0.
		character.obj = new Transform[5];
		for (int i = 0; i < 5; i++)
			character.obj[i] = new GameObject("Item" + i).transform;
		Host.Frames(1);
		SwipeControl swipe = carousel.GetComponent<SwipeControl>();
		Assert.Equal(4, swipe.currentValue);

		Host.MouseDown(new Vector2(300, 360));
		Host.Frames(1);
		Host.MouseMove(new Vector2(900, 360));
		Host.Frames(1);
		Host.MouseUp(new Vector2(900, 360));
		Host.Frames(60);

		Assert.Equal(2, swipe.currentValue);
		Assert.InRange(character.obj[2].position.x, -0.5f, 0.5f);
	}

	[Fact]
	public void J34_ReporterGUI_draws_the_logged_lines()
	{
		GameObject viewer = new GameObject("Reporter");
		viewer.AddComponent<Reporter>();
		viewer.AddComponent<ReporterGUI>();

		Debug.Log("checkpoint reached");
		Host.Frames(1);

		// GUI.Drawn records each drawn label as text prefixed with "label: ".
		Assert.Contains("label: [Log] checkpoint reached", GUI.Drawn);
	}

	[Fact]
	public void J34_Fix3dTextCS_shows_Arabic_on_a_TextMesh()
	{
		GameObject sign = new GameObject("Sign");
		sign.AddComponent<TextMesh>();
		sign.AddComponent<Fix3dTextCS>().text = "سلام";

		Host.Frames(1);

		Assert.Equal("ﻡﻼﺳ", sign.GetComponent<TextMesh>().text);
	}

	[Fact]
	public void J34_web_view_pages_load_and_pass_page_messages()
	{
		LocalHTMLSceneManager pages = new GameObject("Pages").AddComponent<LocalHTMLSceneManager>();
		// The link's query has one escaped value and one bare key. The message must decode the
		// escaped value and keep only that one argument.
		pages.htmlText = "<a href='uniwebview://close?reason=all%20done&x'>Close</a>";
		pages.LoadFromText();
		UniWebView view = GameObject.Find("WebView").GetComponent<UniWebView>();
		Assert.True(view.shown && view.toolBarShow);
		Assert.Equal(pages.htmlText, view.loadedHtml);

		UniWebViewMessage got = new UniWebViewMessage();
		view.OnReceivedMessage += (v, m) => got = m;
		view.Navigate("uniwebview://close/?reason=all%20done&x");
		Assert.Equal("uniwebview", got.scheme);
		Assert.Equal("close", got.path);
		Assert.Single(got.args);
		Assert.Equal("all done", got.args["reason"]);

		pages.fileName = "help.html";
		pages.LoadFromFile();
		// The file load goes to a second UniWebView component on the same WebView object.
		Assert.EndsWith("help.html", GameObject.Find("WebView").GetComponents<UniWebView>()[1].loadedUrl);
	}

	[Fact]
	public void J34_ImageDisplayXYHorizontal_swipes_along_its_strip()
	{
		// Registering a texture at this resource path lets the drawn output show "Box" as proof
		// that the display loaded it.
		Host.RegisterResource("Inventory/BoxBiglThin", new Texture2D(200, 100) { name = "Box" });
		GameObject strip = new GameObject("Strip");
		strip.AddComponent<SwipeControlXY>();
		ImageDisplayXYHorizontal display = strip.AddComponent<ImageDisplayXYHorizontal>();
		display.dot = new[] { new Texture2D(8, 8) { name = "Dot" }, new Texture2D(8, 8) { name = "DotOn" } };
		Host.Frames(1);

		// A 400-pixel swipe to the left must move the strip's smooth value to 2 and light the
		// active dot.
		Host.MouseDown(new Vector2(700, 360));
		Host.Frames(1);
		Host.MouseMove(new Vector2(300, 360));
		Host.Frames(1);
		Host.MouseUp(new Vector2(300, 360));
		Host.Run(2f);

		Assert.Equal(2f, strip.GetComponent<SwipeControlXY>().smoothValue.x);
		Assert.Contains("texture: DotOn", GUI.Drawn);
		Assert.Contains("texture: Box", GUI.Drawn);
	}
}
