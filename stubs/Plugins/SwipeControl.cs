// Stands in for SwipeControl (third-party swipe input asset). A small re-implementation written
// from the game's callers (Example3DObjectCharacter, Menu_BikeMaster, OnMouseDowns): a mouse drag
// inside the mouse rect (GUI coordinates, y down) moves smoothValue by drag distance / partWidth;
// on release currentValue snaps to the nearest whole value in 0..maxValue, and smoothValue eases
// toward currentValue. A click near the rect's left or right edge steps by one when
// clickEdgeToSwitch is set.
using UnityEngine;

public class SwipeControl : MonoBehaviour
{
	public static SwipeControl mee;
	public bool skipAutoSetup;
	public bool clickEdgeToSwitch = true;
	public int maxValue = 1;
	public int currentValue;
	public int startValue;
	public float partWidth = 100;
	public float smoothValue;
	Rect mouseRect;
	bool dragging, moved;
	float pressX, pressValue;

	void Awake()
	{
		mee = this;
	}

	void Start()
	{
		if (!skipAutoSetup)
			Setup();
	}

	public void SetMouseRect(Rect myRect)
	{
		mouseRect = myRect;
	}

	public void Setup()
	{
		if (mouseRect.width <= 0 || mouseRect.height <= 0)
			mouseRect = new Rect(0, 0, Screen.width, Screen.height);
		currentValue = Mathf.Clamp(startValue, 0, maxValue);
		smoothValue = currentValue;
	}

	void Update()
	{
		Vector2 m = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		if (Input.GetMouseButtonDown(0) && mouseRect.Contains(m))
		{
			dragging = true;
			moved = false;
			pressX = m.x;
			pressValue = smoothValue;
		}
		if (dragging)
		{
			float dx = m.x - pressX;
			moved |= Mathf.Abs(dx) > 8;
			if (partWidth > 0)
				smoothValue = Mathf.Clamp(pressValue - dx / partWidth, 0, maxValue);
			if (!Input.GetMouseButton(0))
			{
				dragging = false;
				if (moved)
					currentValue = Mathf.Clamp(Mathf.RoundToInt(smoothValue), 0, maxValue);
				else if (clickEdgeToSwitch && m.x < mouseRect.x + mouseRect.width * 0.2f)
					currentValue = Mathf.Clamp(currentValue - 1, 0, maxValue);
				else if (clickEdgeToSwitch && m.x > mouseRect.x + mouseRect.width * 0.8f)
					currentValue = Mathf.Clamp(currentValue + 1, 0, maxValue);
			}
			return;
		}
		smoothValue = Mathf.Abs(smoothValue - currentValue) < 0.001f ? currentValue : Mathf.Lerp(smoothValue, currentValue, Mathf.Clamp(Time.deltaTime * 8, 0, 1));
	}
}
