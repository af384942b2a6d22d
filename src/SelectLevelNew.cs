/*
 * Drives a paged level-selection screen. Each left click is tested against the back, next and
 * previous button textures by screen rectangle, and next or previous moves a page counter between
 * 1 and 5. A page change hides the indicator dots instantly, grows the dot for the new page, and
 * slides the allLevelsIn container to a fixed local x for that page. The back button asks
 * Menu_Vallavex to show the menu and hide level selection.
 */
using UnityEngine;

public class SelectLevelNew : MonoBehaviour {

	public GameObject allLevelsIn;

	/// <summary>
	/// Page indicator dots, one per page from 1 to 5. The active dot is scaled to x 0.01, y 0.014
	/// and the others to zero.
	/// </summary>
	public GUITexture dots1, dots2, dots3, dots4, dots5;
	/// <summary>
	/// Current page, kept between 1 and 5 by the next and previous checks. It starts at 1 to match
	/// the dot grown in Start.
	/// </summary>
	public int movingLevels = 1;

	// Use this for initialization
	void Start () {

		iTween.ScaleTo(dots1.gameObject, iTween.Hash("x", 0.01, "y", 0.014, "time", 0.3, "delay", 0, "easetype", "easeOutExpo"));
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			// Input.mousePosition is in screen pixels, the same space GetScreenRect uses, so no
			// conversion is needed.
			BtnClicks(Input.mousePosition);
		}
	}

	void BtnClicks(Vector2 position){

		// The three button checks are separate ifs, so every one is tested on each click. The
		// buttons are looked up by name on every click.
		if(GameObject.Find ("backSelLevel").GetComponent<GUITexture>().GetScreenRect().Contains(position)){
			Menu_Vallavex.MenuUp();
			Menu_Vallavex.levelSelectionDown();
			print ("this is back btn");
		}
		
		if(GameObject.Find ("nextSelLevel").GetComponent<GUITexture>().GetScreenRect().Contains(position)){
			
			// Hides dots 1 to 4 at once with a zero-time tween before the page changes. This runs
			// even when the counter is already 5.
			iTween.ScaleTo(dots1.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0, "delay", 0, "easetype", "easeOutExpo"));
			iTween.ScaleTo(dots2.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0, "delay", 0, "easetype", "easeOutExpo"));
			iTween.ScaleTo(dots3.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0, "delay", 0, "easetype", "easeOutExpo"));
			iTween.ScaleTo(dots4.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0, "delay", 0, "easetype", "easeOutExpo"));

			// Example: from page 1, a click raises movingLevels to 2, grows dots2 and slides
			// allLevelsIn to local x 0.39. Each later page sits about one unit further left, down
			// to -2.58 on page 5.
			if(movingLevels < 5){
				movingLevels ++;
				if(movingLevels == 2){
					
					
					iTween.ScaleTo(dots2.gameObject, iTween.Hash("x", 0.01, "y", 0.014, "time", 0.3, "delay", 0, "easetype", "easeOutExpo"));
					iTween.MoveTo(allLevelsIn.gameObject, iTween.Hash("x", 0.39, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
				}
				
				
				else if(movingLevels == 3){
					
					
					iTween.ScaleTo(dots3.gameObject, iTween.Hash("x", 0.01, "y", 0.014, "time", 0.3, "delay", 0, "easetype", "easeOutExpo"));
					iTween.MoveTo(allLevelsIn.gameObject, iTween.Hash("x", -0.613, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
				}
				
				
				else if(movingLevels == 4){
					
					
					iTween.ScaleTo(dots4.gameObject, iTween.Hash("x", 0.01, "y", 0.014, "time", 0.3, "delay", 0, "easetype", "easeOutExpo"));
					iTween.MoveTo(allLevelsIn.gameObject, iTween.Hash("x", -1.612, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
				}
				
				else if(movingLevels == 5){
					
					
					iTween.ScaleTo(dots5.gameObject, iTween.Hash("x", 0.01, "y", 0.014, "time", 0.3, "delay", 0, "easetype", "easeOutExpo"));
					iTween.MoveTo(allLevelsIn.gameObject, iTween.Hash("x", -2.58, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
				}
				
				print ("this is nextSelLevel btn 1 : " + movingLevels);
			}
			
		}
		
		if(GameObject.Find ("prevSelLevel").GetComponent<GUITexture>().GetScreenRect().Contains(position)){
			
			
			// Hides dots 2 to 5 at once before stepping back. dots1 is grown again only when the
			// page returns to 1.
			iTween.ScaleTo(dots2.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0, "delay", 0, "easetype", "easeOutExpo"));
			iTween.ScaleTo(dots3.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0, "delay", 0, "easetype", "easeOutExpo"));
			iTween.ScaleTo(dots4.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0, "delay", 0, "easetype", "easeOutExpo"));
			iTween.ScaleTo(dots5.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0, "delay", 0, "easetype", "easeOutExpo"));
			// Stepping back uses the same x targets as stepping forward, plus 1.39 for page 1, so
			// both directions land on identical positions.
			if(movingLevels > 1){
				movingLevels --;
				if(movingLevels == 1){
					
					
					iTween.ScaleTo(dots1.gameObject, iTween.Hash("x", 0.01, "y", 0.014, "time", 0.3, "delay", 0, "easetype", "easeOutExpo"));
					iTween.MoveTo(allLevelsIn.gameObject, iTween.Hash("x", 1.39, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
				}
				
				
				else if(movingLevels == 2){
					
					
					iTween.ScaleTo(dots2.gameObject, iTween.Hash("x", 0.01, "y", 0.014, "time", 0.3, "delay", 0, "easetype", "easeOutExpo"));
					iTween.MoveTo(allLevelsIn.gameObject, iTween.Hash("x", 0.39, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
				}
				
				
				else if(movingLevels == 3){
					
					
					iTween.ScaleTo(dots3.gameObject, iTween.Hash("x", 0.01, "y", 0.014, "time", 0.3, "delay", 0, "easetype", "easeOutExpo"));
					iTween.MoveTo(allLevelsIn.gameObject, iTween.Hash("x", -0.613, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
				}
				
				
				else if(movingLevels == 4){
					
					
					iTween.ScaleTo(dots4.gameObject, iTween.Hash("x", 0.01, "y", 0.014, "time", 0.3, "delay", 0, "easetype", "easeOutExpo"));
					iTween.MoveTo(allLevelsIn.gameObject, iTween.Hash("x", -1.612, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
				}

				print ("this is prevSelLevel btn : " + movingLevels);
			}
		}
		
	}
}
