// The old front end's "Userlevelcomplete" scene: Level_User's result screen (score, time bonus, cash,
// daily-challenge time) with its GUITexture buttons.
using UnityEngine;

public static class UserlevelcompleteScene
{
	public static void Build()
	{
		GameObject screen = SceneKit.Obj("Levelcompletesetup");
		screen.AddComponent<AudioSource>();
		screen.AddComponent<Level_User>();
		// Items are read five at a time: name, x, y, width and height. Width and height must be
		// boxed ints for the (int) casts, and the positions must be float literals. Entries at
		// 1.5, -1.5 or -1 lie outside the 0 to 1 range.
		object[] items =
		{
			"Bg", 0f, 0f, 1280, 720, "Box", 0.1f, 0.2f, 1024, 500, "LevelscoreGui", 1.5f, 0.5f, 400, 300,
			"Fb", -1.5f, 0.3f, 150, 150, "Moregames", 0.1f, -1f, 200, 60, "Replay", 0.35f, -1f, 200, 60,
			"Next", 0.6f, -1f, 200, 60, "Coins", 0.79f, 1.5f, 250, 60, "Footerup", 0.05f, 1.5f, 900, 60,
			"Home", 0.02f, 1.5f, 60, 60, "Title", 0.3f, 1.5f, 400, 60, "DailyChallenge", 0.3f, 0.6f, 400, 100,
			"Congrats", 0.3f, 0.75f, 400, 100, "Bonus", 1.5f, 0.4f, 200, 200, "Time", 1.5f, 0.4f, 200, 200
		};
		for (int i = 0; i < items.Length; i += 5)
			SceneKit.GuiTexture((string)items[i], screen, (float)items[i + 1], (float)items[i + 2], (int)items[i + 3], (int)items[i + 4]);
		// Texts is a separate top-level object: the score texts start at x 1.5 and Cash at y 1.5.
		GameObject texts = SceneKit.Obj("Texts");
		foreach (string t in new[] { "Scorelevel", "Flipsscore", "Timebonus", "Totallevelscore" })
			SceneKit.GuiText(t, texts, 1.5f, 0.5f);
		SceneKit.GuiText("Cash", texts, 0.86f, 1.5f);
	}
}
