/*
 * Animates a loading screen: plystore fades out, timuzlogo fades in after two seconds, this object
 * turns 3 degrees per frame, and the text shows one to three dots, stepping every half second.
 */
using UnityEngine;

public class BribeviaLoading : MonoBehaviour {

	public GameObject timuzlogo, plystore;
	public TextMesh loadingTxt;

	void Awake()
	{
		loadingTxt.text = "Loading.";
		iTween.FadeTo(plystore, iTween.Hash("a", 0, "time", 1.5, "delay", 0));
		iTween.FadeFrom(timuzlogo, iTween.Hash("a", 0, "time", 2, "delay", 2));
		InvokeRepeating ("loadingprogress", 1, 0.5f);
	}
	
	void Update () 
	{
		transform.Rotate (Vector3.back * 3);
		}

	void loadingprogress()
	{
		loadingTxt.text = loadingTxt.text+".";
		if (loadingTxt.text.Length > 10) 
		{
			loadingTxt.text = "Loading.";
			}
		}
}
