/*
 * Handles mouse clicks on the user-level popup of the menu. Each left-button press in Update goes
 * to BtnClicksdown, which does nothing unless Menu_Vallavex.InUserlvlActive is set. When it is
 * set, BtnClicksdown tests each named GUITexture in turn: it can switch to the download or create
 * screens, slide the two tab groups in and out with iTween, or refill the vertical slider from a
 * tab's start number. After any press while the popup is active, the justClicked flag blocks tab
 * presses for two seconds, until the delayed _booleanFalse clears it.
 */
using UnityEngine;

public class UserlvlBtns : MonoBehaviour {
	
	/// <summary>
	/// Set after each press while the popup is active and cleared two seconds later by
	/// _booleanFalse. While it is set, the tab and popup-area branches are skipped.
	/// </summary>
	bool justClicked;
	/// <summary>
	/// Start number passed to createTiles for each of the ten tabs, 50 apart: downTab3 uses index
	/// 2, so its tiles start at 101.
	/// </summary>
	int[] tabSeries = { 1, 51, 101, 151, 201, 251, 301, 351, 401, 451 };

	// Use this for initialization
	void Start () {
		// Starts the second tab group fully transparent, so only the first group shows when the
		// popup opens.
		iTween.FadeTo (GameObject.Find ("Group2").gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.01,"easetype","easeInExpo"));
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetMouseButtonDown(0))
		{
			BtnClicksdown(Input.mousePosition);
		}
	}

	void BtnClicksdown(Vector2 position)
	{

		if(Menu_Vallavex.InUserlvlActive)
		{

			// These three tests check each texture's screen rectangle against the passed position.
			// They are separate ifs rather than an else-if chain, so one press can trigger more
			// than one of them if the rectangles overlap.
			if(GameObject.Find("uselvlpopupclose").GetComponent<GUITexture>().GetScreenRect().Contains(position)){
				Menu_Vallavex.userlvlDown();
				Menu_Vallavex.MenuUp();
			}
			// Replaces the popup with the downloaded-levels screen and fills that screen's slider.
			if(GameObject.Find ("Download").GetComponent<GUITexture>().GetScreenRect().Contains(position)){
				Menu_Vallavex.DownloadlvlUp();
				Menu_Vallavex.userlvlDown();
				SliderControlHorizontal.mee.setDownloadedItems();
			}


			if(GameObject.Find ("create").GetComponent<GUITexture>().GetScreenRect().Contains(position)){
				SlidercreatelvlControlHorizontal.mee.setCreatedItems();
				Menu_Vallavex.CreatelvlUp();
				Menu_Vallavex.userlvlDown();
			}

			// Slides group one off to x -1 and brings group two to the shared visible x of
			// 0.1282493 while fading it in. The prevDownTabs branch below reverses this.
			if(GameObject.Find ("nextDownTabs").GetComponent<GUITexture>().HitTest (Input.mousePosition)) {

				iTween.MoveTo (GameObject.Find ("Group1").gameObject,iTween.Hash("x",-1.0f,"time",0.8f,"delay",0.05,"easetype","easeInExpo"));
				iTween.MoveTo (GameObject.Find ("Group2").gameObject,iTween.Hash("x",0.1282493f,"time",0.8f,"delay",0.05,"easetype","easeOutExpo"));
				iTween.FadeTo (GameObject.Find ("Group2").gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.05,"easetype","easeInExpo"));
			}			if(GameObject.Find ("prevDownTabs").GetComponent<GUITexture>().HitTest (Input.mousePosition)) {

				iTween.MoveTo (GameObject.Find ("Group2").gameObject,iTween.Hash("x",1.19058f,"time",0.8f,"delay",0.05,"easetype","easeInExpo"));
				iTween.MoveTo (GameObject.Find ("Group1").gameObject,iTween.Hash("x",0.1282493f,"time",0.8f,"delay",0.05,"easetype","easeOutExpo"));
				iTween.FadeTo (GameObject.Find ("Group2").gameObject,iTween.Hash("alpha",0,"time",0.5f,"delay",0.1,"easetype","easeInExpo"));
			}



			
			// Only the first matching tab in this else-if chain acts. Each tab clears the vertical
			// slider before creating tiles from its own start number.
			if(GameObject.Find ("downTab1").GetComponent<GUITexture>().HitTest (Input.mousePosition) && !justClicked) {
				print ("creatNext Buttons");
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[0]);
			}
			
			
			else if(GameObject.Find ("downTab2").GetComponent<GUITexture>().HitTest (Input.mousePosition) && !justClicked) {
				print ("creatNext Buttons in 2");
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[1]);
			}
			else if(GameObject.Find ("downTab3").GetComponent<GUITexture>().HitTest (Input.mousePosition) && !justClicked) {
				print ("creatNext Buttons in 3");
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[2]);
			}
			else if(GameObject.Find ("downTab4").GetComponent<GUITexture>().HitTest (Input.mousePosition) && !justClicked) {
				print ("creatNext Buttons in 4");
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[3]);
			}
			else if(GameObject.Find ("downTab5").GetComponent<GUITexture>().HitTest (Input.mousePosition) && !justClicked) {
				print ("creatNext Buttons in 5");
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[4]);
			}
			else if(GameObject.Find ("downTab6").GetComponent<GUITexture>().HitTest (Input.mousePosition) && !justClicked) {
				print ("creatNext Buttons in 6");
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[5]);
			}
			else if(GameObject.Find ("downTab7").GetComponent<GUITexture>().HitTest (Input.mousePosition) && !justClicked) {
				print ("creatNext Buttons in 7");
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[6]);
			}
			else if(GameObject.Find ("downTab8").GetComponent<GUITexture>().HitTest (Input.mousePosition) && !justClicked) {
				print ("creatNext Buttons in 8");
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[7]);
			}
			else if(GameObject.Find ("downTab9").GetComponent<GUITexture>().HitTest (Input.mousePosition) && !justClicked) {
				print ("creatNext Buttons in 9");
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[8]);
			}
			else if(GameObject.Find ("downTab10").GetComponent<GUITexture>().HitTest (Input.mousePosition) && !justClicked) {
				print ("creatNext Buttons in 10");
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[9]);
			}
			
			else if(GameObject.Find ("popupDown").GetComponent<GUITexture>().HitTest (Input.mousePosition) && !justClicked) {
			}
			else if(GameObject.Find ("popupTop").GetComponent<GUITexture>().HitTest (Input.mousePosition) && !justClicked) {
			}
			
			else if(GameObject.Find ("popupBgBottom").GetComponent<GUITexture>().HitTest (Input.mousePosition) && !justClicked) {
			}
			// Reached on every press while the popup is active, whether or not a button was hit,
			// so even a press on empty space blocks the tabs for two seconds.
			justClicked = true;
			Invoke ("_booleanFalse", 2f);

		}
		

		
	}
	/// <summary>
	/// Invoked by name through Invoke, so renaming this method stops the delayed reset.
	/// </summary>
	void _booleanFalse(){
		justClicked =false;
	}
}
