/*
 * The GUITexture scaling maths of GUIItils and Menu_Vallavex, shared by the old screens. Given an
 * element's designed size on a refWidth x refHeight page, buttoncalculations sets ydashval and
 * zval so that Screen.width / ydashval and Screen.width / zval are its width and height on this
 * screen, scaled with the screen width and keeping the element's proportions. With a 1280 x 720
 * page a 128 x 64 element gives ydashval 10 and zval 20.
 */
using UnityEngine;

public class Guitexscale : MonoBehaviour
{
	public static float ydashval;
	public static float zval;

	public static void buttoncalculations (float width, float height, float refWidth, float refHeight)
	{
		float xdashval = width * refHeight / refWidth;
		ydashval = refHeight / xdashval;
		zval = width / height * ydashval;
	}
}
