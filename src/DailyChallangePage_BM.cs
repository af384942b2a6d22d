/*
 * Runs the daily challenge page. Opening it picks a random level and shows a yes or no popup from
 * DailyChallengeTimer.DailyChallangeActive. Starting the challenge flags the level as a daily
 * challenge before handing over to UpgradePage_BikeMaster.GotoLvlFromWC. Enabling the page forces
 * single-player and world 1.
 */
using UnityEngine;

public class DailyChallangePage_BM : MonoBehaviour {
	public static bool isDailyChalLevelPlaying = false;
	public Menu_BikeMaster menuScriptRef;
	public UpgradePage_BikeMaster upgradeScriptRef;
	public LevelButtonsCreator_BM lvlBtnCreatorScriptRef;
	public DailyChallengeTimer dailyTimerScriptRef;
	public Daily_New dailyTimerRef;
	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;
    public GameObject YesPop, NoPop;

	float val = 1000f;
	void OnEnable()
	{
		Menu_BikeMaster.IsMultiPlayer = false;
		
		foreach (GameObject clone in objectsType1)
		{
			iTween.Stop(clone);
			iTween.MoveFrom(clone, iTween.Hash("y", clone.transform.position.y + val, "time", 1.5f, "delay", 0f));
		}
		
		float tempTime = .5f;
		// tempTime is never advanced, so every group-2 object scales in together after 0.5 s.
		foreach (GameObject clone in objectsType2)
		{
			iTween.Stop(clone);
			iTween.ScaleFrom(clone, iTween.Hash("Scale", Vector3.zero, "time", 1f, "delay", tempTime));
		}
		
		foreach (GameObject clone in objectsType3)
		{
			iTween.Stop(clone);
			iTween.FadeFrom(clone, iTween.Hash("a", 0, "time", 1f));
		}
        dailyTimerScriptRef.validateDailyChallange();
		SelectWorld_BM.selectedWorld = 1;
	}
    public UnityEngine.UI.Image lvlImage;

    int dailyChalLevel;
	public void Close ()
	{		
		gameObject.SetActive (false);
	}


	public void Open ()
	{
		
         // Random.Range with ints excludes the upper bound, so with 15 levels this picks 5 to 13.
         dailyChalLevel = Random.Range(5, CreateLevelButtons_BM.totalLevelsInGameW1 - 1);
        LevelSelection_BikeMaster.SelectedLevel =  dailyChalLevel;

        Debug.Log(" DC SelectedLevel " + LevelSelection_BikeMaster.SelectedLevel);

		menuScriptRef.Close ();
        // The popup choice runs 0.2 s later, after SetActive below has run the page's OnEnable
        // handlers.
        Invoke("CheckPosibility", .2f);
        gameObject.SetActive (true);
	}
    void CheckPosibility()
    {
        YesPop.SetActive(DailyChallengeTimer.DailyChallangeActive);
        NoPop.SetActive(!DailyChallengeTimer.DailyChallangeActive);
    }
	public void OpenMenu()
	{
		Close ();
		menuScriptRef.Open(0f);
	}
	
	public void OpenUpgrade()
	{
   
        // If the stored deadline has passed, this marks the challenge active and stores a new
        // deadline a day ahead. Otherwise it marks the challenge inactive and shows the time left.
        dailyTimerRef.ValidateDailyTime();
		isDailyChalLevelPlaying = true;
		upgradeScriptRef.GotoLvlFromWC ();
	}
}
