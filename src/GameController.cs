using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using Prime31;

public class GameController : MonoBehaviour
{
    public static GameController Instance;
    public GameObject _startCam;
    public string Gamestatus = "Ingame";

    public Levelfail levelFailRef;
    public LevelComplte_BikeMaster lvlCompleteScriptRef;
    public Pause_BikeMaster pauseScriptRef;
    public SkipLevel_BM skipLvlRef;
    public RateUs_BM RateusReff;
    public MultiPlayerFinish multiPlayerFinishRef;
    public GameObject GameOver;
    public Text[] summaryTxts;

    public static int RateLevelNo;
    private int flips;

    private int LvlScore;
    public static int TotalScore = 0;
    public delegate void LevelFail();
    public delegate void LevelComplete();
    public static event LevelFail levelFailEvent;
    public static event LevelComplete levelCompleteEvent;
    public static int[] fixedscores = new int[] { 1000, 1500, 2000, 2500, 3000, 3500, 4000, 4500, 5000, 5500, 6000, 6500, 7000, 7500, 8000, 8500, 9000, 9500, 10000, 10500, 11000, 11500, 12000, 12500, 13000, 13500, 14000, 14500, 15000,15500 };
    public static int[] levelscores = new int[] { 1000, 1500, 2000, 2500, 3000, 3500, 4000, 4500, 5000, 5500, 6000, 6500, 7000, 7500, 8000, 8500, 9000, 9500, 10000, 10500, 11000, 11500, 12000, 12500, 13000, 13500, 14000, 14500, 15000, 15500 };
    public static int starsCollected = 0;
    public static Vector3 savepoint = Vector3.one;

    public static int totalFails=0;

    public static string WonedReward = "0";

    public static bool isLevelCompleted = false;

    private float[] zpos = new float[] { 3f, 1.5f, 0f, 3f, 1.5f, 0f };
    // Use this for initialization
    void Start()
    {
        BS_Menu.isNextLevelClicked = false;
        WonedReward = "0";
        Instance = this;
        Gamestatus = "Ingame";
        gameConfigs.mee.runActions(gameConfigs.INGAME_page, LevelSelection_BikeMaster.SelectedLevel, SelectWorld_BM.selectedWorld);
    }

    void OnApplicationPause()
    {
        if (!isLevelCompleted && !ExitPageImage.isLevelFailed && pauseScriptRef)
        {
            pauseScriptRef.Open();
        }
    }

    void OnEnable()
    {
        levelFailEvent += new LevelFail(levelFailed);
        levelCompleteEvent += new LevelComplete(levelCompleted);
        GameConfigs2015.MultiPlayerWonEvent += new GameConfigs2015.GoHome(levelCompleted);
        GameConfigs2015.MultiPlayerFailEvent += new GameConfigs2015.GoHome(LevelFailed);
        isLevelCompleted = false;
        ExitPageImage.isLevelCompleted = false;
        ExitPageImage.isLevelFailed = false;
    }

    void OnDisable()
    {
        levelFailEvent -= new LevelFail(levelFailed);
        levelCompleteEvent -= new LevelComplete(levelCompleted);
        GameConfigs2015.MultiPlayerWonEvent -= new GameConfigs2015.GoHome(levelCompleted);
        GameConfigs2015.MultiPlayerFailEvent -= new GameConfigs2015.GoHome(LevelFailed);
    }

    public void levelFailed()
    {
        {
            if (levelFailRef)
            {
                levelFailRef.gameObject.SetActive(true);
            }

            if (SoundManager.obj)
            {
                SoundManager.obj.StopBgM();
                SoundManager.obj.PlaySource1Clip(1, 0.5f);
                SoundManager.obj.stopBikeSound();
            }
            levelscores[LevelSelection_BikeMaster.SelectedLevel] = levelscores[LevelSelection_BikeMaster.SelectedLevel] - 100;
            levelscores[LevelSelection_BikeMaster.SelectedLevel] = Mathf.Clamp(levelscores[LevelSelection_BikeMaster.SelectedLevel], fixedscores[LevelSelection_BikeMaster.SelectedLevel] / 2, fixedscores[LevelSelection_BikeMaster.SelectedLevel]);
            ExitPageImage.isLevelFailed = true;
            totalFails++;
            if (LevelComplte_BikeMaster.StarCount > 1)
            {
                LevelComplte_BikeMaster.StarCount--;
            }

            if(totalFails >=20 )
            {
                totalFails = 0;
            }
        }
    }
    void failRunActions()
    {
        gameConfigs.mee.runActions(gameConfigs.LEVELFAIL_page, LevelSelection_BikeMaster.SelectedLevel, SelectWorld_BM.selectedWorld);
    }

    public void LevelFailed()
    {
        if (isLevelCompleted)
            return;        
        if (SoundManager.obj)
        {
            SoundManager.obj.StopBgM();
            SoundManager.obj.PlaySource1Clip(0, 1f);
        }
        if (SoundManager.obj)
        {
            SoundManager.obj.PlaySource3Clip(0, 0f, " no char sound");
        }
        StopCamera();
        MultiPlayerFinish(false);
    }

    public void levelCompleted()
    {

        if (isLevelCompleted)
            return;        

        if (SoundManager.obj)
        {
            SoundManager.obj.StopBgM();
            SoundManager.obj.PlaySource1Clip(0, 1f);
        }
        if (SoundManager.obj)
        {
            SoundManager.obj.PlaySource3Clip(0, 0f, " no char sound");
        }
        StopCamera();
        if (Menu_BikeMaster.IsMultiPlayer)
        {
            if (DemoGUI.Instance.GameInstance.SendPlayerStatus(true))
                MultiPlayerFinish(true);
        }
        else
        {
            print("lvcompleted......");
            LvlScore = levelscores[LevelSelection_BikeMaster.SelectedLevel];
            TotalScore = PlayerPrefManager.getIntVal(PlayerPrefManager.totalScore, 0);
            TotalScore += LvlScore;

            PlayerPrefManager.setIntVal(PlayerPrefManager.totalScore, TotalScore);
            lvlCompleteScriptRef.Invoke("Open", 1.5f);
            UnlockNextLevel();
            StartCoroutine(showLevelCompAnim());
            print("--- totalLevelUnlocked" + PlayerPrefManager.getIntVal(PlayerPrefManager.levelsUnlocked, 1));

            if (LevelSelection_BikeMaster.SelectedLevel == CreateLevelButtons_BM.totalLevelsInGameW1)
            {
                GameOver.SetActive(true);
            }
            DisplaySummary();
            Invoke("RunActionsLC", gameConfigs.LcAdDelay);
            if (!DailyChallangePage_BM.isDailyChalLevelPlaying)
            {
                GSConfig.CheckAchievments();
            }

            switch (SelectWorld_BM.selectedWorld)
            {
                case 1:
                    RateLevelNo = RateLevelNo;
                    break;

                case 2:
                    RateLevelNo = RateLevelNo + (SelectWorld_BM.selectedWorld * 7 + 1);
                    Debug.Log("RateLevelNo::::::::" + RateLevelNo+"......"+ SelectWorld_BM.selectedWorld);
                    break;

                case 3:
                    RateLevelNo = RateLevelNo + (SelectWorld_BM.selectedWorld * 10);
                    break;

                case 4:
                    RateLevelNo = RateLevelNo + (SelectWorld_BM.selectedWorld * 11 + 1);
                    break;

                case 5:
                    RateLevelNo = RateLevelNo + (SelectWorld_BM.selectedWorld * 12);
                    break;
            }
        
                Debug.Log("RateLevelNo:" + RateLevelNo + ">>>>>>>>>>" + SelectWorld_BM.selectedWorld);
                if (gameConfigs.mee && gameConfigs.mee.ratingPopupInThisLevels.Contains(RateLevelNo))
                {
                    if (PlayerPrefManager.getIntVal(PlayerPrefManager.rated, 0) == 0)
                    {
                        print("now ShowRate............................................");
                        Invoke("OpenRateUsPopup", 2.5f);
                    }
                }
        }



    }

    public void UnlockNextLevel()
    {
        int totLvlsUnlocked = PlayerPrefManager.getIntVal(PlayerPrefManager.levelsUnlocked, 1);
        if (SelectWorld_BM.selectedWorld == 1)
        {
            CreateLevelButtons_BM.totalLevelsInGame = CreateLevelButtons_BM.totalLevelsInGameW1;
        }
        else if (SelectWorld_BM.selectedWorld == 2)
        {
            totLvlsUnlocked = PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wb_Unlocked, 1);
            CreateLevelButtons_BM.totalLevelsInGame = CreateLevelButtons_BM.totalLevelsInGameW2;
        }
        if (totLvlsUnlocked == LevelSelection_BikeMaster.SelectedLevel)
        {
            if (totLvlsUnlocked < CreateLevelButtons_BM.totalLevelsInGame)
            {
                if (!DailyChallangePage_BM.isDailyChalLevelPlaying)
                {
                    totLvlsUnlocked++;
                    WonedReward = 2000 + string.Empty;
                    StoreManager.AddCoins(2000, false);
                    print("Total coins:====" + PlayerPrefManager.getIntVal(PlayerPrefManager.totalCoinsHave, 1));
                }
            }
        }


        print("lvl unlocked" + totLvlsUnlocked);

        if (SelectWorld_BM.selectedWorld == 1)
        {
            PlayerPrefManager.setIntVal(PlayerPrefManager.levelsUnlocked, totLvlsUnlocked);
        }
        else if (SelectWorld_BM.selectedWorld == 2)
        {
            PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wb_Unlocked, totLvlsUnlocked);
        }

        if (gameConfigs.mee)
        {
            if (gameConfigs.mee.ratingPopupInThisLevels.Contains(LevelSelection_BikeMaster.SelectedLevel))
            {
                print("now ShowRate..");
                if (PlayerPrefs.GetString("rated") == "false")
                {
#if UNITY_ANDROID && !UNITY_EDITOR
                    AndroidJavaClass jc = new AndroidJavaClass("com.example.passmsg.MainActivity");
                    jc.CallStatic("SHOWRATING", gameConfigs.mee.rateText);
                    print("devone showing rating2");
#endif
                }
                else
                    print("devone already rated..");
            }
        }

        if (DailyChallangePage_BM.isDailyChalLevelPlaying)
        {
            WonedReward = "1000";
        }

    }


    void RunActionsLC()
    {
        if (gameConfigs.mee)
        {
            gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page, LevelSelection_BikeMaster.SelectedLevel, SelectWorld_BM.selectedWorld);
        }

    }

    void DisplaySummary()
    {
        int levelScore = Mathf.Abs(LvlScore);
        int bonusScore = Random.Range(50, 500);
        int totalscore = Mathf.Abs(PlayerPrefManager.getIntVal(PlayerPrefManager.totalScore, 0));

        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", levelScore, "time", 2f, "onupdatetarget", gameObject, "onupdate", "yourScoreTween1", "easetype", iTween.EaseType.linear, "delay", 0.5f));
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", bonusScore, "time", 2f, "onupdatetarget", gameObject, "onupdate", "yourScoreTween2", "easetype", iTween.EaseType.linear, "delay", 1.2f));
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", totalscore, "time", 2f, "onupdatetarget", gameObject, "onupdate", "yourScoreTween3", "easetype", iTween.EaseType.linear, "delay", 2f));

        TotalScore = Mathf.Clamp(TotalScore, 0, 100090);
        TotalScore = Mathf.Abs(TotalScore);
#if !UNITY_IOS && !UNITY_WP8
        PlayGameServices.submitScore(GSConfig.LeaderBoardID, TotalScore, string.Empty);
#endif

    }

    void yourScoreTween1(float value)
    {
        summaryTxts[0].text = string.Format("{0}", Mathf.RoundToInt(value));
    }

    void yourScoreTween2(float value)
    {
        summaryTxts[1].text = string.Format("{0}", Mathf.RoundToInt(value));
    }

    void yourScoreTween3(float value)
    {
        summaryTxts[2].text = string.Format("{0}", Mathf.RoundToInt(value));
    }

    void StopCamera()
    {
        isLevelCompleted = true;
        ExitPageImage.isLevelCompleted = true;
    }

    //  Unity EVENT  HANDLERS

    public static void NotifyLevelFail()
    {
        print("Notifying level fail..");
        if (!isLevelCompleted)
        {
            levelFailEvent();
        }
    }

    public static void NotifyLevelComplete(Vector3 position)
    {
        lcEffectsPos = position;
        print("pos to celebrate");
        levelCompleteEvent();
    }

    static Vector3 lcEffectsPos = Vector3.zero;
    IEnumerator showLevelCompAnim()
    {

        GameObject eff = GameObject.Instantiate<GameObject>(GameEffectsControler.instance.particleSystems[0]);
        eff.transform.position = lcEffectsPos - new Vector3(zpos[0], -3, 0);
        for (int i = 0; i < 3; i++)
        {
            yield return new WaitForSeconds(0.5f);

        }
    }

    public void moreGames()
    {
        Gamestatus = "Moregames";
        gameConfigs.moreGames();
    }


    public void GoHome()
    {
        loading.LoadTheLevel("MainMenu");
        totalFails = 0;
    }

    public void MultiPlayerFinish(bool isWin)
    {
        multiPlayerFinishRef.Open(isWin);
    }

    public void OpenRateUsPopup()
    {
        RateusReff.Open("Rate to support");
    }

}
