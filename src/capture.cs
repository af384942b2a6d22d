/*
 * Grabs up to two screenshots of a centered screen region as PNG bytes in the static Photosarray,
 * using the static Count as the slot index. Resetcapture clears every slot and restarts at 0.
 */
using UnityEngine;
using System.Collections;

public class capture : MonoBehaviour {


	string Path1;
	public Texture2D[] tex = new Texture2D[10];
	public static capture Mee;
	static int Count = 0;
	public static byte[][] Photosarray = new byte[10][];
	public GUITexture[] Photo;
	// Use this for initialization
	void Start () {
		Mee = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator Capturedata1( bool Snap = false)
	{
		if (Count < 2) {
				print ("Count"+Count);
						tex[Count] = new Texture2D(Mathf.CeilToInt(Screen.width/1.75f) , Mathf.CeilToInt(Screen.height) ,TextureFormat.RGB24  , false, false);
				// ReadPixels needs the finished frame, so reading waits for the end of the frame.
				yield return new WaitForEndOfFrame();
				// With a 1750-pixel-wide screen, reading starts at x 437 and spans 1000 pixels.
				tex [Count].ReadPixels (new Rect (Screen.width / 4, 0, Screen.width / 1.75f, Screen.height/1.05f ), 0, 0);
				tex [Count].Apply ();

				Photosarray [Count] = tex [Count].EncodeToPNG ();
				Count++;
		}
Debug.Log("Capturedata1>>>>>>>>>>>>>>>>>>>>>>>");
	}

	public void CapaturePic()
	{
		Debug.Log ("capture pic>>>>>>>>");
		StartCoroutine(Capturedata1(true));
	}
	public void Resetcapture()
	{
		for(int i=0;i<Photosarray.Length;i++)
		{

			Photosarray[i] = null;
		}
		Count = 0;

	}
}
