// Stands in for iTween, the Hashtable-driven tweening library (third-party asset). A small
// re-implementation written from the game's callers: each call adds an iTween component to its
// target that waits "delay", runs for "time" (or at "speed") on the engine loop and removes itself.
// A tween that starts replaces a running one of the same kind on the same object, as iTween does.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		easeInQuad, easeOutQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic,
		easeInQuart, easeOutQuart, easeInOutQuart, easeInQuint, easeOutQuint, easeInOutQuint,
		easeInSine, easeOutSine, easeInOutSine, easeInExpo, easeOutExpo, easeInOutExpo,
		easeInCirc, easeOutCirc, easeInOutCirc, linear, spring,
		easeInBounce, easeOutBounce, easeInOutBounce, easeInBack, easeOutBack, easeInOutBack,
		easeInElastic, easeOutElastic, easeInOutElastic, punch
	}
	public enum LoopType { none, loop, pingPong }

	static System.Random rnd = new System.Random();
	Dictionary<string, object> args;
	string type;
	Func<float[]> get;
	Action<float[]> set;
	Func<float[], float[]> end;	// start values -> end values, worked out when the tween starts
	float[] from, to, now;
	Vector3[] path;
	object sample;	// ValueTo's "from": the type onupdate receives
	float delay, time, t;
	bool running, stopped;
	EaseType ease;
	LoopType loop;

	public static Hashtable Hash(params object[] args)
	{
		if (args.Length % 2 != 0)
		{
			Debug.LogError("Tween Error: Hash requires an even number of arguments!");
			return null;
		}
		Hashtable h = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
			h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Move(target, args, 0); }
	public static void MoveFrom(GameObject target, Hashtable args) { Move(target, args, 1); }
	public static void MoveBy(GameObject target, Hashtable args) { Move(target, args, 2); }
	public static void ScaleTo(GameObject target, Hashtable args) { Scale(target, args, 0); }
	public static void ScaleFrom(GameObject target, Hashtable args) { Scale(target, args, 1); }
	public static void ScaleBy(GameObject target, Hashtable args) { Scale(target, args, 2); }
	public static void RotateTo(GameObject target, Hashtable args) { Rotate(target, args, false); }
	public static void RotateBy(GameObject target, Hashtable args) { Rotate(target, args, true); }
	public static void FadeTo(GameObject target, Hashtable args) { Fade(target, args, false); }
	public static void FadeFrom(GameObject target, Hashtable args) { Fade(target, args, true); }
	public static void AudioTo(GameObject target, Hashtable args) { Audio(target, args, false); }
	public static void AudioFrom(GameObject target, Hashtable args) { Audio(target, args, true); }

	public static void ValueTo(GameObject target, Hashtable args)
	{
		iTween tw = Launch(target, args, "value");
		tw.sample = tw.Get("from");
		tw.from = Pack(tw.sample);
		tw.to = Pack(tw.Get("to"));
		if (tw.from == null || tw.to == null || tw.from.Length != tw.to.Length)
		{
			Debug.LogError("iTween Error: ValueTo needs \"from\" and \"to\" of the same type.");
			tw.Kill();
		}
	}

	public static void PunchScale(GameObject target, Hashtable args)
	{
		iTween tw = Launch(target, args, "punchscale");
		Transform tr = target.transform;
		tw.get = () => V(tr.localScale);
		tw.set = v => tr.localScale = V3(v);
		tw.end = f => V(V3(f) + tw.Vec("amount", Vector3.zero));
	}

	public static void ShakePosition(GameObject target, Hashtable args)
	{
		iTween tw = Launch(target, args, "shake");
		tw.Position(target.transform);
		tw.end = f => V(V3(f) + tw.Vec("amount", Vector3.zero));
	}

	public static void Stop(GameObject target)
	{
		foreach (iTween tw in target.GetComponents<iTween>())
			tw.Kill();
	}

	static void Move(GameObject go, Hashtable h, int mode)
	{
		iTween tw = Launch(go, h, "move");
		Transform tr = go.transform;
		bool local = tw.Position(tr);
		// "orienttopath" and "looktarget" are not read, so a moving object is never turned to face
		// its path or a target, as iTween would turn it.
		Vector3[] nodes = tw.Get("path") as Vector3[];
		// MoveBy always applies the amount along the object's own axes; iTween's "space" argument,
		// which can choose world space, is not read.
		if (mode == 2)
			tw.end = f => V(V3(f) + (local ? tr.localRotation : tr.rotation) * tw.Vec("amount", Vector3.zero));
		else if (mode == 0 && nodes != null && nodes.Length > 0)
			tw.end = f =>
			{
				tw.path = new Vector3[nodes.Length + 1];
				tw.path[0] = V3(f);
				nodes.CopyTo(tw.path, 1);
				return V(nodes[nodes.Length - 1]);
			};
		else
			tw.end = f => V(tw.Vec("position", V3(f)));
		if (mode == 1)
			tw.Flip();
	}

	static void Scale(GameObject go, Hashtable h, int mode)
	{
		iTween tw = Launch(go, h, "scale");
		Transform tr = go.transform;
		tw.get = () => V(tr.localScale);
		tw.set = v => tr.localScale = V3(v);
		if (mode == 2)
			tw.end = f => { Vector3 m = tw.Vec("amount", Vector3.one); return new float[] { f[0] * m.x, f[1] * m.y, f[2] * m.z }; };
		else
			tw.end = f => V(tw.Vec("scale", V3(f)));
		if (mode == 1)
			tw.Flip();
	}

	static void Rotate(GameObject go, Hashtable h, bool by)
	{
		iTween tw = Launch(go, h, "rotate");
		Transform tr = go.transform;
		bool local = tw.B("islocal");
		tw.get = () => V(local ? tr.localEulerAngles : tr.eulerAngles);
		tw.set = v => { if (local) tr.localEulerAngles = V3(v); else tr.eulerAngles = V3(v); };
		if (by)	// amounts are in whole turns
			tw.end = f => V(V3(f) + tw.Vec("amount", Vector3.zero) * 360);
		else	// each angle goes the short way round
			tw.end = f =>
			{
				float[] e = V(tw.Vec("rotation", V3(f)));
				for (int i = 0; i < 3; i++)
					e[i] = f[i] + (((e[i] - f[i]) % 360 + 540) % 360 - 180);
				return e;
			};
	}

	static void Fade(GameObject go, Hashtable h, bool back)
	{
		iTween tw = Launch(go, h, "color");
		List<Func<Color>> gets = new List<Func<Color>>();
		List<Action<Color>> sets = new List<Action<Color>>();
		// Children are always included here, whereas iTween reads "includechildren", which is true
		// by default, and fades only the object itself when it is false.
		Colors<GUITexture>(go, gets, sets, c => c.color, (c, v) => c.color = v);
		Colors<GUIText>(go, gets, sets, c => c.color, (c, v) => c.color = v);
		Colors<Graphic>(go, gets, sets, c => c.color, (c, v) => c.color = v);
		Colors<Renderer>(go, gets, sets,
			c => c is SpriteRenderer ? ((SpriteRenderer)c).color : c.material.color,
			(c, v) => { if (c is SpriteRenderer) ((SpriteRenderer)c).color = v; else c.material.color = v; });
		tw.get = () => gets.ConvertAll(g => g().a).ToArray();
		tw.set = v =>
		{
			for (int i = 0; i < sets.Count; i++)
			{
				Color c = gets[i]();
				c.a = v[i];
				sets[i](c);
			}
		};
		tw.end = f =>
		{
			float[] a = new float[f.Length];
			for (int i = 0; i < a.Length; i++)
				a[i] = tw.F("alpha", tw.F("a", 0));
			return a;
		};
		if (back)
			tw.Flip();
	}

	static void Colors<T>(GameObject go, List<Func<Color>> gets, List<Action<Color>> sets, Func<T, Color> g, Action<T, Color> s) where T : Component
	{
		foreach (T c in go.GetComponentsInChildren<T>(true))
		{
			T k = c;
			gets.Add(() => g(k));
			sets.Add(v => s(k, v));
		}
	}

	static void Audio(GameObject go, Hashtable h, bool back)
	{
		iTween tw = Launch(go, h, "audio");
		AudioSource s = tw.Get("audiosource") as AudioSource;
		if (!s)
			s = go.GetComponent<AudioSource>();
		if (!s)
		{
			Debug.LogError("iTween Error: AudioTo and AudioFrom need an AudioSource.");
			tw.Kill();
			return;
		}
		tw.get = () => new float[] { s.volume, s.pitch };
		tw.set = v => { s.volume = v[0]; s.pitch = v[1]; };
		tw.end = f => new float[] { tw.F("volume", f[0]), tw.F("pitch", f[1]) };
		if (back)
			tw.Flip();
	}

	static iTween Launch(GameObject go, Hashtable h, string type)
	{
		iTween tw = go.AddComponent<iTween>();
		tw.type = type;
		tw.args = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		if (h != null)
			foreach (DictionaryEntry e in h)
				tw.args["" + e.Key] = e.Value;
		tw.delay = tw.F("delay", 0);
		tw.time = tw.F("time", 1);
		tw.ease = Parse(tw.Get("easetype"), EaseType.easeOutExpo);
		tw.loop = Parse(tw.Get("looptype"), LoopType.none);
		return tw;
	}

	bool Position(Transform tr)
	{
		bool local = B("islocal");
		get = () => V(local ? tr.localPosition : tr.position);
		set = v => { if (local) tr.localPosition = V3(v); else tr.position = V3(v); };
		return local;
	}

	// The *From calls: jump to the given values now and tween back to the current ones.
	void Flip()
	{
		float[] o = get();
		from = end(o);
		to = o;
		set(from);
	}

	void Update()
	{
		if (stopped)
			return;
		if (!running)
		{
			if ((delay -= Time.deltaTime) > 0)
				return;
			Begin();
		}
		// Time.deltaTime is always used here; iTween's "ignoretimescale" is not read, so both the
		// tween and its delay stand still while Time.timeScale is 0.
		t += time > 0 ? Time.deltaTime / time : 1;
		if (t >= 1 && loop != LoopType.none)
		{
			t = t < 2 ? t - 1 : 0;
			if (loop == LoopType.pingPong)
			{
				float[] x = from;
				from = to;
				to = x;
				if (path != null)
					Array.Reverse(path);
			}
		}
		Apply(t);
		Call("onupdate", type == "value" ? Unpack(sample, now) : Get("onupdateparams"));
		if (t >= 1)
		{
			Kill();
			Call("oncomplete", Get("oncompleteparams"));
		}
	}

	void Begin()
	{
		running = true;
		if (type != "value")
			foreach (iTween o in GetComponents<iTween>())
				if (o != this && o.running && !o.stopped && o.type == type)
					o.Kill();
		if (to == null)
		{
			from = get();
			to = end(from);
		}
		if (args.ContainsKey("speed"))
		{
			float d = 0;
			if (path != null)
				for (int i = 1; i < path.Length; i++)
					d += Vector3.Distance(path[i - 1], path[i]);
			else
			{
				for (int i = 0; i < from.Length; i++)
					d += (to[i] - from[i]) * (to[i] - from[i]);
				d = Mathf.Sqrt(d);
			}
			time = d / F("speed", 1);
		}
		Call("onstart", Get("onstartparams"));
	}

	void Apply(float p)
	{
		float e = p >= 1 ? 1 : Ease(ease, p);
		if (type == "punchscale")	// a decaying swing that ends where it began
			e = p >= 1 ? 0 : Mathf.Sin(p * Mathf.PI * 6) * (1 - p) * (1 - p);
		if (path != null)
		{
			set(V(Spline(path, e)));
			return;
		}
		now = new float[from.Length];
		for (int i = 0; i < now.Length; i++)
		{
			float k = type != "shake" ? e : p >= 1 ? 0 : (1 - p) * (float)(rnd.NextDouble() * 2 - 1);
			now[i] = from[i] + (to[i] - from[i]) * k;
		}
		if (set != null)
			set(now);
	}

	void Kill()
	{
		stopped = true;
		Destroy(this);
	}

	void Call(string key, object param)
	{
		string name = Get(key) as string;
		if (string.IsNullOrEmpty(name))
			return;
		GameObject go = Get(key + "target") as GameObject;
		if (!go)
			go = gameObject;
		if (param == null)
			go.SendMessage(name, SendMessageOptions.DontRequireReceiver);
		else
			go.SendMessage(name, param, SendMessageOptions.DontRequireReceiver);
	}

	object Get(string key)
	{
		object o;
		args.TryGetValue(key, out o);
		return o;
	}

	float F(string key, float def)
	{
		object o = Get(key);
		return o is IConvertible && !(o is string || o is bool || o is Enum) ? Convert.ToSingle(o) : def;
	}

	bool B(string key)
	{
		return Get(key) is bool && (bool)Get(key);
	}

	Vector3 Vec(string key, Vector3 v)
	{
		object o = Get(key);
		if (o is Vector3)
			v = (Vector3)o;
		else if (o is Vector2)
			v = (Vector2)o;
		v.x = F("x", v.x);
		v.y = F("y", v.y);
		v.z = F("z", v.z);
		return v;
	}

	static float[] V(Vector3 v) { return new float[] { v.x, v.y, v.z }; }
	static Vector3 V3(float[] f) { return new Vector3(f[0], f[1], f[2]); }

	static float[] Pack(object o)
	{
		if (o is Vector2) { Vector2 v = (Vector2)o; return new float[] { v.x, v.y }; }
		if (o is Vector3) return V((Vector3)o);
		if (o is Rect) { Rect r = (Rect)o; return new float[] { r.x, r.y, r.width, r.height }; }
		if (o is Color) { Color c = (Color)o; return new float[] { c.r, c.g, c.b, c.a }; }
		return o is IConvertible && !(o is string || o is bool) ? new float[] { Convert.ToSingle(o) } : null;
	}

	static object Unpack(object s, float[] v)
	{
		if (s is Vector2) return new Vector2(v[0], v[1]);
		if (s is Vector3) return V3(v);
		if (s is Rect) return new Rect(v[0], v[1], v[2], v[3]);
		if (s is Color) return new Color(v[0], v[1], v[2], v[3]);
		return v[0];
	}

	// Catmull-Rom curve through the path's points, u from 0 to 1.
	static Vector3 Spline(Vector3[] p, float u)
	{
		int n = p.Length - 1;
		if (n < 1)
			return p[0];
		float s = Mathf.Clamp(u, 0, 1) * n;
		int i = Mathf.Min((int)s, n - 1);
		float t = s - i;
		Vector3 a = p[i > 0 ? i - 1 : 0], b = p[i], c = p[i + 1], d = p[i + 2 <= n ? i + 2 : n];
		return (b * 2 + (c - a) * t + (a * 2 - b * 5 + c * 4 - d) * (t * t) + (b * 3 - a - c * 3 + d) * (t * t * t)) * 0.5f;
	}

	// An enum value, or its name in any case; anything else gives def.
	internal static T Parse<T>(object o, T def) where T : struct
	{
		T r;
		if (o is T)
			return (T)o;
		return o != null && Enum.TryParse(o.ToString(), true, out r) && Enum.IsDefined(typeof(T), r) ? r : def;
	}

	// Progress 0..1 -> eased progress. Out and in-out eases are built from the in-ease of their family.
	internal static float Ease(EaseType e, float t)
	{
		string n = e.ToString();
		if (e == EaseType.linear)
			return t;
		if (e == EaseType.spring)
			return 1 - Mathf.Pow(1 - t, 3) * Mathf.Cos(t * Mathf.PI * 2.5f);
		if (e == EaseType.punch)
			return Mathf.Sin(t * Mathf.PI * 6) * (1 - t) * (1 - t);
		if (n.StartsWith("easeInOut"))
			return t < 0.5f ? In(n.Substring(9), 2 * t) / 2 : 1 - In(n.Substring(9), 2 - 2 * t) / 2;
		if (n.StartsWith("easeOut"))
			return 1 - In(n.Substring(7), 1 - t);
		return In(n.Substring(6), t);
	}

	static float In(string family, float t)
	{
		switch (family)
		{
			case "Quad": return t * t;
			case "Cubic": return t * t * t;
			case "Quart": return t * t * t * t;
			case "Quint": return t * t * t * t * t;
			case "Sine": return 1 - Mathf.Cos(t * Mathf.PI / 2);
			case "Expo": return t <= 0 ? 0 : Mathf.Pow(2, 10 * (t - 1));
			case "Circ": return 1 - Mathf.Sqrt(1 - t * t);
			case "Back": return t * t * (2.70158f * t - 1.70158f);
			case "Bounce": return 1 - Bounce(1 - t);
			default:	// Elastic
				return t <= 0 || t >= 1 ? t : -Mathf.Pow(2, 10 * (t - 1)) * Mathf.Sin((t - 1.075f) * 2 * Mathf.PI / 0.3f);
		}
	}

	static float Bounce(float t)
	{
		if (t < 1 / 2.75f)
			return 7.5625f * t * t;
		if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
		if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + 0.984375f;
	}
}
