// Stands in for the Unity engine: the host side (what the Unity player does around the scripts) and the
// platform services the scripts call: Input, Screen, Application, PlayerPrefs, Debug, Resources, WWW.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
	// The host-side API: the example and the tests build scenes, run frames and give input through it.
	public static class Host
	{
		// Scene names in build order (Application.LoadLevel(int) and loadedLevel use it).
		public static string[] Scenes = new string[0];
		public static List<string> OpenedUrls = new List<string>();
		public static List<string> Errors = new List<string>();
		public static List<string> Toasts = new List<string>();
		public static bool QuitRequested;
		public static bool EchoLog = true;
		internal static Dictionary<string, Object> s_resources = new Dictionary<string, Object>();

		// Clears every object, the loop, input, records and handlers; PlayerPrefs are read from prefsPath.
		public static void Reset(string prefsPath)
		{
			Engine.Reset();
			SceneManagement.SceneManager.ClearHandlers();
			Application.ClearHandlers();
			s_resources.Clear();
			Time.s_time = Time.s_deltaTime = Time.s_fixedTime = Time.s_unscaled = Time.s_realtime = 0f;
			Time.timeScale = 1f;
			Input.Clear();
			OpenedUrls.Clear(); Errors.Clear(); Toasts.Clear(); QuitRequested = false;
			Application.s_loadedLevelName = ""; Application.s_loadedLevel = -1;
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			AudioListener.volume = 1f;
			Random.InitState(1);
			PlayerPrefs.Load(prefsPath);
		}

		// Loads a scene now (the first scene of a run): SceneManager.sceneLoaded builds its objects.
		public static void LoadScene(string name)
		{
			Engine.RequestScene(name);
			Engine.LoadPendingScene();
		}

		// Makes obj what Resources.Load(path) returns; a GameObject becomes a prefab (outside the scene).
		public static void RegisterResource(string path, Object obj)
		{
			GameObject go = obj as GameObject;
			if (go != null && !go.m_isAsset)
			{
				List<KeyValuePair<GameObject, bool>> before = Engine.ActivityOf(go);
				go.m_isAsset = true;
				Engine.ActivityChanged(before);
			}
			s_resources[path] = obj;
		}

		// One frame of the player loop, dt seconds of unscaled time.
		public static void Frame(float dt)
		{
			Engine.s_frame++;
			float scaled = Math.Min(dt, Time.maximumDeltaTime) * Time.timeScale;
			Time.s_unscaled = dt; Time.s_realtime += dt;
			Time.s_deltaTime = scaled; Time.s_time += scaled;
			Input.BeginFrame();
			Engine.RunStarts();
			while (Time.s_fixedTime + Time.fixedDeltaTime <= Time.s_time)
			{
				Time.s_fixedTime += Time.fixedDeltaTime;
				Engine.s_inFixed = true;
				try { Engine.Broadcast("FixedUpdate"); Physics.FixedStep(Time.fixedDeltaTime); }
				finally { Engine.s_inFixed = false; }
			}
			MouseEvents();
			Engine.RunStarts();
			Engine.Broadcast("Update");
			Engine.RunInvokes();
			Engine.RunCoroutines(false);
			Engine.Broadcast("LateUpdate");
			GUI.BeginFrame();
			foreach (MonoBehaviour mb in Engine.Behaviours("OnGUI")) { GUI.BeforeScript(); Engine.Call(mb, "OnGUI"); }
			Engine.RunCoroutines(true);
			Engine.RunDestroys();
			if (Engine.s_pendingScene != null) Engine.LoadPendingScene();
		}

		public static void Frames(int count) { for (int i = 0; i < count; i++) Frame(1f / 30f); }
		public static void Run(float seconds) { for (float t = 0; t < seconds; t += 1f / 30f) Frame(1f / 30f); }

		// Runs frames until the condition holds (real time passes too, for web requests); false on time-out.
		public static bool RunUntil(Func<bool> condition, float maxSeconds)
		{
			DateTime end = DateTime.Now.AddSeconds(maxSeconds);
			while (!condition())
			{
				if (DateTime.Now > end) return false;
				Frame(1f / 30f);
				System.Threading.Thread.Sleep(1);
			}
			return true;
		}

		static GameObject s_mouseTarget;
		static void MouseEvents()
		{
			if (Input.GetMouseButtonDown(0))
			{
				s_mouseTarget = Pick(Input.mousePosition);
				if (s_mouseTarget != null) Engine.SendTo(s_mouseTarget, "OnMouseDown", null);
			}
			else if (Input.GetMouseButton(0) && s_mouseTarget != null) Engine.SendTo(s_mouseTarget, "OnMouseDrag", null);
			if (Input.GetMouseButtonUp(0) && s_mouseTarget != null)
			{
				GameObject t = s_mouseTarget;
				s_mouseTarget = null;
				Engine.SendTo(t, "OnMouseUp", null);
				if (Pick(Input.mousePosition) == t) Engine.SendTo(t, "OnMouseUpAsButton", null);
			}
		}

		// The object OnMouse* messages go to at a screen point: a GUI element first, then colliders.
		public static GameObject Pick(Vector3 screenPoint)
		{
			GameObject hit = GUIElement.PickAt(screenPoint);
			return hit != null ? hit : Physics.PickAt(screenPoint);
		}

		// ---- input ----
		public static void MouseMove(Vector2 screenPoint) { Input.Queue(() => Input.s_mouse = screenPoint); }
		public static void MouseDown(Vector2 screenPoint, int button = 0) { Input.Queue(() => { Input.s_mouse = screenPoint; Input.s_held[button] = true; Input.s_down[button] = true; }); }
		public static void MouseUp(Vector2 screenPoint, int button = 0) { Input.Queue(() => { Input.s_mouse = screenPoint; Input.s_held[button] = false; Input.s_up[button] = true; }); }
		public static void Click(Vector2 screenPoint) { MouseDown(screenPoint); Frame(1f / 30f); MouseUp(screenPoint); Frame(1f / 30f); }
		public static void KeyDown(KeyCode key) { Input.Queue(() => { Input.s_keys.Add(key); Input.s_keysDown.Add(key); }); }
		public static void KeyUp(KeyCode key) { Input.Queue(() => { Input.s_keys.Remove(key); Input.s_keysUp.Add(key); }); }
		public static void PressKey(KeyCode key) { KeyDown(key); Frame(1f / 30f); KeyUp(key); Frame(1f / 30f); }
		public static void SetTouches(params Touch[] touches) { Input.Queue(() => Input.s_touches = touches); }
		public static void SetButton(string name, bool held) { Input.Queue(() => { if (held) Input.s_buttons.Add(name); else Input.s_buttons.Remove(name); }); }
		// The app goes to the background (true) or comes back (false): OnApplicationPause to the active scripts.
		public static void ApplicationPause(bool paused) { Engine.BroadcastAll("OnApplicationPause", paused); }
	}

	public static partial class Physics
	{
		static partial void OnFixedStep(float dt);
		static partial void OnPick(Vector3 screenPoint, ref GameObject hit);
		internal static void FixedStep(float dt) { OnFixedStep(dt); }
		internal static GameObject PickAt(Vector3 screenPoint) { GameObject hit = null; OnPick(screenPoint, ref hit); return hit; }
	}

	public partial class GUI
	{
		static partial void OnBeginFrame();
		static partial void OnBeforeScript();
		internal static void BeginFrame() { OnBeginFrame(); }
		internal static void BeforeScript() { OnBeforeScript(); }
	}

	public partial class GUIElement
	{
		static partial void OnPick(Vector3 screenPoint, ref GameObject hit);
		internal static GameObject PickAt(Vector3 screenPoint) { GameObject hit = null; OnPick(screenPoint, ref hit); return hit; }
	}

	public enum KeyCode { None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, UpArrow = 273, DownArrow, RightArrow, LeftArrow, RightShift = 303, LeftShift, RightControl, LeftControl }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
		public int tapCount;
	}

	public static class Input
	{
		internal static Vector2 s_mouse;
		internal static bool[] s_held = new bool[3], s_down = new bool[3], s_up = new bool[3];
		internal static HashSet<KeyCode> s_keys = new HashSet<KeyCode>(), s_keysDown = new HashSet<KeyCode>(), s_keysUp = new HashSet<KeyCode>();
		internal static HashSet<string> s_buttons = new HashSet<string>();
		internal static Touch[] s_touches = new Touch[0];
		static List<Action> s_queue = new List<Action>();

		internal static void Queue(Action a) { s_queue.Add(a); }
		internal static void Clear()
		{
			s_queue.Clear(); s_mouse = Vector2.zero; s_touches = new Touch[0];
			s_held = new bool[3]; s_down = new bool[3]; s_up = new bool[3];
			s_keys.Clear(); s_keysDown.Clear(); s_keysUp.Clear(); s_buttons.Clear();
		}
		internal static void BeginFrame()
		{
			s_down = new bool[3]; s_up = new bool[3]; s_keysDown.Clear(); s_keysUp.Clear();
			foreach (Action a in s_queue.ToArray()) a();
			s_queue.Clear();
		}

		public static Vector3 mousePosition { get { return s_mouse; } }
		public static bool GetMouseButton(int button) { return s_held[button]; }
		public static bool GetMouseButtonDown(int button) { return s_down[button]; }
		public static bool GetMouseButtonUp(int button) { return s_up[button]; }
		public static bool GetKey(KeyCode key) { return s_keys.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return s_keysDown.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return s_keysUp.Contains(key); }
		public static bool GetButton(string buttonName) { return s_buttons.Contains(buttonName); }
		public static int touchCount { get { return s_touches.Length; } }
		public static Touch[] touches { get { return (Touch[])s_touches.Clone(); } }
		public static Touch GetTouch(int index) { return s_touches[index]; }
	}

	public sealed class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

	public static class Screen
	{
		public static int width = 1280;
		/// <summary>
		/// Screen.width and height are plain settable fields with a fixed starting size here, where
		/// Unity's are read-only properties that report the real display.
		/// </summary>
		public static int height = 720;
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
	public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

	public static class Application
	{
		internal static string s_loadedLevelName = "";
		internal static int s_loadedLevel = -1;
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		public static event LogCallback logMessageReceived;
		internal static void ClearHandlers() { logMessageReceived = null; }
		internal static void RaiseLog(string condition, string stackTrace, LogType type) { if (logMessageReceived != null) logMessageReceived(condition, stackTrace, type); }

		// The game runs as its Android build (no scripting-define symbols are set).
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		/// <summary>
		/// persistentDataPath is the system temp folder in this stub, where Unity gives an
		/// app-specific folder that persists between runs.
		/// </summary>
		public static string persistentDataPath = Path.GetTempPath();
		public static bool isPlaying { get { return true; } }
		public static int loadedLevel { get { return s_loadedLevel; } }
		public static string loadedLevelName { get { return s_loadedLevelName; } }
		public static void LoadLevel(string name) { Engine.RequestScene(name); }
		public static void LoadLevel(int index) { Engine.RequestScene(Host.Scenes[index]); }
		public static AsyncOperation LoadLevelAsync(string name)
		{
			Engine.RequestScene(name);
			Engine.s_pendingOp = new AsyncOperation();
			return Engine.s_pendingOp;
		}
		/// <summary>
		/// Quit only sets Host.QuitRequested and logs a line; frames keep running until the host
		/// stops calling Frame, where Unity closes the player.
		/// </summary>
		public static void Quit() { Host.QuitRequested = true; Debug.Log("[device] Application.Quit"); }
		/// <summary>
		/// OpenURL only records the URL in Host.OpenedUrls and logs it, where Unity hands it to the
		/// system to open.
		/// </summary>
		public static void OpenURL(string url) { Host.OpenedUrls.Add(url); Debug.Log("[device] OpenURL " + url); }
	}

	// PlayerPrefs kept in one JSON file (its path is a setting: Host.Reset or PlayerPrefs.Load).
	public static class PlayerPrefs
	{
		public static string FilePath;
		static Dictionary<string, JsonElement> s_values = new Dictionary<string, JsonElement>();

		public static void Load(string path)
		{
			FilePath = path;
			s_values = new Dictionary<string, JsonElement>();
			if (path != null && File.Exists(path) && new FileInfo(path).Length > 0)
				s_values = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path));
		}
		public static void Save() { if (FilePath != null) File.WriteAllText(FilePath, JsonSerializer.Serialize(s_values)); }
		public static IEnumerable<KeyValuePair<string, JsonElement>> All() { return s_values; }

		/// <summary>
		/// Every Set writes the whole JSON file at once through Save, where Unity keeps changes in
		/// memory until PlayerPrefs.Save or quit.
		/// </summary>
		static void Set(string key, object value) { s_values[key] = JsonSerializer.SerializeToElement(value); Save(); }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, (double)value); }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			JsonElement e;
			int v;
			return s_values.TryGetValue(key, out e) && e.ValueKind == JsonValueKind.Number && e.TryGetInt32(out v) ? v : defaultValue;
		}
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue)
		{
			JsonElement e;
			return s_values.TryGetValue(key, out e) && e.ValueKind == JsonValueKind.Number ? (float)e.GetDouble() : defaultValue;
		}
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue)
		{
			JsonElement e;
			return s_values.TryGetValue(key, out e) && e.ValueKind == JsonValueKind.String ? e.GetString() : defaultValue;
		}
		public static bool HasKey(string key) { return s_values.ContainsKey(key); }
		public static void DeleteKey(string key) { if (s_values.Remove(key)) Save(); }
		public static void DeleteAll() { s_values.Clear(); Save(); }
	}

	public static class Debug
	{
		static void Write(string text, LogType type)
		{
			if (type == LogType.Error || type == LogType.Exception) Host.Errors.Add(text);
			if (Host.EchoLog) Console.WriteLine(text);
			// Listeners get an empty stack trace here, where Unity passes the stack trace string.
			Application.RaiseLog(text, "", type);
		}
		public static void Log(object message) { Write(message == null ? "Null" : message.ToString(), LogType.Log); }
		public static void LogWarning(object message) { Write(message == null ? "Null" : message.ToString(), LogType.Warning); }
		public static void LogError(object message) { Write(message == null ? "Null" : message.ToString(), LogType.Error); }
		public static void LogException(Exception exception) { Write(exception.ToString(), LogType.Exception); }
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawRay(Vector3 start, Vector3 dir) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public class TextAsset : Object
	{
		string m_text;
		public TextAsset(string text) { m_text = text; }
		public string text { get { return m_text; } }
		public byte[] bytes { get { return System.Text.Encoding.UTF8.GetBytes(m_text); } }
	}

	// Resources.Load: an object the host registered, else a file under Resources (text as TextAsset),
	// else a blank placeholder prefab named after the path (missing art).
	public static class Resources
	{
		public static string Root = Path.Combine(AppContext.BaseDirectory, "Resources");

		public static Object Load(string path)
		{
			Object found;
			if (Host.s_resources.TryGetValue(path, out found) && found) return found;
			string dir = Path.GetDirectoryName(Path.Combine(Root, path));
			if (Directory.Exists(dir))
				foreach (string file in Directory.GetFiles(dir, Path.GetFileName(path) + ".*"))
				{
					string ext = Path.GetExtension(file).ToLowerInvariant();
					if (ext == ".png" || ext == ".jpg") { Texture2D tex = new Texture2D(2, 2); tex.LoadImage(File.ReadAllBytes(file)); found = tex; }
					else found = new TextAsset(File.ReadAllText(file));
					found.name = Path.GetFileNameWithoutExtension(file);
					Host.s_resources[path] = found;
					return found;
				}
			// A path with no registered object and no matching file gives a blank inactive
			// GameObject marked as an asset, cached under that path, where Unity's Resources.Load
			// returns null.
			GameObject placeholder = new GameObject(Path.GetFileName(path), false);
			placeholder.m_isAsset = true;
			Host.s_resources[path] = placeholder;
			return placeholder;
		}
		public static T Load<T>(string path) where T : Object { return Load(path) as T; }
	}

	// WWW: real HTTP (only ever to 127.0.0.1 here) and file://.
	public sealed class WWW : IDisposable
	{
		static readonly HttpClient s_client = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
		Task<byte[]> m_task;
		string m_error;

		public WWW(string url) : this(url, (HttpContent)null) { }
		public WWW(string url, WWWForm form) : this(url, form == null ? null : form.Content()) { }
		WWW(string url, HttpContent content)
		{
			this.url = url;
			m_task = Fetch(url, content);
		}
		async Task<byte[]> Fetch(string url, HttpContent content)
		{
			try
			{
				if (url.StartsWith("file://")) return File.ReadAllBytes(new Uri(url).LocalPath);
				HttpResponseMessage r = content == null ? await s_client.GetAsync(url) : await s_client.PostAsync(url, content);
				byte[] b = await r.Content.ReadAsByteArrayAsync();
				if (!r.IsSuccessStatusCode) m_error = (int)r.StatusCode + " " + r.ReasonPhrase;
				return b;
			}
			catch (Exception e) { m_error = e.InnerException != null ? e.InnerException.Message : e.Message; return new byte[0]; }
		}

		public string url { get; private set; }
		public bool isDone { get { return m_task.IsCompleted; } }
		/// <summary>
		/// progress jumps from 0 straight to 1 when the task completes, where Unity reports
		/// fractional download progress.
		/// </summary>
		public float progress { get { return isDone ? 1f : 0f; } }
		public string error { get { if (!isDone) return null; return m_error; } }
		public byte[] bytes { get { return isDone ? m_task.Result : new byte[0]; } }
		public string text { get { return isDone ? System.Text.Encoding.UTF8.GetString(m_task.Result) : ""; } }
		public Texture2D texture { get { Texture2D t = new Texture2D(2, 2); t.LoadImage(bytes); return t; } }
		/// <summary>
		/// Dispose does nothing, so a pending request keeps running, where Unity's Dispose aborts
		/// the download.
		/// </summary>
		public void Dispose() { }
		public static string UnEscapeURL(string s) { return Uri.UnescapeDataString(s.Replace('+', ' ')); }
		public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }
	}

	public sealed class WWWForm
	{
		List<KeyValuePair<string, string>> m_fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { m_fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
		internal HttpContent Content() { return new FormUrlEncodedContent(m_fields); }
	}
}
