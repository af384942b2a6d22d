// The start: does the host's (the Unity player's) part. Builds the first scene, "MainMenu" (or the one
// --scene names), and each scene the game loads from there, runs the engine loop, prints what the screen
// shows and takes typed commands: tap NAME, drag X1 Y1 X2 Y2, type NAME TEXT, hold NAME[,NAME] SECONDS,
// back, pause, resume, wait SECONDS, screen, prefs, quit.
// Options: --prefs PATH (the PlayerPrefs file), --scene NAME (start there), --installed PACKAGE[,PACKAGE]
// (the games the device holds).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	const float FrameTime = 1f / 30f, HoldTime = 1f;
	const string Commands = "commands: tap NAME, drag X1 Y1 X2 Y2, type NAME TEXT, hold NAME[,NAME] SECONDS, back, pause, resume, wait SECONDS, screen, prefs, quit";

	public static void Main(string[] args)
	{
		Console.OutputEncoding = Encoding.UTF8;
		string prefs = Path.Combine(AppContext.BaseDirectory, "playerprefs.json"), scene = Scenes.BuildOrder[0];
		List<string> installed = new List<string>();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			if (args[i] == "--prefs") prefs = args[i + 1];
			else if (args[i] == "--scene") scene = args[i + 1];
			else if (args[i] == "--installed") installed.AddRange(args[i + 1].Split(','));
		}
		Host.EchoLog = false;
		Host.Reset(prefs);
		// Each launch draws other random numbers (level codes, the daily challenge), as on a device.
		UnityEngine.Random.InitState(Environment.TickCount);
		gameConfigs.installedGames.UnionWith(installed);
		// The game's servers: the stand-ins of stubs/Servers on this machine (README says how to start them).
		LevelParser.baseUrl = MironoJsonListParser.baseUrl = "http://127.0.0.1:8080/levels/";
		DemoGUI.serverHost = "127.0.0.1";
		DemoGUI.serverPort = 4530;
		Scenes.Install();
		Host.LoadScene(scene);
		Run(1f);
		PrintScreen();

		// Piped commands run one after another at fixed frame counts, so the same input gives the same run;
		// from the keyboard the game goes on running while the player thinks.
		if (Console.IsInputRedirected)
		{
			string line;
			while ((line = Console.ReadLine()) != null)
				if (!Step(line)) return;
			return;
		}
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
			if (!Step(command)) break;
		}
	}

	// Runs one command; false when the example ends.
	static bool Step(string command)
	{
		Console.WriteLine("> " + command);
		if (!Execute(command.Trim())) return false;
		if (Host.QuitRequested) { Console.WriteLine("[device] the game quit"); return false; }
		return true;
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
		string[] parts = command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		float seconds;
		switch (words[0])
		{
			case "tap":
				if (words.Length < 2 || !Tap(words[1])) Console.WriteLine(words.Length > 1 && GameObject.Find(words[1]) != null ? words[1] + " takes no tap now" : "nothing named " + (words.Length < 2 ? "" : words[1]) + " to tap");
				break;
			case "drag":
				float[] p = new float[4];
				bool read = parts.Length == 5;
				for (int i = 0; read && i < 4; i++) read = Number(parts[i + 1], out p[i]);
				if (!read)
				{
					Console.WriteLine("drag X1 Y1 X2 Y2: screen pixels from the bottom-left");
					return true;
				}
				HostTap.Drag(new Vector2(p[0], p[1]), new Vector2(p[2], p[3]));
				break;
			case "type":
				string[] nameText = words.Length < 2 ? new string[0] : words[1].Split(new[] { ' ' }, 2);
				GameObject field = nameText.Length > 0 ? GameObject.Find(nameText[0]) : null;
				InputField input = field != null ? field.GetComponent<InputField>() : null;
				if (input == null || !input.interactable) { Console.WriteLine("no text field named " + (nameText.Length > 0 ? nameText[0] : "")); return true; }
				input.text = nameText.Length > 1 ? nameText[1] : "";
				input.onValueChanged.Invoke(input.text);
				break;
			case "hold":
				if (parts.Length != 3 || !Number(parts[2], out seconds) || !Hold(parts[1].Split(','), seconds))
				{
					Console.WriteLine("hold NAME[,NAME] SECONDS: the on-screen controls to hold down");
					return true;
				}
				break;
			case "back":
				Host.PressKey(KeyCode.Escape);
				break;
			case "pause":
			case "resume":
				// The device's home key: the game goes to the background and comes back.
				Host.ApplicationPause(words[0] == "pause");
				break;
			case "wait":
				Run(words.Length > 1 && Number(words[1], out seconds) ? seconds : 1f);
				PrintScreen();
				return true;
			case "screen":
				PrintScreen();
				return true;
			case "prefs":
				foreach (KeyValuePair<string, System.Text.Json.JsonElement> pref in PlayerPrefs.All()) Console.WriteLine("  " + pref.Key + " = " + pref.Value);
				return true;
			case "quit":
				return false;
			case "":
				return true;
			default:
				Console.WriteLine(Commands);
				return true;
		}
		Run(0.5f);
		PrintScreen();
		return true;
	}

	static bool Number(string text, out float value)
	{
		return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	// A tap: the open SDK popup takes it first; the on-screen pedals (colliders under their own camera, which
	// the game reads as touches held) are held down for a while, as a finger would.
	static bool Tap(string name)
	{
		string[] popup = gameConfigs.openPopup;
		if (popup != null && (name == popup[0] || name == popup[1]))
		{
			gameConfigs.mee.answerPopup(name == popup[0]);
			return true;
		}
		GameObject go = GameObject.Find(name);
		Camera cam = go != null && go.GetComponent<Collider>() != null ? go.GetComponentInParent<Camera>() : null;
		if (cam == null || cam == Camera.main) return HostTap.Tap(name);
		return Hold(new[] { name }, HoldTime);
	}

	// Fingers on the named on-screen controls for a while.
	static bool Hold(string[] names, float seconds)
	{
		Touch[] touches = new Touch[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			GameObject go = GameObject.Find(names[i]);
			GUIElement pad = go != null ? go.GetComponent<GUIElement>() : null;
			Camera cam = go != null ? go.GetComponentInParent<Camera>() ?? Camera.main : null;
			if (cam == null && pad == null) return false;
			touches[i] = new Touch { fingerId = i, position = pad != null ? pad.GetScreenRect().center : (Vector2)cam.WorldToScreenPoint(go.transform.position), phase = TouchPhase.Stationary };
		}
		Host.SetTouches(touches);
		Run(seconds);
		Host.SetTouches();
		return true;
	}

	static Dictionary<object, int> shown = new Dictionary<object, int>();

	// Prints the active objects a player sees: texts, buttons, images, GUI textures and tappable objects, then
	// what OnGUI drew, the open SDK popup, the multiplayer race map (where both bikes are) and what the device
	// and the services were asked since the last print.
	static void PrintScreen()
	{
		Console.WriteLine("== " + Application.loadedLevelName + " ==");
		foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<Transform>().ConvertAll())
			if (go.transform.parent == null) Print(go, 1);
		Repeats();
		int button = 0;
		foreach (string drawn in GUI.Drawn)
		{
			if (!drawn.StartsWith("button: ")) { Console.WriteLine("  [gui] " + drawn); continue; }
			Rect r = GUI.DrawnButtons[button++].Value;
			string text = drawn.Substring("button: ".Length);
			Console.WriteLine("  [gui] button: " + (text == "" || text == "null" ? "at " + At(r.center) : text));
		}
		if (gameConfigs.openPopup != null)
			Console.WriteLine("  [popup] " + gameConfigs.popups[gameConfigs.popups.Count - 1] + " [" + gameConfigs.openPopup[0] + "] [" + gameConfigs.openPopup[1] + "]");
		BikeUpgrade race = BikeUpgrade.Instance;
		if (race && race.MultiPlayerMap.activeInHierarchy)
			Console.WriteLine("  [race map] you at x " + (int)race.Bike.transform.position.x + ", opponent at x " + (int)race.OpponentBike.transform.position.x);
		Records("opened", Host.OpenedUrls);
		Records("toast", Host.Toasts);
		Records("ad asked", gameConfigs.adRequests, a => { string[] x = a.Split(':'); return x.Length == 3 ? x[0] + ", level " + x[1] + ", world " + x[2] : a; });
		Records("share", gameConfigs.shares);
		Records("facebook post", FB.feeds, Join);
		Records("facebook invite", FB.appRequests, Join);
		Records("web page", UniWebView.pagesShown);
		Records("billing", GoogleIAB.calls, c => c.StartsWith("purchase") || c.StartsWith("consume") ? c : null);
		Records("play games", Prime31.PlayGameServices.calls);
		Records("error", Host.Errors, e => { string[] lines = e.Split('\n'); return lines.Length > 1 ? lines[0].Trim() + " " + lines[1].Trim() : e; });
	}

	// One line for each record added to the list since the last print; a record repeated prints once with its count.
	static void Records<T>(string tag, List<T> list, Func<T, string> text = null)
	{
		int from;
		shown.TryGetValue(list, out from);
		if (from > list.Count) from = 0;
		string last = null;
		int times = 0;
		for (int i = from; i <= list.Count; i++)
		{
			string line = i < list.Count ? (text != null ? text(list[i]) : list[i].ToString()) : null;
			if (i < list.Count && line == null) continue;
			if (line == last) { times++; continue; }
			if (last != null) Console.WriteLine("  [" + tag + "] " + last + (times > 1 ? " (" + times + " times)" : ""));
			last = line;
			times = 1;
		}
		shown[list] = list.Count;
	}

	static string Join(Dictionary<string, string> fields)
	{
		List<string> parts = new List<string>();
		foreach (KeyValuePair<string, string> f in fields) if (!string.IsNullOrEmpty(f.Value)) parts.Add(f.Key + "=" + f.Value);
		return string.Join(", ", parts);
	}

	static string At(Vector2 screenPoint)
	{
		return (int)screenPoint.x + " " + (int)screenPoint.y;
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
		if (button != null) return "[" + go.name + "]" + Skin(button.image) + (button.enabled && button.interactable ? "" : " (off)");
		if (toggle != null) return "[" + go.name + "] " + (toggle.isOn ? "on" : "off");
		if (text != null) return text.text != "" ? go.name + ": " + text.text : null;
		if (guiText != null) return guiText.text != "" ? go.name + ": " + guiText.text : null;
		if (mesh != null) return mesh.text != "" ? go.name + ": " + mesh.text : null;
		if (input != null) return go.name + ": \"" + input.text + "\" (type " + go.name + " TEXT)";
		if (guiTexture != null && guiTexture.enabled) return "<" + go.name + ">";
		return Tappable(go);
	}

	// The skin a script gave a button (a sound or sign-in button shows its state so).
	static string Skin(Image image)
	{
		return image != null && image.overrideSprite != null && image.overrideSprite.name != "" ? " " + image.overrideSprite.name : "";
	}

	// An object of the 3D stage that takes a finger (OnMouse* handlers, an on-screen control under its own
	// camera, or a level editor's piece and the move / turn planes of its RTController) and where it is on the screen.
	static string Tappable(GameObject go)
	{
		Collider c = go.GetComponent<Collider>();
		Collider2D c2 = go.GetComponent<Collider2D>();
		if (c == null && c2 == null) return null;
		Camera cam = go.GetComponentInParent<Camera>();
		bool control = cam != null && cam != Camera.main;
		if (!control)
		{
			cam = Camera.main;
			bool handles = RTController.InventortList.Contains(go) || go.GetComponentInParent<RTController>() != null;
			foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
				foreach (string m in new[] { "OnMouseDown", "OnMouseUp", "OnMouseUpAsButton", "OnMouseDrag" })
					handles |= mb.GetType().GetMethod(m, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic) != null;
			if (!handles || cam == null) return null;
		}
		Vector3 p = cam.WorldToScreenPoint(c != null ? c.bounds.center : c2.bounds.center);
		if (p.z < 0f || !HostTap.OnScreen(p)) return null;
		return "(" + go.name + ") at " + At(p);
	}

	// The old GUI hides its elements by moving them off the screen.
	static bool OnScreen(Rect r)
	{
		return r.xMax > 0 && r.xMin < Screen.width && r.yMax > 0 && r.yMin < Screen.height;
	}
}
