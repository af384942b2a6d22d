// The old front end's level scene "LEVEL1": the rider with its triggers, the intro camera fly-over with
// Skip, the GUITexture controls, help arrows and pause menu of Leveltarget, and the finish line.
using UnityEngine;

public static class LEVEL1Scene
{
	public static void Build()
	{
		// The 64×64 "Pause" texture is registered ahead of every component the scene adds.
		Host.RegisterResource("Pause", new Texture2D(64, 64) { name = "Pause" });
		Leveltarget target = SceneKit.Add<Leveltarget>("Leveltarget");
		target.gameObject.AddComponent<AudioSource>();
		target.Targettime = 60;
		target.Score = 1500;
		// Clip order is fixed: index 0 is "Race" and index 1 is "Finish".
		target.Audiosounds = new[] { new AudioClip { name = "Race" }, new AudioClip { name = "Finish" } };
		SceneKit.Add<Levelfail>("Levelfail");

		GameObject pause = SceneKit.Obj("Pausesetup");
		target.Pausesetup = pause.transform;
		// The backdrop and the box are half grey at alpha 0; the last argument rises from 2 to
		// 2.5, and to 3 for the buttons below.
		SceneKit.GuiTexture("Pausebg", pause, 0f, 0f, 1280, 720, 2f).color = new Color(0.5f, 0.5f, 0.5f, 0f);
		SceneKit.GuiTexture("Pausebox", pause, 0.25f, 0.2f, 640, 440, 2.5f).color = new Color(0.5f, 0.5f, 0.5f, 0f);
		string[] buttons = { "Pausehome", "Pausereplay", "Pausesound", "Pausemoregames", "Pausecontinue" };
		// All five buttons share x 1.5 and height 100, and only Pausecontinue gets y 0.6 and width
		// 300; "Pausehome", for example, gets (1.5, 0.35, 100, 100, 3).
		foreach (string b in buttons)
			SceneKit.GuiTexture(b, pause, 1.5f, b == "Pausecontinue" ? 0.6f : 0.35f, b == "Pausecontinue" ? 300 : 100, 100, 3f);

		GameObject help = SceneKit.Obj("Helptextures");
		// Brakehelp and Lefthelp go to x 0.1 and the other three to x 0.6, all at y -1.5.
		foreach (string h in new[] { "Accelhelp", "Brakehelp", "Righthelp", "Lefthelp", "Boosthelp" })
			SceneKit.GuiTexture(h, help, h == "Brakehelp" || h == "Lefthelp" ? 0.1f : 0.6f, -1.5f, 300, 150);
		GameObject controls = SceneKit.Obj("Controls");
		string[] pads = { "Brake", "Leanleft", "Leanright", "Accelerate" };
		// The test i < 2 puts Brake and Leanleft on the left, at x 0.02 and 0.13. Leanright and
		// Accelerate go on the right, at 0.67 and 0.78.
		for (int i = 0; i < pads.Length; i++)
			SceneKit.GuiTexture(pads[i], controls, i < 2 ? 0.02f + 0.11f * i : 0.67f + 0.11f * (i - 2), 0.03f, 120, 120);
		SceneKit.GuiTexture("LevelReplay", null, 1.5f, 0.4f, 150, 80);
		SceneKit.GuiTexture("LevelHome", null, 1.5f, 0.25f, 150, 80);
		// Skip starts disabled. Alpha is a full-frame black layer at alpha 0, with the scene's
		// highest last argument, 4.
		SceneKit.GuiTexture("Skip", null, 0.88f, 0.85f, 120, 60).enabled = false;
		SceneKit.GuiTexture("Alpha", null, 0f, 0f, 1280, 720, 4f).color = new Color(0f, 0f, 0f, 0f);

		Camera main = SceneKit.Add<Camera>("Main Camera");
		main.tag = "MainCamera";
		main.transform.position = new Vector3(0f, 3f, -10f);
		Camera intro = SceneKit.Add<Camera>("IntroCamera");
		intro.tag = "Cam2";
		intro.transform.position = new Vector3(60f, 15f, -30f);
		Introcam fly = intro.gameObject.AddComponent<Introcam>();
		// The fly-over lands on its first waypoint, the main camera's place, and hands over there.
		fly.speed = 8f;
		fly.waypointRadius = 0f;
		fly.waypoints = new Transform[3];
		for (int i = 0; i < 3; i++)
		{
			fly.waypoints[i] = SceneKit.Obj("Waypoint" + (i + 1)).transform;
			// The waypoints run (0, 3, -10), (30, 7, -10) and (60, 11, -10), while the intro
			// camera starts at (60, 15, -30).
			fly.waypoints[i].position = new Vector3(i * 30f, 3f + 4f * i, -10f);
		}

		GameObject rider = SceneKit.Obj("Playerpos");
		// A kinematic Rigidbody without gravity is not moved by physics, yet it lets the rider's
		// triggers report contacts, because Unity needs a Rigidbody on one side of a trigger pair.
		Rigidbody body = rider.AddComponent<Rigidbody>();
		body.isKinematic = true;
		body.useGravity = false;
		rider.AddComponent<BoxCollider>().isTrigger = true;
		rider.AddComponent<triggercheck>();
		rider.AddComponent<Motorcycle_Controller>();
		SceneKit.Add<BoxCollider>("body trigger", rider).isTrigger = true;
		GameObject wheel = SceneKit.Obj("Frontwheel", rider);
		wheel.tag = "Frontwheel";
		wheel.transform.localPosition = new Vector3(0.8f, 0f, 0f);
		wheel.AddComponent<BoxCollider>().size = new Vector3(0.6f, 0.6f, 0.6f);

		// Savepoint, Boost and Finishline lie along x at 40, 80 and 200.
		Trigger("Savepoint", "Savepoint1", 40f);
		Trigger("Boost", "Untagged", 80f);
		GameObject finish = Trigger("Finishline", "Finish", 200f);
		Finishblast blast = finish.AddComponent<Finishblast>();
		blast.blastobj = SceneKit.Obj("Blasts1", finish).transform;
		blast.blastobj2 = SceneKit.Obj("Blasts2", finish).transform;
		SceneKit.Obj("Firework1", blast.blastobj.gameObject);
		SceneKit.Obj("Firework2", blast.blastobj2.gameObject);
	}

	/// <summary>
	/// Makes a named, tagged trigger box of default size at (x, 0, 0) and returns it so the caller
	/// can add more, as the finish line does.
	/// </summary>
	static GameObject Trigger(string name, string tag, float x)
	{
		GameObject go = SceneKit.Obj(name);
		go.tag = tag;
		go.transform.position = new Vector3(x, 0f, 0f);
		go.AddComponent<BoxCollider>().isTrigger = true;
		return go;
	}
}
