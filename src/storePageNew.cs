/*
 * Toggles a store page between two coin panels. On each left click, Update passes the mouse
 * position to BtnClicks, which hit-tests the screen rects of named GUITexture buttons. The back
 * button hands control to Menu_Vallavex. Each tab button fades itself to 0.2 alpha and the other to
 * full, then slides one panel to local y 0.37 and the other to -0.4.
 */
using UnityEngine;
using System;

public class storePageNew : MonoBehaviour {


	void Start () {
		
		// Dimming buyCoinsFreeBtn here matches the state its own click produces, so the page opens
		// on that tab.
		iTween.FadeTo(GameObject.Find("buyCoinsFreeBtn").gameObject, iTween.Hash("alpha", 0.2, "time", 0.5f, "delay",0, "easytype", "easeInExpo"));
		print ("...................");
	}
	

	void Update () {
		if (Input.GetMouseButtonDown (0))
				{
			// GetMouseButtonDown is true only on the frame of the press, so one click runs the
			// checks once.
			BtnClicks(Input.mousePosition);
				}
	}

	void BtnClicks(Vector2 position)
	{
		// The checks are separate ifs, not else-if, so overlapping rects would run more than one
		// branch; every Find runs again on each click.
		if (GameObject.Find ("backStorePage").GetComponent<GUITexture> ().GetScreenRect ().Contains (position)) {
			Menu_Vallavex.MenuUp();
			Menu_Vallavex.storePageDown();
			print("this is back btn store page");
				}
		if (GameObject.Find ("buyCoinsNewBtn").GetComponent<GUITexture> ().GetScreenRect ().Contains (position)) {
			print("this is buyCoinsNewBtn store page");
		
				
			iTween.FadeTo(GameObject.Find("buyCoinsFreeBtn").gameObject, iTween.Hash("alpha", 1, "time", 0.5f, "delay",0, "easytype", "easeInExpo"));
			iTween.FadeTo(GameObject.Find("buyCoinsNewBtn").gameObject, iTween.Hash("alpha", 0.2, "time", 0.5f, "delay", 0, "easytype", "easeInExpo"));
			
			// Local y 0.37 is the shown position and -0.4 the hidden one; the other branch swaps
			// them.
			iTween.MoveTo(GameObject.Find("FreeCoinsNew").gameObject,iTween.Hash("y", -0.4, "time", 0.8f, "delay", 0, "easytype", "easeOutExpo" ,"islocal",true));
			iTween.MoveTo(GameObject.Find("BuyCoinsNew").gameObject,iTween.Hash("y", 0.37, "time", 0.8f, "delay", 0, "easytype", "easeOutExpo" ,"islocal",true));
		}

		if (GameObject.Find ("buyCoinsFreeBtn").GetComponent<GUITexture> ().GetScreenRect ().Contains (position)) {
			print("this is buyCoinsFreeBtn store page");


			iTween.FadeTo(GameObject.Find("buyCoinsFreeBtn").gameObject, iTween.Hash("alpha", 0.2, "time", 0.5f, "delay",0, "easytype", "easeInExpo"));
			iTween.FadeTo(GameObject.Find("buyCoinsNewBtn").gameObject, iTween.Hash("alpha", 1, "time", 0.5f, "delay", 0, "easytype", "easeInExpo"));
			
			iTween.MoveTo(GameObject.Find("FreeCoinsNew").gameObject,iTween.Hash("y", 0.37, "time", 0.8f, "delay", 0, "easytype", "easeOutExpo" ,"islocal",true));
			iTween.MoveTo(GameObject.Find("BuyCoinsNew").gameObject,iTween.Hash("y", -0.4, "time", 0.8f, "delay", 0, "easytype", "easeOutExpo" ,"islocal",true));
		}
	}
}
