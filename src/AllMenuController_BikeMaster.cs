/*
 * Drives the main menu scene. On start it resets static gameplay and editor flags to menu values,
 * then queues entry tweens for three groups of UI objects. CheckBack handles a back press: it
 * first lets CheckAllPops close the topmost popup, and only when no popup was open does it step
 * back from whichever full page is active. Each page is reached through an inspector reference and
 * closed by its own method, so the order of the if-chains decides which page wins when several are
 * active.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AllMenuController_BikeMaster : MonoBehaviour {

	public GameObject[] pagePops;


	public StorePage_BM storepageScriptRef;
	public LevelSelection_BikeMaster lvlScriptRef;
	public Menu_BikeMaster menuScriptRef;
	public RateUs_BM rateScriptRef;
	public Share_BM shareRef;
	public Settings_BikeMaster settingsScriptRef;
	public DailyChallangePage_BM dailyChallangeRef;
	public UpgradePage_BikeMaster upgradeScriptRef;
	public SelectWorld_BM selectWorldRef;
	public DailyBonus_BM dailyBonusRef;
	public DiscountPop_BM discountRef;
	public moreRacingGames_BM moreRacingRef;

	public UserLevels_BM userLevelsRef;
	public CreatedLevels_BM createdLvlsRef;
	public CreateNewLevel_BM createNewLvlRef;
	public DownloadLevels_BM downloadLevelRef;

	public SelectMultiPlayerWorld multiplayerWorldSelectRef;
	public ConnectingPlayers connectingPlayersRef;
	public logInPage_BM loginScriptRef;
	public Profile_BM profileScriptRef;
	public GameObject FreeCoinsPage;

	/// <summary>
	/// Static, so it outlives scene loads; a scene going back to the menu sets it and Start opens that
	/// page (1 level selection, 2 user levels, 3 multiplayer worlds), then puts it back to 0.
	/// </summary>
	public static int startwithPage = 0;
	public Button multiplayerButton;
	public GameObject comingSoonTxt;

	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;

	public Animator camAnimator;
	public GameObject[] titleObjs;

	private float delayy = 2f;
	/// <summary>
	/// How far the slide tweens start from each object's placed y. An objectsType1 object placed at
	/// y 300 starts at 400 and slides down to 300.
	/// </summary>
	private float moveValue = 100f;

	void Start(){
		FreeCoinsPage.SetActive (false);

		// These statics outlive scene loads, so arriving at the menu resets the test, editor,
		// completion and checkpoint values.
		MainView.nowinTestMode = false;
		prevCreated.lvledit=false;
		BodyTriggerCs.EditorlevelComplete=false;
		BodyTriggerCs.Islevelcompleted=false;
		Leveltarget.isreset = true;
		triggercheck.savepos = Vector3.zero;

		Open (delayy);
		if (startwithPage == 1 && !BS_Menu.Obj.All_Levels.activeSelf) BS_Menu.Obj.ShowLevels ();
		else if (startwithPage == 2) menuScriptRef.OpenUserLevels ();
		else if (startwithPage == 3) menuScriptRef.OpenWorldSelection (true);
		startwithPage = 0;
		GameController.savepoint = Vector3.one;
		DailyChallangePage_BM.isDailyChalLevelPlaying = false;

		// The button is disabled and the coming-soon label is shown exactly when the multiplayer
		// flag is off; either is skipped when not assigned.
		if (multiplayerButton) {
			multiplayerButton.interactable = gameConfigs.isMultiPlayerFunRequire;
		}

		if (comingSoonTxt) {
			comingSoonTxt.SetActive (!gameConfigs.isMultiPlayerFunRequire);
		}

		if (ExitPageImage.obj) {
			ExitPageImage.obj.editorExitPop.SetActive (false);
		}
	}

	void runActions(){
		gameConfigs.mee.runActions (gameConfigs.MENU_page, 0 , SelectWorld_BM.selectedWorld);
	}

	/// <summary>
	/// Title intro with staggered delays: titleObjs 0 and 1 fade in at 0 and 0.6 seconds, 2 slides
	/// in from x -50 at 1 second, and 3 shrinks from 20 times size at 2 seconds. The camera
	/// animator stays paused until 3 seconds later.
	/// </summary>
	IEnumerator cameraStartUp(){
		yield return new WaitForSeconds (0.1f);
		camAnimator.enabled = false;

		titleObjs [0].SetActive (true);
		titleObjs [1].SetActive (true);
		titleObjs [2].SetActive (true);
		titleObjs [3].SetActive (true);

		iTween.FadeFrom (titleObjs[0], iTween.Hash ("alpha", 0, "time", 1f, "delay", 0, "easeType", iTween.EaseType.easeInSine));
		iTween.FadeFrom (titleObjs[1], iTween.Hash ("alpha", 0, "time", 1f, "delay", 0.6f, "easeType", iTween.EaseType.easeInSine));
		iTween.MoveFrom (titleObjs[2], iTween.Hash ("x", -50, "time", 0.8f, "delay", 1f, "easeType", iTween.EaseType.easeInSine));
		iTween.ScaleFrom (titleObjs[3], iTween.Hash ("Scale", Vector3.one * 20 , "time", 0.5f, "delay", 2f, "easeType", iTween.EaseType.easeInOutElastic));

		yield return new WaitForSeconds (3f);
		camAnimator.enabled = true;
		// Called by name, so renaming runActions stops this call without any error.
		Invoke ("runActions", 8f);
	}

	void Open(float _delay = 2){

		foreach(GameObject obj in objectsType1){
			// Stopping first drops any tween still running on the object, so calling Open again
			// does not stack a second slide on top.
			iTween.Stop (obj);
			iTween.MoveFrom (obj , iTween.Hash ("y", obj.transform.position.y + moveValue, "time", 1, "delay", _delay));
		}

		foreach(GameObject obj in objectsType2){
			iTween.Stop (obj);
			iTween.MoveFrom (obj , iTween.Hash ("y", obj.transform.position.y - moveValue, "time", 1, "delay", _delay));
		}

		foreach(GameObject obj in objectsType3){
			iTween.Stop (obj);
			// Starts one second before the slides. With the default delay of 2, the scale-in from
			// 3 times size runs from 1 to 1.5 seconds.
			iTween.ScaleFrom (obj, iTween.Hash ("Scale", Vector3.one * 3 , "time", 0.5f, "delay", _delay - 1, "easeType", iTween.EaseType.easeInOutSine));
		}
	}


	public void OpenStore(){
		storepageScriptRef.Open();
	}

	public void CheckBack(){
		Debug.Log (" -- CheckBack ");
		// A press that closed a popup, or hit the loading screen, stops here, so the page under a
		// popup stays open.
		if(CheckAllPops()){
			return;
		}else{
			Debug.Log (" --  "+CheckAllPops());
		}

		// Only the first active page in this chain handles the press, each through its own back
		// method.
		if(lvlScriptRef.gameObject.activeSelf){
			lvlScriptRef.OpenWorldSelection();
		}
		else if(settingsScriptRef.gameObject.activeSelf){
			settingsScriptRef.OpenMenu();
		}
		else if(upgradeScriptRef.gameObject.activeSelf){
			upgradeScriptRef.OpenLvlSelection();
		}
		else if(dailyChallangeRef.gameObject.activeSelf){
			dailyChallangeRef.OpenMenu();
		}
		else if(userLevelsRef.userLevelsPop.activeSelf){
			userLevelsRef.OpenMenu();
		}
		else if(createdLvlsRef.gameObject.activeSelf){
			createdLvlsRef.Back();
		}
		else if(createNewLvlRef.gameObject.activeSelf){
			createNewLvlRef.Back();
		}
		else if(downloadLevelRef.gameObject.activeSelf){
			downloadLevelRef.Back();
		}
		else if(multiplayerWorldSelectRef.gameObject.activeSelf){
			multiplayerWorldSelectRef.OpenWoldSelection();
		}
	}

	/// <summary>
	/// Returns true when the back press was used up, either because the first active popup in this
	/// order was closed or because the loading screen is up. False lets CheckBack move between
	/// pages.
	/// </summary>
	public bool CheckAllPops(){
		if(storepageScriptRef.gameObject.activeSelf){
			storepageScriptRef.Close();
			return true;
		}else if(rateScriptRef.gameObject.activeSelf){
			rateScriptRef.Close();
			return true;
		}else if(shareRef.gameObject.activeSelf){
			shareRef.Close();
			return true;
		}else if(dailyBonusRef.gameObject.activeSelf){
			dailyBonusRef.Close();
			return true;
		}else if(moreRacingRef.gameObject.activeSelf){
			moreRacingRef.Close();
			return true;
		}else if(discountRef.gameObject.activeSelf){
			discountRef.Close();
			return true;
		}else if(loginScriptRef.gameObject.activeSelf){
			loginScriptRef.Close();
			return true;
		}else if(profileScriptRef.gameObject.activeSelf){
			profileScriptRef.Close();
			return true;
		}else if(FreeCoinsPage.activeSelf){
			FreeCoinsPage.SetActive (false);
			return true;
		}
		else if(selectWorldRef.gameObject.activeSelf){
			selectWorldRef.OpenMenu();
			return true;
		}

		// The loading screen swallows the back press without closing anything.
		if(LevelParser.mee && LevelParser.mee.loadingscreen.activeSelf){
			return true;
		}
		return false;
	}

	public void ShowFreeCoinsPage(){
		FreeCoinsPage.SetActive (true);
	}
}
