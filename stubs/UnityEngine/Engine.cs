// Stands in for the Unity engine: the player loop (messages, Invoke, coroutines, destroy, scene loading)
// and Time. The host side (the example and the tests) drives it through UnityEngine.Host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	internal static class Engine
	{
		static List<GameObject> s_objects = new List<GameObject>();
		static List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
		static List<InvokeEntry> s_invokes = new List<InvokeEntry>();
		static List<Coroutine> s_coroutines = new List<Coroutine>();
		static List<KeyValuePair<Object, float>> s_destroys = new List<KeyValuePair<Object, float>>();
		static Dictionary<string, MethodInfo[]> s_methods = new Dictionary<string, MethodInfo[]>();
		internal static string s_pendingScene;
		internal static AsyncOperation s_pendingOp;
		internal static int s_frame;
		internal static bool s_inFixed;

		class InvokeEntry { public MonoBehaviour target; public string method; public float time; public float repeat; }

		internal static void Reset()
		{
			foreach (GameObject go in s_objects.ToArray()) { go.m_destroyed = true; foreach (Component c in go.m_components) c.m_destroyed = true; }
			s_objects.Clear(); s_behaviours.Clear(); s_invokes.Clear(); s_coroutines.Clear(); s_destroys.Clear();
			s_pendingScene = null; s_pendingOp = null; s_frame = 0;
		}

		internal static void Register(GameObject go) { s_objects.Add(go); }
		internal static List<GameObject> SceneObjects()
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject go in s_objects) if (!go.m_destroyed && !go.transform.root.gameObject.m_isAsset) list.Add(go);
			return list;
		}

		// ---- lifecycle ----
		internal static void ComponentAdded(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null) return;
			s_behaviours.Add(mb);
			if (c.gameObject.activeInHierarchy) Activate(mb);
		}

		// While a scene is being built, Awake and OnEnable wait until the whole scene stands (as Unity
		// loads a scene: every object deserialized first, then Awake and OnEnable).
		internal static bool s_building;

		static void Activate(MonoBehaviour mb)
		{
			if (s_building) return;
			if (!mb.m_awoken) { mb.m_awoken = true; Call(mb, "Awake"); }
			if (mb.m_enabled && mb.IsAlive() && mb.gameObject.activeInHierarchy) Call(mb, "OnEnable");
		}

		internal static List<KeyValuePair<GameObject, bool>> ActivityOf(GameObject root)
		{
			List<KeyValuePair<GameObject, bool>> list = new List<KeyValuePair<GameObject, bool>>();
			foreach (Transform t in root.GetComponentsInChildren<Transform>(true)) list.Add(new KeyValuePair<GameObject, bool>(t.gameObject, t.gameObject.activeInHierarchy));
			return list;
		}

		internal static void ActivityChanged(List<KeyValuePair<GameObject, bool>> before)
		{
			foreach (KeyValuePair<GameObject, bool> p in before)
			{
				bool now = p.Key.activeInHierarchy;
				if (now == p.Value) continue;
				foreach (Component c in p.Key.m_components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || c.m_destroyed) continue;
					if (now) Activate(mb);
					else
					{
						StopCoroutines(mb, x => true);
						if (mb.m_awoken && mb.m_enabled) Call(mb, "OnDisable");
					}
				}
			}
		}

		static bool Runs(MonoBehaviour mb) { return mb.IsAlive() && mb.m_enabled && mb.m_awoken && mb.gameObject.activeInHierarchy; }

		internal static void RunStarts()
		{
			foreach (MonoBehaviour mb in s_behaviours.ToArray())
				if (!mb.m_started && Runs(mb)) { mb.m_started = true; Call(mb, "Start"); }
		}

		internal static void Broadcast(string message)
		{
			foreach (MonoBehaviour mb in s_behaviours.ToArray())
				if (mb.m_started && Runs(mb)) Call(mb, message);
		}
		internal static List<MonoBehaviour> Behaviours(string message)
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (MonoBehaviour mb in s_behaviours.ToArray()) if (mb.m_started && Runs(mb) && HasMethod(mb, message)) list.Add(mb);
			return list;
		}
		internal static void BroadcastAll(string message, object arg)
		{
			foreach (MonoBehaviour mb in s_behaviours.ToArray())
				if (Runs(mb)) Invoke(mb, message, arg, true);
		}

		// ---- messages ----
		static MethodInfo[] Methods(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo[] found;
			if (s_methods.TryGetValue(key, out found)) return found;
			List<MethodInfo> list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethod) list.Add(m);
				if (list.Count > 0) break;
			}
			found = list.ToArray();
			s_methods[key] = found;
			return found;
		}

		internal static bool HasMethod(Component c, string name) { return Methods(c.GetType(), name).Length > 0; }

		internal static void Call(MonoBehaviour mb, string name) { Invoke(mb, name, null, false); }

		// Calls a message by name; returns the method's result (an IEnumerator result is started as a coroutine).
		internal static object Invoke(Component c, string name, object arg, bool hasArg)
		{
			MethodInfo[] ms = Methods(c.GetType(), name);
			if (ms.Length == 0) return null;
			MethodInfo m = ms[0];
			foreach (MethodInfo x in ms) if (x.GetParameters().Length == (hasArg ? 1 : 0)) { m = x; break; }
			object[] args = null;
			ParameterInfo[] ps = m.GetParameters();
			if (ps.Length == 1) args = new object[] { Convert(arg, ps[0].ParameterType) };
			try
			{
				return m.Invoke(c, args);
			}
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
			catch (Exception e) { Debug.LogException(e); }
			return null;
		}

		internal static object Convert(object arg, Type type)
		{
			if (arg == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
			if (type.IsInstanceOfType(arg)) return arg;
			if (arg is IConvertible && (type.IsPrimitive || type == typeof(string) || type == typeof(decimal)))
				return System.Convert.ChangeType(arg, type, System.Globalization.CultureInfo.InvariantCulture);
			if (type.IsEnum && arg is IConvertible) return Enum.ToObject(type, System.Convert.ToInt32(arg));
			return arg;
		}

		internal static bool SendTo(GameObject go, string name, object arg)
		{
			if (go == null || !go.activeInHierarchy) return false;
			bool found = false;
			foreach (Component c in go.m_components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || c.m_destroyed || Methods(c.GetType(), name).Length == 0) continue;
				found = true;
				object r = Invoke(mb, name, arg, arg != null);
				if (r is IEnumerator && mb.IsAlive()) StartCoroutine(mb, (IEnumerator)r, name);
			}
			return found;
		}

		// ---- invoke ----
		internal static void AddInvoke(MonoBehaviour mb, string method, float time, float repeat)
		{
			s_invokes.Add(new InvokeEntry { target = mb, method = method, time = Time.time + Math.Max(0f, time), repeat = repeat });
		}
		internal static void CancelInvoke(MonoBehaviour mb, string method) { s_invokes.RemoveAll(e => e.target == mb && (method == null || e.method == method)); }
		internal static bool IsInvoking(MonoBehaviour mb, string method) { return s_invokes.Exists(e => ReferenceEquals(e.target, mb) && (method == null || e.method == method)); }

		internal static void RunInvokes()
		{
			foreach (InvokeEntry e in s_invokes.ToArray())
			{
				if (!s_invokes.Contains(e) || e.time > Time.time) continue;
				if (!e.target.IsAlive()) { s_invokes.Remove(e); continue; }
				if (e.repeat > 0f) e.time += e.repeat; else s_invokes.Remove(e);
				object r = Invoke(e.target, e.method, null, false);
				if (r is IEnumerator) StartCoroutine(e.target, (IEnumerator)r, e.method);
			}
		}

		// ---- coroutines ----
		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string methodName)
		{
			Coroutine co = new Coroutine { m_owner = mb, m_routine = routine, m_methodName = methodName };
			if (!mb.gameObject.activeInHierarchy) { Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!"); co.m_done = true; return co; }
			s_coroutines.Add(co);
			Step(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour mb, Predicate<Coroutine> which)
		{
			foreach (Coroutine c in s_coroutines.ToArray()) if (ReferenceEquals(c.m_owner, mb) && which(c)) { c.m_done = true; s_coroutines.Remove(c); }
		}

		static void Step(Coroutine co)
		{
			bool more;
			try { more = co.m_routine.MoveNext(); }
			catch (Exception e) { Debug.LogException(e); more = false; }
			if (!more) { co.m_done = true; s_coroutines.Remove(co); return; }
			object y = co.m_routine.Current;
			co.m_wait = y;
			co.m_frame = s_frame;
			if (y is WaitForSeconds) co.m_until = Time.time + ((WaitForSeconds)y).m_seconds;
			else if (y is IEnumerator && !(y is Coroutine)) co.m_wait = StartCoroutine(co.m_owner, (IEnumerator)y, null);
		}

		static bool Ready(Coroutine co, bool endOfFrame)
		{
			object w = co.m_wait;
			if (w is WaitForEndOfFrame) return endOfFrame;
			if (endOfFrame) return false;
			if (w == null) return co.m_frame < s_frame;
			if (w is WaitForSeconds) return Time.time >= co.m_until;
			if (w is Coroutine) return ((Coroutine)w).m_done;
			if (w is WWW) return ((WWW)w).isDone;
			if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
			return co.m_frame < s_frame;
		}

		internal static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in s_coroutines.ToArray())
			{
				if (co.m_done || !s_coroutines.Contains(co)) continue;
				if (!co.m_owner.IsAlive() || !co.m_owner.gameObject.activeInHierarchy) { co.m_done = true; s_coroutines.Remove(co); continue; }
				if (Ready(co, endOfFrame)) Step(co);
			}
		}

		// ---- destroy ----
		internal static void ScheduleDestroy(Object obj, float t)
		{
			if (obj is Transform) { Debug.LogError("Can't destroy Transform component of '" + obj.name + "'."); return; }
			s_destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + Math.Max(0f, t)));
		}

		internal static void RunDestroys()
		{
			foreach (KeyValuePair<Object, float> p in s_destroys.ToArray())
			{
				if (p.Value > Time.time) continue;
				s_destroys.Remove(p);
				if (p.Key) DestroyNow(p.Key);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go != null)
			{
				Transform[] all = go.GetComponentsInChildren<Transform>(true);
				foreach (Transform t in all)
					foreach (Component c in t.m_gameObject.m_components.ToArray()) Teardown(c);
				if ((object)go.transform.m_parent != null) go.transform.m_parent.m_children.Remove(go.transform);
				foreach (Transform t in all) { t.m_gameObject.m_destroyed = true; s_objects.Remove(t.m_gameObject); }
				return;
			}
			Component comp = obj as Component;
			if (comp != null) { Teardown(comp); comp.m_gameObject.m_components.Remove(comp); return; }
			obj.m_destroyed = true;
		}

		static void Teardown(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && !c.m_destroyed)
			{
				if (mb.m_awoken && mb.m_enabled && mb.gameObject.activeInHierarchy) Call(mb, "OnDisable");
				if (mb.m_awoken) Call(mb, "OnDestroy");
				StopCoroutines(mb, x => true);
				CancelInvoke(mb, null);
				s_behaviours.Remove(mb);
			}
			c.m_destroyed = true;
		}

		// ---- instantiate ----
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject srcGo = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
			if (srcGo == null)
			{
				// This copies the fields shallowly, so a list or array field of the copy is the
				// same object as the original's. Unity's Instantiate copies the serialized data,
				// which gives the copy lists and arrays of its own.
				Object copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject clone = CloneTree(srcGo, map);
			clone.name = srcGo.name + "(Clone)";
			clone.m_dontDestroy = false; clone.m_isAsset = false;
			if (position.HasValue) clone.transform.m_localPosition = position.Value;
			if (rotation.HasValue) clone.transform.m_localRotation = rotation.Value;
			if (!position.HasValue && (object)srcGo.transform.m_parent != null) { clone.transform.m_localPosition = srcGo.transform.position; clone.transform.m_localRotation = srcGo.transform.rotation; clone.transform.m_localScale = srcGo.transform.lossyScale; }
			foreach (object o in new List<object>(map.Values)) if (o is Component) Remap((Component)o, map);
			List<GameObject> gos = new List<GameObject>();
			foreach (object o in map.Values) if (o is GameObject) { gos.Add((GameObject)o); s_objects.Add((GameObject)o); }
			foreach (GameObject go in gos)
				foreach (Component c in go.m_components.ToArray())
					if (c is MonoBehaviour) s_behaviours.Add((MonoBehaviour)c);
			foreach (GameObject go in gos)
				if (go.activeInHierarchy)
					foreach (Component c in go.m_components.ToArray())
						if (c is MonoBehaviour && !c.m_destroyed) Activate((MonoBehaviour)c);
			return original is GameObject ? (Object)clone : (Object)map[original];
		}

		static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
		{
			GameObject go = new GameObject(src.name, false);
			map[src] = go; map[src.transform] = go.transform;
			go.tag = src.tag; go.layer = src.layer; go.m_activeSelf = src.m_activeSelf;
			go.transform.m_localPosition = src.transform.m_localPosition;
			go.transform.m_localRotation = src.transform.m_localRotation;
			go.transform.m_localScale = src.transform.m_localScale;
			MethodInfo mc = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
			foreach (Component c in src.m_components)
			{
				if (c is Transform || c.m_destroyed) continue;
				// This is a shallow copy as well. Remap below swaps in new arrays and lists only
				// where their elements are engine Objects. A List<Vector3> field, such as a path's
				// nodes, or a plain array therefore stays shared between the clone and its
				// original. In Unity, each instance gets its own serialized copy.
				Component copy = (Component)mc.Invoke(c, null);
				copy.m_gameObject = go;
				MonoBehaviour mb = copy as MonoBehaviour;
				if (mb != null) { mb.m_awoken = false; mb.m_started = false; }
				if (copy is ICloneFixup) ((ICloneFixup)copy).AfterClone();
				go.m_components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in src.transform.m_children)
			{
				GameObject cc = CloneTree(child.gameObject, map);
				cc.transform.m_parent = go.transform;
				go.transform.m_children.Add(cc.transform);
			}
			return go;
		}

		static void Remap(Component c, Dictionary<object, object> map)
		{
			for (Type t = c.GetType(); t != null && t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.Name == "m_gameObject" || f.IsInitOnly) continue;
					object v = f.GetValue(c);
					if (v == null) continue;
					object to;
					if (v is Object && map.TryGetValue(v, out to)) f.SetValue(c, to);
					else if (v is Events.UnityEvent) f.SetValue(c, ((Events.UnityEvent)v).Remapped(map));
					else if (v is Array && typeof(Object).IsAssignableFrom(v.GetType().GetElementType()))
					{
						Array a = (Array)((Array)v).Clone();
						for (int i = 0; i < a.Length; i++) { object e = a.GetValue(i); if (e != null && map.TryGetValue(e, out to)) a.SetValue(to, i); }
						f.SetValue(c, a);
					}
					else if (v is IList && v.GetType().IsGenericType && typeof(Object).IsAssignableFrom(v.GetType().GetGenericArguments()[0]))
					{
						IList l = (IList)Activator.CreateInstance(v.GetType());
						foreach (object e in (IList)v) l.Add(e != null && map.TryGetValue(e, out to) ? to : e);
						f.SetValue(c, l);
					}
				}
		}

		// ---- scenes ----
		internal static void RequestScene(string name) { s_pendingScene = name; }

		internal static void LoadPendingScene()
		{
			string name = s_pendingScene;
			s_pendingScene = null;
			foreach (GameObject go in SceneObjects().ToArray())
				if ((object)go.transform.m_parent == null && !go.m_dontDestroy && !go.m_destroyed) DestroyNow(go);
			Application.s_loadedLevelName = name;
			Application.s_loadedLevel = Array.IndexOf(Host.Scenes, name);
			s_building = true;
			try { SceneManager.RaiseLoaded(name); }
			finally { s_building = false; }
			foreach (MonoBehaviour mb in s_behaviours.ToArray())
				if (!mb.m_awoken && mb.IsAlive() && mb.gameObject.activeInHierarchy) Activate(mb);
			if (s_pendingOp != null) { s_pendingOp.m_done = true; s_pendingOp = null; }
			foreach (MonoBehaviour mb in s_behaviours.ToArray())
				if (Runs(mb) && HasMethod(mb, "OnLevelWasLoaded")) Invoke(mb, "OnLevelWasLoaded", Application.s_loadedLevel, true);
			RunStarts();
		}
	}

	// A component that must fix its own state after Instantiate copied it (for example a per-object material).
	internal interface ICloneFixup { void AfterClone(); }

	public static class Time
	{
		internal static float s_time, s_deltaTime, s_fixedTime, s_unscaled, s_realtime;
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
		public static float maximumDeltaTime = 0.3333333f;
		public static float time { get { return Engine.s_inFixed ? s_fixedTime : s_time; } }
		public static float deltaTime { get { return Engine.s_inFixed ? fixedDeltaTime : s_deltaTime; } }
		public static float unscaledDeltaTime { get { return s_unscaled; } }
		public static float fixedTime { get { return s_fixedTime; } }
		public static float realtimeSinceStartup { get { return s_realtime; } }
		/// <summary>
		/// This gives the same value as Time.time, and loading a scene doesn't reset it. In Unity,
		/// timeSinceLevelLoad counts from the last scene load.
		/// </summary>
		public static float timeSinceLevelLoad { get { return s_time; } }
		public static int frameCount { get { return Engine.s_frame; } }
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction { internal float m_seconds; public WaitForSeconds(float seconds) { m_seconds = seconds; } }
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour m_owner; internal IEnumerator m_routine; internal string m_methodName;
		internal object m_wait; internal int m_frame; internal float m_until; internal bool m_done;
	}
	public class AsyncOperation : YieldInstruction
	{
		internal bool m_done;
		public bool isDone { get { return m_done; } }
		/// <summary>
		/// This reports 0.9 for as long as the load is pending and 1 once it is done. In Unity,
		/// progress climbs from 0 as the load advances.
		/// </summary>
		public float progress { get { return m_done ? 1f : 0.9f; } }
		public bool allowSceneActivation = true;
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		internal string m_name; internal int m_index;
		public string name { get { return m_name; } }
		public int buildIndex { get { return m_index; } }
	}
	public enum LoadSceneMode { Single, Additive }

	public static class SceneManager
	{
		public static event UnityEngine.Events.UnityAction<Scene, LoadSceneMode> sceneLoaded;
		public static void LoadScene(int sceneBuildIndex) { Application.LoadLevel(sceneBuildIndex); }
		public static void LoadScene(string sceneName) { Application.LoadLevel(sceneName); }
		public static Scene GetActiveScene() { return new Scene { m_name = Application.loadedLevelName, m_index = Application.loadedLevel }; }
		internal static void RaiseLoaded(string name)
		{
			// Every load is reported as Single here. Unity passes the mode the scene was actually
			// loaded with, including Additive.
			if (sceneLoaded != null) sceneLoaded(new Scene { m_name = name, m_index = System.Array.IndexOf(Host.Scenes, name) }, LoadSceneMode.Single);
		}
		internal static void ClearHandlers() { sceneLoaded = null; }
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);
	public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

	public class UnityEvent
	{
		List<UnityAction> m_calls = new List<UnityAction>();
		public void AddListener(UnityAction call) { m_calls.Add(call); }
		public void RemoveListener(UnityAction call) { m_calls.Remove(call); }
		public void RemoveAllListeners() { m_calls.Clear(); }
		// A listener's exception is logged and the next listener still runs, as in Unity.
		public void Invoke() { foreach (UnityAction a in m_calls.ToArray()) try { a(); } catch (Exception e) { Debug.LogException(e); } }
		// A clone's own event: calls to components of the cloned objects go to their copies, as Unity remaps them.
		internal UnityEvent Remapped(IDictionary<object, object> map)
		{
			UnityEvent e = (UnityEvent)Activator.CreateInstance(GetType());
			object to;
			foreach (UnityAction a in m_calls)
				e.m_calls.Add(a.Target != null && map.TryGetValue(a.Target, out to) ? (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), to, a.Method) : a);
			return e;
		}
	}
	/// <summary>
	/// This class has no Remapped. Remap's UnityEvent check doesn't match it, so a
	/// UnityEvent&lt;T0&gt; field of an Instantiate clone stays the very same event object as the
	/// original's, with the same listeners. Unity gives the clone its own event, and calls aimed at
	/// cloned components go to their copies.
	/// </summary>
	public class UnityEvent<T0>
	{
		List<UnityAction<T0>> m_calls = new List<UnityAction<T0>>();
		public void AddListener(UnityAction<T0> call) { m_calls.Add(call); }
		public void RemoveListener(UnityAction<T0> call) { m_calls.Remove(call); }
		public void RemoveAllListeners() { m_calls.Clear(); }
		public void Invoke(T0 arg0) { foreach (UnityAction<T0> a in m_calls.ToArray()) try { a(arg0); } catch (Exception e) { Debug.LogException(e); } }
	}
}
