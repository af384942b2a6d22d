// Stands in for LeanTween (third-party tweening asset), its old LTRect API. A small
// re-implementation written from the game's callers: move() slides an LTRect's rect to a point
// over time; one updater object (kept across scenes) advances the tweens on the engine loop.
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { linear, easeInQuad, easeOutQuad, easeInOutQuad, easeInExpo, easeOutExpo, easeInOutExpo }

public class LTRect
{
	public Rect rect { get; set; }

	public LTRect(float x, float y, float width, float height)
	{
		rect = new Rect(x, y, width, height);
	}
}

public class LeanTween : MonoBehaviour
{
	class Tween
	{
		public LTRect target;
		public Vector2 from, to;
		public float time, delay, t;
		public bool started;
		public iTween.EaseType ease = iTween.EaseType.linear;
	}

	static List<Tween> tweens = new List<Tween>();
	static LeanTween updater;
	static int lastId;

	// optional: the old hash of name, value pairs; "ease" (a LeanTweenType) and "delay" are read.
	public static int move(LTRect ltRect, Vector2 to, float time, object[] optional)
	{
		if (!updater)
		{
			tweens.Clear();
			GameObject go = new GameObject("~LeanTween");
			DontDestroyOnLoad(go);
			updater = go.AddComponent<LeanTween>();
		}
		Tween tw = new Tween { target = ltRect, to = to, time = time };
		for (int i = 0; optional != null && i + 1 < optional.Length; i += 2)
		{
			string key = ("" + optional[i]).ToLower();
			if (key == "ease")
				tw.ease = iTween.Parse("" + optional[i + 1], iTween.EaseType.linear);
			else if (key == "delay")
				tw.delay = System.Convert.ToSingle(optional[i + 1]);
		}
		tweens.Add(tw);
		return ++lastId;
	}

	// Rect tweens belong to no GameObject, so a GameObject has none of them to stop.
	public static void cancel(GameObject gameObject)
	{
	}

	void Update()
	{
		float dt = Time.deltaTime;
		foreach (Tween tw in tweens.ToArray())
		{
			if (tw.delay > 0)
			{
				tw.delay -= dt;
				continue;
			}
			Rect r = tw.target.rect;
			if (!tw.started)
			{
				tw.started = true;
				tw.from = new Vector2(r.x, r.y);
			}
			tw.t = tw.time > 0 ? Mathf.Clamp(tw.t + dt / tw.time, 0, 1) : 1;
			float e = tw.t >= 1 ? 1 : iTween.Ease(tw.ease, tw.t);
			tw.target.rect = new Rect(tw.from.x + (tw.to.x - tw.from.x) * e, tw.from.y + (tw.to.y - tw.from.y) * e, r.width, r.height);
			if (tw.t >= 1)
				tweens.Remove(tw);
		}
	}
}
