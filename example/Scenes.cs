// The scenes of the game, built in code as their scene files would hold them.
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Scenes
{
	// Build order (Application.LoadLevel(int) and loadedLevel use it).
	public static readonly string[] BuildOrder = { "MainMenu", "InGameNew", "LevelEditor", "LEVEL_USERS", "Menu", "Loading", "LEVEL1", "Userlevelcomplete", "Premenu", "NewLevelComplete", "Gamewin" };

	// Makes SceneManager.sceneLoaded build each scene the game loads.
	public static void Install()
	{
		Host.Scenes = BuildOrder;
		SceneManager.sceneLoaded += (scene, mode) => Build(scene.name);
	}

	// Each scene is built by the static Build() of the class named after it: "MainMenu" -> MainMenuScene.
	public static void Build(string name)
	{
		System.Type scene = typeof(Scenes).Assembly.GetType(name + "Scene");
		if (scene == null) Debug.Log("[host] scene " + name + " has no objects here");
		else scene.GetMethod("Build").Invoke(null, null);
	}
}
