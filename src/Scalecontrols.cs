/*
 * Resizes every child GUITexture under the "Controls" object at start, feeding its inset size and
 * a 1280×720 reference to Guitexscale, then resetting the inset to the origin with width and
 * height from Screen.width divided by its results.
 */
using UnityEngine;

public class Scalecontrols : MonoBehaviour {

	void Start () 
	{
		foreach (Transform GUItextureelem in GameObject.Find("Controls").transform) 
		{
		    Guitexscale.buttoncalculations(GUItextureelem.GetComponent<GUITexture>().pixelInset.width, GUItextureelem.GetComponent<GUITexture>().pixelInset.height, 1280, 720);
				GUItextureelem.GetComponent<GUITexture>().pixelInset = new Rect(0,0, Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}

	}

}
