// The start: does the host's (the Unity player's) part. Builds the first scene, "MainMenu", and each scene
// the game loads from there, runs the engine loop in real time, prints what the screen shows and takes
// typed commands: tap NAME, back, wait SECONDS, screen, prefs, quit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	const float FrameTime = 1f / 30f, HoldTime = 1f;

	public static void Main(string[] args)
	{
		Console.OutputEncoding = Encoding.UTF8;
		string prefs = args.Length > 1 && args[0] == "--prefs" ? args[1] : Path.Combine(AppContext.BaseDirectory, "playerprefs.json");
		Host.EchoLog = false;
		Host.Reset(prefs);
		// The game's servers: the stand-ins of stubs/Servers on this machine (README says how to start them).
		LevelParser.baseUrl = MironoJsonListParser.baseUrl = "http://127.0.0.1:8080/levels/";
		DemoGUI.serverHost = "127.0.0.1";
		DemoGUI.serverPort = 4530;
		Scenes.Install();
		Host.LoadScene(Scenes.BuildOrder[0]);
		Run(1f);
		PrintScreen();

		Queue<string> commands = new Queue<string>();
		bool inputClosed = false;
		Thread reader = new Thread(() =>
		{
			string line;
			while ((line = Console.ReadLine()) != null) lock (commands) commands.Enqueue(line);
			inputClosed = true;
		});
		reader.IsBackground = true;
		reader.Start();

		while (true)
		{
			string command = null;
			lock (commands) if (commands.Count > 0) command = commands.Dequeue();
			if (command == null)
			{
				if (inputClosed) lock (commands) if (commands.Count == 0) break;
				Run(FrameTime);
				continue;
			}
			Console.WriteLine("> " + command);
			if (!Execute(command.Trim())) break;
			if (Host.QuitRequested) { Console.WriteLine("[device] the game quit"); break; }
		}
	}

	// Runs the loop for the given real time.
	static void Run(float seconds)
	{
		for (float t = 0f; t < seconds; t += FrameTime)
		{
			Host.Frame(FrameTime);
			Thread.Sleep((int)(FrameTime * 1000));
		}
	}

	static bool Execute(string command)
	{
		string[] words = command.Split(new[] { ' ' }, 2);
		switch (words[0])
		{
			case "tap":
				if (words.Length < 2 || !Tap(words[1])) Console.WriteLine("nothing named " + (words.Length < 2 ? "" : words[1]) + " to tap");
				Run(0.5f);
				PrintScreen();
				return true;
			case "back":
				Host.PressKey(KeyCode.Escape);
				Run(0.5f);
				PrintScreen();
				return true;
			case "wait":
				float seconds;
				Run(words.Length > 1 && float.TryParse(words[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds) ? seconds : 1f);
				PrintScreen();
				return true;
			case "screen":
				PrintScreen();
				return true;
			case "prefs":
				foreach (KeyValuePair<string, System.Text.Json.JsonElement> p in PlayerPrefs.All()) Console.WriteLine("  " + p.Key + " = " + p.Value);
				return true;
			case "quit":
				return false;
			case "":
				return true;
			default:
				Console.WriteLine("commands: tap NAME, back, wait SECONDS, screen, prefs, quit");
				return true;
		}
	}

	// A tap; the on-screen pedals (colliders under their own camera, which the game reads as touches held)
	// are held down for a while, as a finger would.
	static bool Tap(string name)
	{
		GameObject go = GameObject.Find(name);
		Camera cam = go != null && go.GetComponent<Collider>() != null ? go.GetComponentInParent<Camera>() : null;
		if (cam == null || cam == Camera.main) return HostTap.Tap(name);
		Host.SetTouches(new Touch { position = cam.WorldToScreenPoint(go.transform.position) });
		Run(HoldTime);
		Host.SetTouches();
		return true;
	}

	static int urlsShown, toastsShown;

	// Prints the active objects a player sees: texts, buttons, images and GUI textures, then what OnGUI drew.
	static void PrintScreen()
	{
		Console.WriteLine("== " + Application.loadedLevelName + " ==");
		foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<Transform>().ConvertAll())
			if (go.transform.parent == null) Print(go, 1);
		Repeats();
		foreach (string drawn in GUI.Drawn) Console.WriteLine("  [gui] " + drawn);
		for (; urlsShown < Host.OpenedUrls.Count; urlsShown++) Console.WriteLine("  [opened] " + Host.OpenedUrls[urlsShown]);
		for (; toastsShown < Host.Toasts.Count; toastsShown++) Console.WriteLine("  [toast] " + Host.Toasts[toastsShown]);
	}

	static IEnumerable<GameObject> ConvertAll(this Transform[] all)
	{
		foreach (Transform t in all) yield return t.gameObject;
	}

	static string lastName, lastIndent;
	static int repeats;

	// A run of objects of one name (the items of a list) prints its first and a count.
	static void Repeats()
	{
		if (repeats > 0) Console.WriteLine(lastIndent + "(and " + repeats + " more " + lastName + ")");
		lastName = null;
		repeats = 0;
	}

	static void Print(GameObject go, int depth)
	{
		if (!go.activeInHierarchy) return;
		string what = Describe(go);
		if (what != null && go.name == lastName) repeats++;
		else if (what != null)
		{
			Repeats();
			lastName = go.name;
			lastIndent = new string(' ', depth * 2);
			Console.WriteLine(lastIndent + what);
		}
		foreach (Transform child in go.transform) Print(child.gameObject, what != null ? depth + 1 : depth);
	}

	static string Describe(GameObject go)
	{
		GUIElement element = go.GetComponent<GUIElement>();
		if (element != null && !OnScreen(element.GetScreenRect())) return null;
		Button button = go.GetComponent<Button>();
		Toggle toggle = go.GetComponent<Toggle>();
		Text text = go.GetComponent<Text>();
		GUIText guiText = go.GetComponent<GUIText>();
		TextMesh mesh = go.GetComponent<TextMesh>();
		GUITexture guiTexture = go.GetComponent<GUITexture>();
		InputField input = go.GetComponent<InputField>();
		if (button != null) return "[" + go.name + "]" + (button.enabled && button.interactable ? "" : " (off)");
		if (toggle != null) return "[" + go.name + "] " + (toggle.isOn ? "on" : "off");
		if (text != null) return text.text != "" ? go.name + ": " + text.text : null;
		if (guiText != null) return guiText.text != "" ? go.name + ": " + guiText.text : null;
		if (mesh != null) return mesh.text != "" ? go.name + ": " + mesh.text : null;
		if (input != null) return go.name + ": " + input.text;
		if (guiTexture != null && guiTexture.enabled) return "<" + go.name + ">";
		return null;
	}

	// The old GUI hides its elements by moving them off the screen.
	static bool OnScreen(Rect r)
	{
		return r.xMax > 0 && r.xMin < Screen.width && r.yMax > 0 && r.yMin < Screen.height;
	}
}
