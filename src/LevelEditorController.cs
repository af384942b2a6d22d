/*
 * Controls level results in the editor and user-level scenes. The two static events are subscribed
 * in OnEnable and removed in OnDisable. NotifyLevelFail and NotifyLevelComplete raise them, so a
 * controller must be enabled when they are called. A fail either returns to the editor or opens
 * the fail page, depending on the scene. A complete marks the level done, plays effects, opens the
 * complete page after a delay, adds the level score to the saved total and may save to the server.
 * The static flags it sets are read by the finish trigger and the pause handling.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class LevelEditorController : MonoBehaviour {

	public delegate void LevelFail();
	public static event LevelFail levelFailEvent;	
	public delegate void LevelComplete ();
	public static event LevelComplete levelCompleteEvent;	
	public static int TotalScore =0;


    public LevelFail_BikeMaster lvlFialScriptRef;
    public LevelComplte_BikeMaster lvlCompleteScriptRef;
    public Pause_BikeMaster pauseScriptRef;
	public publishPop_BM publishScriptRef;
    public static LevelEditorController instance;

	public GameObject GameOver;
	public Text[] summaryTxts;

	/// <summary>
	/// Thirty entries, from 1000 up to 15500 in steps of 500, so entry i is 1000 + 500·i.
	/// </summary>
	public static int[] fixedscores = new int[]{1000, 
		1500,2000,2500,3000,3500,4000,4500,5000,5500,
		6000,6500,7000,7500,8000,8500,9000,9500,10000,
		10500,11000,11500,12000,12500,13000,13500,14000,
		14500,15000,15500};
	public static int[] levelscores = new int[]{1000, 
		1500,2000,2500,3000,3500,4000,4500,5000,5500,
		6000,6500,7000,7500,8000,8500,9000,9500,10000,
		10500,11000,11500,12000,12500,13000,13500,14000,
		14500,15000,15500};
	private int flips, LvlScore;
	
	public static int starsCollected = 0;
	public static Vector3 savepoint =Vector3.one;
	public static bool isLevelCompleted = false;
	
	private static Vector3 lcEffectsPos = Vector3.zero;
	private float[] xOffsets = new float[]{3,1.5f,0,3,1.5f,0};

	void Start()
	{
		instance = this;
		gameConfigs.mee.runActions(gameConfigs.INGAME_page, LevelSelection_BikeMaster.SelectedLevel, SelectWorld_BM.selectedWorld);
	}

    void OnApplicationPause () {
        
        // The pause page opens only while the level is neither completed nor failed, and only if a
        // pause page is assigned.
        if (!isLevelCompleted && !ExitPageImage.isLevelFailed && pauseScriptRef)
        {
            pauseScriptRef.Open();
        }
    }

	void OnEnable () {
		
		levelFailEvent += levelFailed;
		levelCompleteEvent += levelCompleted;
		

		// The flags are reset on enable so that results from a previous run do not block the
		// finish trigger or the pause page.
		isLevelCompleted = false;
		ExitPageImage.isLevelCompleted = false;
		ExitPageImage.isLevelFailed = false;
	}
	
	void OnDisable () {
		levelFailEvent -= levelFailed;
		levelCompleteEvent -= levelCompleted;		
	}

	public void moreGames(){

			gameConfigs.moreGames();
	}
	
	private void levelFailed () {
		
		Debug.Log ("-- level failed");

		// Outside "LEVEL_USERS" a fail clears the bike and goes back to editing. In that scene the
		// fail page is shown instead.
		if (Application.loadedLevelName != "LEVEL_USERS") {
            RBike.obj.ClearBikeSet ();
			MainView.mee.gotoEditScene();
		} 
		else 
        {
            lvlFialScriptRef.Open();
        }
		if (SoundManager.obj) {
            SoundManager.obj.StopBgM();
			SoundManager.obj.PlaySource1Clip (1, 0.5f);
            SoundManager.obj.stopBikeSound();            
		}

        Invoke("failRunActions", gameConfigs.LfAdDelay);
		
		ExitPageImage.isLevelFailed = true;
        
	}

    private void failRunActions  () 
    {
        gameConfigs.mee.runActions(gameConfigs.LEVELFAIL_page, LevelSelection_BikeMaster.SelectedLevel, SelectWorld_BM.selectedWorld);
    }

    private void levelCompleted () 
    {
		Debug.Log("editor complete....");
		if (SoundManager.obj) {
			SoundManager.obj.StopBgM ();
			SoundManager.obj.PlaySource1Clip (0, 1.0f  );
		}
		
		// Open is called by name after 1.5 s so that the effects play first.
		lvlCompleteScriptRef.Invoke("Open",1.5f);
		
		StartCoroutine (showLevelCompAnim ());
		if (SoundManager.obj) {
			SoundManager.obj.PlaySource3Clip (0,0f," no char sound");			
		}
		
		// isLevelCompleted is set here; LevelFinishTrigger checks it, so further finish contacts
		// are ignored.
		StopCamera ();
        Debug.Log("--- totalLevelUnlocked"+ PlayerPrefManager.getIntVal(PlayerPrefManager.levelsUnlocked,1)); 
        if (Application.loadedLevelName == "LEVEL_USERS") {
			// DisplaySummary must run before the total is updated. It sets LvlScore, which the
			// next lines add. For example, a stored 2000 and a LvlScore of 300 show 2300 and save
			// 2300.
			DisplaySummary();
        }
        TotalScore = PlayerPrefManager.getIntVal(PlayerPrefManager.totalScore,0);
		TotalScore += LvlScore;
        PlayerPrefManager.setIntVal(PlayerPrefManager.totalScore,TotalScore);

        Invoke ("RunActionsLC", gameConfigs.LcAdDelay);
		
		//Check achievements 
        if (!DailyChallangePage_BM.isDailyChalLevelPlaying) {
			GSConfig.CheckAchievments ();     
		}
		if (Application.loadedLevelName == "LevelEditor" && LevelParser.mee)
		{
			LevelParser.mee.saveToServer(true);
        }
    }

    void RunActionsLC()
    {
        if (gameConfigs.mee)
            gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page, LevelSelection_BikeMaster.SelectedLevel, SelectWorld_BM.selectedWorld);
    }

    void DisplaySummary () 
    {
		// Random.Range with ints gives 100 to 499. The flips count is always shown as 0.
		LvlScore = Random.Range (100,500);
		summaryTxts [0].text = "Level Score :   " + LvlScore;
		summaryTxts [1].text = "FLips :    "+ 0;
		summaryTxts [2].text = "Total Score :   " + (PlayerPrefManager.getIntVal (PlayerPrefManager.totalScore, 0) + LvlScore);

	}

	private void StopCamera () {
		isLevelCompleted = true;
		ExitPageImage.isLevelCompleted = true;
	}
	
	public static void NotifyLevelFail () {
		Debug.Log ("Notifying level fail.. in level editor "+Application.loadedLevelName);
		// Calling the event directly throws if there is no subscriber, so an enabled controller
		// has to exist.
		levelFailEvent();
	}
	
	public static void NotifyLevelComplete (Vector3 position) {
		lcEffectsPos = position;
		Debug.Log("pos to celebrate");
		levelCompleteEvent();
	}
	
	IEnumerator showLevelCompAnim () {

		GameObject eff = (GameObject)Instantiate (GameEffectsControler.instance.particleSystems[0]);
		// The burst is placed 3 units left of and 3 units above the finish position.
		eff.transform.position = lcEffectsPos-new Vector3(xOffsets[0],-3,0);
		// Three end effects are spawned at x offsets of 3, 1.5 and 0 to the left of the finish,
		// 0.5 s apart.
		for(int i=0;i<3;i++)
		{
			eff = (GameObject)Instantiate (GameEffectsControler.instance.EndParticleEffects[i]);
			eff.transform.position = lcEffectsPos-new Vector3(xOffsets[i],0,0);
			yield return new WaitForSeconds(0.5f);
		}
	}

    public void GoHome()
    {
        loading.LoadTheLevel ("MainMenu");
    }

    public void CheckBack()
    {
		// Back input is ignored while the level loading screen is visible.
		if(LevelParser.mee && LevelParser.mee.loadingscreen.activeSelf)
		{
			return;
		}
        if(MainView.nowinTestMode || !MainView.nowinTestMode)
        {
            ExitPageImage.obj.editorExitPop.SetActive(true);
        }
        else
        {
            AllMenuController_BikeMaster.startwithPage =2;
            loading.LoadTheLevel("MainMenu");
        }
    }

	public void ShowPublish(string code)
	{
		publishScriptRef.Open ();
		// The page is opened before the code is set, so the code is shown on the page that is now
		// active.
		publishScriptRef.ShowPublishedCode (code);
	}

	public void Continue_UserLevel()
	{
		// Returns to the main menu opened on page 2.
		AllMenuController_BikeMaster.startwithPage = 2;
		loading.LoadTheLevel("MainMenu");
	}
}
