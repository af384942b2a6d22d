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

		Host.Frames(30);

		Assert.InRange(gear.transform.localEulerAngles.z, 89f, 91f);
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

		Assert.Contains("label: [Log] checkpoint reached", GUI.Drawn);
	}
}
