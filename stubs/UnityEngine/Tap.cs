// Stands in for a player's finger on the screen (host side): taps a named object the way the scene would
// take it (uGUI Button / Toggle, a GUI element or a collider under the mouse, or an OnGUI button), only
// where it shows on the screen, and drags from one screen point to another.
using UnityEngine.UI;

namespace UnityEngine
{
	public static class HostTap
	{
		// The active object of that name, else the OnGUI button drawn last frame with that text; false if none.
		public static bool Tap(string name)
		{
			GameObject go = GameObject.Find(name);
			if (go != null && Tap(go)) return true;
			foreach (var b in GUI.DrawnButtons.ToArray())
				if (b.Key == name) return Click(b.Value.center);
			return false;
		}

		// A finger reaches only points on the screen.
		static bool Click(Vector2 screenPoint)
		{
			if (!OnScreen(screenPoint)) return false;
			Host.Click(screenPoint);
			return true;
		}

		public static bool OnScreen(Vector2 screenPoint)
		{
			return screenPoint.x >= 0f && screenPoint.x <= Screen.width && screenPoint.y >= 0f && screenPoint.y <= Screen.height;
		}

		public static bool Tap(GameObject go)
		{
			if (go == null || !go.activeInHierarchy) return false;
			Button button = go.GetComponent<Button>();
			if (button != null) { if (!button.enabled || !button.interactable) return false; button.onClick.Invoke(); return true; }
			Toggle toggle = go.GetComponent<Toggle>();
			if (toggle != null) { if (!toggle.enabled || !toggle.interactable) return false; toggle.isOn = !toggle.isOn; return true; }
			GUIElement element = go.GetComponent<GUIElement>();
			if (element != null) return Click(element.GetScreenRect().center);
			Collider c = go.GetComponent<Collider>();
			Collider2D c2 = go.GetComponent<Collider2D>();
			if ((c != null || c2 != null) && Camera.main != null)
			{
				Vector3 centre = c != null ? c.bounds.center : c2.bounds.center;
				Vector3 p = Camera.main.WorldToScreenPoint(centre);
				return p.z > 0f && Click(p);
			}
			return false;
		}

		// A finger pressed at one screen point (pixels from the bottom-left), moved over a few frames and
		// lifted at another, a click when both are equal: the mouse and one touch follow it, as on a device.
		public static void Drag(Vector2 from, Vector2 to, int steps = 10)
		{
			if (from == to) steps = 0;
			Host.MouseDown(from);
			Host.SetTouches(new Touch { position = from, phase = TouchPhase.Began, tapCount = 1 });
			Host.Frame(1f / 30f);
			Vector2 last = from;
			for (int i = 1; i <= steps; i++)
			{
				Vector2 p = Vector2.Lerp(from, to, (float)i / steps);
				Host.MouseMove(p);
				Host.SetTouches(new Touch { position = p, deltaPosition = p - last, phase = TouchPhase.Moved, tapCount = 1 });
				Host.Frame(1f / 30f);
				last = p;
			}
			Host.MouseUp(to);
			Host.SetTouches(new Touch { position = to, phase = TouchPhase.Ended, tapCount = 1 });
			Host.Frame(1f / 30f);
			Host.SetTouches();
			Host.Frame(1f / 30f);
		}
	}
}
