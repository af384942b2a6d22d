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
