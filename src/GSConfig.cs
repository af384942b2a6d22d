/*
 * Wraps Prime31's PlayGameServices behind static methods for achievement checks, leaderboard score
 * submission, and saving and loading a snapshot. CheckAchievments runs three threshold scans that
 * compare saved progress with small arrays. Each scan unlocks Achievements entries in its own
 * index band: world levels use 0–4, unlocked bikes 5–9 and stars 10–19. Awake records the live
 * component in obj, and isSignG holds the last result passed to the two authentication handlers.
 * Snapshot saving reads BS_Menu.Obj, so that menu must exist when SaveMyDataSavedGames runs.
 */
using UnityEngine;
using Prime31;
public class GSConfig : MonoBehaviour {

    #region Declarations 
    private static GSConfig obj;
    private static int TotStar;
    public static string LeaderBoardID = "YOUR_LEADERBOARD_ID";
    public static string savedGameKey = "BikeMasterFeature";
    /// <summary>
    /// Entries are looked up by position, and each check adds its own offset to the threshold
    /// index. The order of these IDs therefore decides which achievement each threshold unlocks.
    /// </summary>
    public static string[] Achievements = {
		"YOUR_ACHIEVEMENT_ID_01",
		"YOUR_ACHIEVEMENT_ID_02",
		"YOUR_ACHIEVEMENT_ID_03",
		"YOUR_ACHIEVEMENT_ID_04",
		"YOUR_ACHIEVEMENT_ID_05",
		"YOUR_ACHIEVEMENT_ID_06",
		"YOUR_ACHIEVEMENT_ID_07",
		"YOUR_ACHIEVEMENT_ID_08",
		"YOUR_ACHIEVEMENT_ID_09",
		"YOUR_ACHIEVEMENT_ID_10",
		"YOUR_ACHIEVEMENT_ID_11",
		"YOUR_ACHIEVEMENT_ID_12",
		"YOUR_ACHIEVEMENT_ID_13",
		"YOUR_ACHIEVEMENT_ID_14",
		"YOUR_ACHIEVEMENT_ID_15",
		"YOUR_ACHIEVEMENT_ID_16",
		"YOUR_ACHIEVEMENT_ID_17",
		"YOUR_ACHIEVEMENT_ID_18",
		"YOUR_ACHIEVEMENT_ID_19",
		"YOUR_ACHIEVEMENT_ID_20"};

    public static bool isSignG = false;

    /// <summary>
    /// Collection counters read by the power-up and booster checks. Slots 0–4 pair with
    /// UnlockAchievementPowerups, and slots 5–9 pair with UnlockAchievementUseBoosters.
    /// </summary>
    public static int[] objCollectList = new int[18];
    public static int[] UnlockAchievementLevel = {5, 10, 20, 40, 50, 75, 90, 101,125,150 };
    public static int[] UnlockAchievementPowerups = {50, 75, 50, 5, 75 };
    public static int[] UnlockAchievementUseBoosters = {1, 3, 4, 1, 4};
    /// <summary>
    /// Star totals checked by CheckStar; entry i unlocks Achievements[10 + i].
    /// </summary>
    private static int[] starlist = { 10, 15, 20, 30,50,70,100,120,150,175 };
    private static int[] achievementBike = { 2,4,6,8,10 };
    private static int[] achievementsLvls = {1,3,5,7,9};
    #endregion

    void Awake()
    {
        obj = this;
    }

    // Use this for initialization
    void Start () {
	  
	}//Start
	
	// Update is called once per frame
	void Update () {
      
	}

    #region LeaderBoard Acvievements Handling Events

    void OnDisable()
    {
    }

    void authenticationSucceededEvent(string param)
    {
        isSignG = true;
    } //authenticationSucceededEvent

    void HandleAuthenticationFailedEvent(string param)
    {
        Debug.Log("Sign in failed GPG");
        isSignG = false;
    }
    #endregion


    #region LeaderBoards

    public static void CheckAchievments()
    {
        if (gameConfigs.ForMobile)
        {
            checkLevelsBasedAchievements();
            CheckBikeStatus();
            CheckStar();
        }
    }

     static void CheckStar()
    {
        int starTotal = 0;
        // The selected world's star string holds one digit per level and is summed digit by digit,
        // so "3210" gives 6. A non-digit character makes int.Parse throw. selectedWorld is
        // 1-based.
        char[] stars = PlayerPrefs.GetString(StoreManager.LevelStarsData[SelectWorld_BM.selectedWorld - 1]).ToCharArray();
        for (int i = 0; i < stars.Length; i++)
        {
            starTotal += int.Parse(stars[i].ToString());
        }

        // Every threshold reached unlocks, not just the highest. A total of 22 passes 10, 15 and
        // 20, unlocking Achievements[10] to [12].
        for (int i = 0; i < starlist.Length; i++)
        {
            if (starTotal >= starlist[i])
            {
                PlayGameServices.unlockAchievement(Achievements[i+10], true);
            }
        }

    }

    static void CheckBikeStatus()
    { 
        for (int i = 0; i <achievementBike.Length; i++)
        {
            // The unlocked-bike count defaults to 1. With 5 bikes the thresholds 2 and 4 pass,
            // unlocking Achievements[5] and [6].
            if (PlayerPrefManager.getIntVal(PlayerPrefManager.bikesUnlocked, 1) >= achievementBike[i])
            {
                PlayGameServices.unlockAchievement(Achievements[i+5], true);
            }
        }
    }



    static void Unfinishedachievements(int Achno)
    {
        PlayGameServices.unlockAchievement(Achievements[Achno], true);
    }

    static void checkLevelsBasedAchievements()
    {
        for (int i = 0; i < achievementsLvls.Length; i++)
        {
            // Uses the saved level value of the selected world, which defaults to 1. A value of 6
            // passes 1, 3 and 5, unlocking Achievements[0] to [2].
            if (PlayerPrefManager.getIntVal(StoreManager.LevelsData[SelectWorld_BM.selectedWorld - 1], 1)>=achievementsLvls[i])
            {
              PlayGameServices.unlockAchievement(Achievements[i], true);
            }
        }
    }//checkLevelsBasedAchievements


    //---------------Calling the PowerUps achievements ---//

    static void checkPowerUpAchievements()
    {

        for (int i = 0; i < UnlockAchievementPowerups.Length; i++)
        {
            if (objCollectList[i] >= UnlockAchievementPowerups[i])
            {
                PlayGameServices.unlockAchievement(Achievements[i], true);
            }
        }
    }
    
    static void checkUseBoostersAchievements()
    {
        // Booster counters sit in objCollectList slots 5–9 and map to Achievements[15] to [19].
        for (int i = 0; i < UnlockAchievementUseBoosters.Length; i++)
        {
            if (objCollectList[i + 5] >= UnlockAchievementUseBoosters[i])
            {
                PlayGameServices.unlockAchievement(Achievements[i + 15], true);
            }
        }
    }
    
    static void checkBlockersAchievements()
    {
        for (int i = 0; i < 4; i++)
        {
            if (objCollectList[i + 10] >= 50)
            {
                PlayGameServices.unlockAchievement(Achievements[i + 20], true);
            }
        }

    }

    static void checkResqueAndBlockersAchievements()
    {
        if (objCollectList[11] >= 100 && objCollectList[14] >= 10 && objCollectList[15] >= 10)
        {
            PlayGameServices.unlockAchievement(Achievements[24], true);
        }
        if(objCollectList[12] >= 100 && objCollectList[16] >= 10)
        {
            PlayGameServices.unlockAchievement(Achievements[25], true);
        }
        if (objCollectList[13] >= 100 && objCollectList[17] >= 10)
        {
            PlayGameServices.unlockAchievement(Achievements[26], true);
        }

        if(objCollectList[14] >= 5)
        {
            PlayGameServices.unlockAchievement(Achievements[27], true);
        }
        if (objCollectList[14] >= 10)
        {
            PlayGameServices.unlockAchievement(Achievements[28], true);
        }
        if (objCollectList[14] >= 25)
        {
            PlayGameServices.unlockAchievement(Achievements[29], true);
        }
    }

    public static void PushLeaderBoardScore(long score)
    {
        // Submits to the single LeaderBoardID with an empty tag string.
        PlayGameServices.submitScore(LeaderBoardID, score, string.Empty);
    }

    public static void ShowAchievements()
    {
    }

    public static void ShowLeaderBoard()
    {
    }    
    
    public static void ShowSavedGames()
    {
        // Requests the snapshot stored under savedGameKey, the same name SaveMyDataSavedGames
        // writes to.
        PlayGameServices.loadSnapshot(savedGameKey);
    }

    public static void SaveMyDataSavedGames()
    {
        // CheckstarFun is called before TotalaStarCount is summed, so the per-world counts are
        // read after that call.
        BS_Menu.Obj.CheckstarFun();
        TotStar = 0;
        for (int i = 0; i < BS_Menu.Obj.TotalaStarCount.Length; i++)
        {
            TotStar += BS_Menu.Obj.TotalaStarCount[i];
        }
        int totstr;
        // Coins from an earlier snapshot are added only when the current star sum is below them.
        // With 40 stars, 5 in-app and 60 saved, the result is 105; with 80 stars it is 85.
        if (TotStar<PlayerPrefs.GetInt(StoreManager.SavedGameCoins))
        {
            totstr = TotStar  + PlayerPrefs.GetInt(StoreManager.InAppStarCount) + PlayerPrefs.GetInt(StoreManager.SavedGameCoins);
        }
        else
        {
            totstr = TotStar + PlayerPrefs.GetInt(StoreManager.InAppStarCount);
        }

        Debug.Log("GSConfig:==========" + totstr);
        // Payload layout, separated by underscores: levels of worlds 1–5 (each defaulting to 1),
        // the coin total, then the star figure, for example "3_1_1_1_1_500_85".
        string strA = PlayerPrefs.GetInt(StoreManager.LevelsData[0], 1) + "_" + PlayerPrefs.GetInt(StoreManager.LevelsData[1], 1) + "_" + PlayerPrefs.GetInt(StoreManager.LevelsData[2], 1) + "_" + PlayerPrefs.GetInt(StoreManager.LevelsData[3], 1) + "_" + PlayerPrefs.GetInt(StoreManager.LevelsData[4], 1) + "_" + PlayerPrefs.GetInt(PlayerPrefManager.totalCoinsHave, 1)+"_"+totstr;

        // The description lists worlds unlocked and coins. On a conflict, the most recently
        // modified snapshot is kept.
        PlayGameServices.saveSnapshot(savedGameKey,
                                     true,
                                     System.Text.Encoding.UTF8.GetBytes(strA),
                                     PlayerPrefs.GetInt(PlayerPrefManager.levels_Wa_Unlocked, 1) + " Worlds Unlocked " + PlayerPrefs.GetInt(PlayerPrefManager.totalCoinsHave, 1) + " Coins Restored",
                                     GPGSnapshotConflictPolicy.MOST_RECENTLY_MODIFIED);
        Debug.Log("Saving the Game.....");
    }

    #endregion


}//class GSConfig
