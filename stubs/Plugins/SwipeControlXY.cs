// Stands in for SwipeControlXY, the two-axis variant of the SwipeControl asset (third-party). A
// small re-implementation written from the game's caller (ImageDisplayXYHorizontal): rects are in
// the GUI space of matrix (GUI coordinates, y down). Dragging inside activeArea moves smoothValue
// by drag distance / pxDistBetweenValues (an axis with distance 0 stays put); on release the value
// snaps to whole numbers within 0..maxValue and smoothValue eases there. A click (no drag) in the
// left or right edge rect steps x by one. canClickable tells whether the last press was a click.
using UnityEngine;

public class SwipeControlXY : MonoBehaviour
{
	public static bool canClickable = true;
	public Vector2 pxDistBetweenValues = new Vector2(100, 100);
	public Vector2 maxValue;
	public Vector2 smoothValue;
	public Matrix4x4 matrix = Matrix4x4.identity;
	public Rect activeArea;
	public Rect leftEdgeRectForClickSwitch;
	public Rect rightEdgeRectForClickSwitch;
	Vector2 value, pressPos, pressValue;
	bool dragging;

	public void SetActiveArea(Rect myRect)
	{
		activeArea = myRect;
	}

	public void CalculateEdgeRectsFromActiveArea(Rect myRect)
	{
		leftEdgeRectForClickSwitch = new Rect(myRect.x, myRect.y, myRect.width * 0.2f, myRect.height);
		rightEdgeRectForClickSwitch = new Rect(myRect.x + myRect.width * 0.8f, myRect.y, myRect.width * 0.2f, myRect.height);
	}

	public void Setup()
	{
		value = Clamp(value);
		smoothValue = value;
	}

	void Update()
	{
		Vector2 m = Local(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0));
		if (Input.GetMouseButtonDown(0) && activeArea.Contains(m))
		{
			dragging = true;
			canClickable = true;
			pressPos = m;
			pressValue = smoothValue;
		}
		if (dragging)
		{
			Vector2 d = m - pressPos;
			if (d.magnitude > 8)
				canClickable = false;
			smoothValue = Clamp(new Vector2(pressValue.x - Per(d.x, pxDistBetweenValues.x), pressValue.y - Per(d.y, pxDistBetweenValues.y)));
			if (!Input.GetMouseButton(0))
			{
				dragging = false;
				value = Clamp(new Vector2(Mathf.Round(smoothValue.x), Mathf.Round(smoothValue.y)));
				if (canClickable && leftEdgeRectForClickSwitch.Contains(m))
					value = Clamp(value - new Vector2(1, 0));
				else if (canClickable && rightEdgeRectForClickSwitch.Contains(m))
					value = Clamp(value + new Vector2(1, 0));
			}
			return;
		}
		float k = Mathf.Clamp(Time.deltaTime * 8, 0, 1);
		smoothValue = new Vector2(Mathf.Lerp(smoothValue.x, value.x, k), Mathf.Lerp(smoothValue.y, value.y, k));
		if ((smoothValue - value).magnitude < 0.001f)
			smoothValue = value;
	}

	static float Per(float d, float px)
	{
		return px != 0 ? d / px : 0;
	}

	Vector2 Clamp(Vector2 v)
	{
		return new Vector2(Mathf.Clamp(v.x, 0, maxValue.x), Mathf.Clamp(v.y, 0, maxValue.y));
	}

	// A GUI point into matrix space (the inverse of matrix, which only moves, turns and scales).
	Vector2 Local(Vector3 p)
	{
		Vector3 o = matrix.MultiplyPoint3x4(Vector3.zero), ax = matrix.MultiplyPoint3x4(Vector3.right) - o, ay = matrix.MultiplyPoint3x4(Vector3.up) - o;
		p -= o;
		return new Vector2((p.x * ax.x + p.y * ax.y) / (ax.x * ax.x + ax.y * ax.y), (p.x * ay.x + p.y * ay.y) / (ay.x * ay.x + ay.y * ay.y));
	}
}
