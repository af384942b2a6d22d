// Stands in for Unity's immediate-mode GUI (GUI, GUIStyle, GUIContent) and the legacy GUI elements
// (GUIElement, GUITexture, GUIText, GUILayer). Nothing is drawn: what OnGUI draws is kept in GUI.Drawn
// for the host to print, and GUI.Button answers the host's clicks inside its rect.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public partial class GUI
	{
		// What OnGUI drew this frame ("label: text", "button: text", "texture: name", "box: text") and the
		// buttons' screen rects in Input coordinates (y up), so the host can print and click them.
		public static List<string> Drawn = new List<string>();
		public static List<KeyValuePair<string, Rect>> DrawnButtons = new List<KeyValuePair<string, Rect>>();
		public static Color color = Color.white;
		public static Matrix4x4 matrix = Matrix4x4.identity;

		static partial void OnBeginFrame() { Drawn.Clear(); DrawnButtons.Clear(); }
		static partial void OnBeforeScript() { matrix = Matrix4x4.identity; color = Color.white; }

		static string NameOf(Texture t) { return (object)t == null ? "null" : t.name; }

		public static void Label(Rect position, string text) { Label(position, text, null); }
		public static void Label(Rect position, string text, GUIStyle style) { Drawn.Add("label: " + text); }
		public static void Box(Rect position, string text, GUIStyle style) { Drawn.Add("box: " + text); }
		public static void Box(Rect position, GUIContent content, GUIStyle style) { Drawn.Add("box: " + (content == null ? "" : content.text)); }
		public static void DrawTexture(Rect position, Texture image) { Drawn.Add("texture: " + NameOf(image)); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { DrawTexture(position, image); }

		public static bool Button(Rect position, string text) { return Button(position, text, null); }
		public static bool Button(Rect position, string text, GUIStyle style) { return DoButton(position, text); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return DoButton(position, NameOf(image)); }

		// True in the frame the left button is released inside the rect (tested through GUI.matrix).
		static bool DoButton(Rect r, string text)
		{
			Drawn.Add("button: " + text);
			float x0 = float.MaxValue, y0 = float.MaxValue, x1 = float.MinValue, y1 = float.MinValue;
			foreach (Vector2 c in new Vector2[] { new Vector2(r.xMin, r.yMin), new Vector2(r.xMax, r.yMin), new Vector2(r.xMin, r.yMax), new Vector2(r.xMax, r.yMax) })
			{
				Vector3 p = matrix.MultiplyPoint3x4(c);
				x0 = Math.Min(x0, p.x); y0 = Math.Min(y0, p.y); x1 = Math.Max(x1, p.x); y1 = Math.Max(y1, p.y);
			}
			DrawnButtons.Add(new KeyValuePair<string, Rect>(text, new Rect(x0, Screen.height - y1, x1 - x0, y1 - y0)));
			if (!Input.GetMouseButtonUp(0)) return false;
			Vector3 m = Input.mousePosition;
			return r.Contains(matrix.inverse.MultiplyPoint3x4(new Vector3(m.x, Screen.height - m.y, 0)));
		}
	}

	public sealed class GUIStyleState
	{
		public Color textColor = Color.black;
		public Texture2D background;
	}

	public sealed class RectOffset
	{
		public int left, right, top, bottom;
		public RectOffset() { }
		public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
	}

	public sealed class GUIStyle
	{
		public int fontSize;
		public Font font;
		public GUIStyleState normal = new GUIStyleState();
		public FontStyle fontStyle;
		public RectOffset padding = new RectOffset();
		public TextAnchor alignment;

		public GUIStyle() { }
		public GUIStyle(GUIStyle other)
		{
			if (other == null) return;
			fontSize = other.fontSize; font = other.font; fontStyle = other.fontStyle; alignment = other.alignment;
			normal = new GUIStyleState { textColor = other.normal.textColor, background = other.normal.background };
			padding = new RectOffset(other.padding.left, other.padding.right, other.padding.top, other.padding.bottom);
		}
	}

	public class GUIContent
	{
		public string text = "";
		public static GUIContent none { get { return new GUIContent(""); } }
		public GUIContent() { }
		public GUIContent(string text) { this.text = text; }
	}

	public sealed class GUILayer : Behaviour { }

	// Legacy GUI element placement: the transform's x, y are viewport coordinates, its scale x, y a
	// fraction of the screen size, plus the pixel inset / offset. Rects are in Input coordinates (y up).
	public partial class GUIElement : Behaviour
	{
		internal virtual Rect ScreenRect() { return new Rect(); }
		public Rect GetScreenRect() { return ScreenRect(); }
		public bool HitTest(Vector3 screenPosition) { return ScreenRect().Contains(screenPosition); }

		// The active, enabled element under the point with the highest z (Unity draws it on top).
		static partial void OnPick(Vector3 screenPoint, ref GameObject hit)
		{
			float z = float.MinValue;
			foreach (Object o in Object.FindObjectsOfType(typeof(GUIElement)))
			{
				GUIElement e = (GUIElement)o;
				float ez = e.transform.position.z;
				if (ez > z && e.ScreenRect().Contains(screenPoint)) { z = ez; hit = e.gameObject; }
			}
		}
	}

	public sealed class GUITexture : GUIElement
	{
		public Texture texture;
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		internal override Rect ScreenRect()
		{
			float w = Screen.width, h = Screen.height;
			Vector3 p = transform.position, s = transform.lossyScale;
			return new Rect(p.x * w - s.x * w * 0.5f + pixelInset.x, p.y * h - s.y * h * 0.5f + pixelInset.y, s.x * w + pixelInset.width, s.y * h + pixelInset.height);
		}
	}

	public sealed class GUIText : GUIElement
	{
		public string text = "";
		public int fontSize;
		public Font font;
		public Color color = Color.white;
		public TextAnchor anchor;
		public Vector2 pixelOffset;

		// An approximate text box placed at the anchor: fontSize * 0.6 per character wide, fontSize per line high.
		internal override Rect ScreenRect()
		{
			float fs = fontSize > 0 ? fontSize : 16;
			string[] lines = (text ?? "").Split('\n');
			int chars = 0;
			foreach (string l in lines) chars = Math.Max(chars, l.Length);
			float bw = chars * fs * 0.6f, bh = lines.Length * fs;
			Vector3 p = transform.position;
			float x = p.x * Screen.width + pixelOffset.x, y = p.y * Screen.height + pixelOffset.y;
			int col = (int)anchor % 3, row = (int)anchor / 3;
			return new Rect(x - bw * col * 0.5f, y - bh * (2 - row) * 0.5f, bw, bh);
		}
	}
}
