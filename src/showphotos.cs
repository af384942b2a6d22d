/*
 * Turns the first captured PNG into a sprite on the first Image, then clears the capture buffers
 * so new shots start at slot 0.
 */
using UnityEngine;
using System.IO;
public class showphotos : MonoBehaviour {

	Sprite Spr1,Spr2,Spr3;
	public UnityEngine.UI.Image[] Image = new UnityEngine.UI.Image[10];
	Texture2D[] Textures = new Texture2D[10];
	// Use this for initialization
	void Start () {
	
	}
	
	public void ShowImage()
	{
		Textures[0] = new Texture2D (Screen.width, Screen.height);
		Textures[0].LoadImage (capture.Photosarray [0]);
		Spr1 = Sprite.Create (Textures [0], new Rect (0, 0,Screen.width/2, Screen.height/2), new Vector2 (0, 0));
		Image [0].overrideSprite = Spr1;
		capture.Mee.Resetcapture ();
	}
}
