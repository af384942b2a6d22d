/*
 * Routes clicks on the main menu's buttons to Menu_Vallavex transitions, finding each GUITexture
 * by name and hit-testing it. The options, level play, user level and daily challenge buttons
 * respond only while the menu is active, and the challenge opens only when canPlayChallenge allows
 * it. The daily popup's close and play buttons are checked either way; play sets Menu.Isdialymode
 * and stores the timings.
 */
using UnityEngine;

public class MenuBtns : MonoBehaviour {
	void Start () {

		if(Menu.Isdialymode){
			
		}
	}
	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
			BtnClicks(Input.mousePosition);
		}
	}

	void BtnClicks(Vector2 position)
	{
		if(Menu_Vallavex.InMenuActive){
			
			if(GameObject.Find("OptionBtn").GetComponent<GUITexture>().GetScreenRect().Contains(position)){
				
				Menu_Vallavex.InOptionsActive = true;
				Menu_Vallavex.MenuDown();
				Menu_Vallavex.OptionsUp();
			}
			
			if(GameObject.Find("PlaylvlBtn").GetComponent<GUITexture>().GetScreenRect().Contains(position)){
				
				Menu_Vallavex.MenuDown();
				Menu_Vallavex.levelSelectionUp();
			}
			if(GameObject.Find("UserlvlBtn").GetComponent<GUITexture>().GetScreenRect().Contains(position)){
				
				Menu_Vallavex.userlvlUp();
				Menu_Vallavex.MenuDown();
			}
			
			if(GameObject.Find("DialyChallengeBtn").GetComponent<GUITexture>().GetScreenRect().Contains(position))
			{
				if (Menu_Vallavex.canPlayChallenge) 
				{
					Menu_Vallavex.mee.DailychallangeUp();
					Menu_Vallavex.MenuDown();
				}
				else
				{
					print("can't play Challange");
				}
			} 
		} 
		// Tested outside the active-menu check, because DailychallangeUp is followed by MenuDown.
		if(GameObject.Find("dailypopupclose").GetComponent<GUITexture>().GetScreenRect().Contains(position)){
			
			Menu_Vallavex.DailychallangeDown();
			Menu_Vallavex.MenuUp();
		}
		if(GameObject.Find("DialychallengePlaylvlBtn").GetComponent<GUITexture>().GetScreenRect().Contains(position)){
			print(" daily mode 1??");
			Menu.Isdialymode = true;
			Menu_Vallavex.mee.StoreTheTimings();
		}
	}
}
