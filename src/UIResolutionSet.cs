/*
 * Fits world-space menu objects made for a 1280 x 720 screen to the current screen's aspect
 * (adjustToScreen). The camera keeps its height, so x positions and x scales stretch with the
 * width: both are multiplied by the screen's aspect over the reference aspect.
 */
using UnityEngine;

public class UIResolutionSet : MonoBehaviour
{
	public static float refWidth = 1280f;
	public static float refHeight = 720f;

	static float Factor ()
	{
		return ((float)Screen.width / Screen.height) / (refWidth / refHeight);
	}

	public static float newPosX (float x)
	{
		return x * Factor();
	}

	public static float newScaleValue (float v)
	{
		return v * Factor();
	}
}
