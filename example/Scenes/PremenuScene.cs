// The old front end's splash scene: Premenu plays its sound and fades in the title, then opens "Menu"; the
// level server client kept from here checks the version first, and its update popup holds the splash.
using UnityEngine;

public static class PremenuScene
{
	public static void Build()
	{
		LevelEditorScene.Menu_and_Sdk();
		Object.DontDestroyOnLoad(Object.FindObjectOfType<gameConfigs>().gameObject);
		GameObject splash = SceneKit.Obj("Premenu");
		splash.AddComponent<AudioSource>();
		splash.AddComponent<Premenu>();
		SceneKit.GuiTexture("Title", null, 0.5f, 0.6f, 640, 200).color = new Color(0.5f, 0.5f, 0.5f, 0f);
	}
}
