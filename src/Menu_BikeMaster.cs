/*
 * Runs the main menu of a bike game and keeps the PlayerPrefs state behind it. Awake seeds the
 * coin and daily-bonus keys. Start decides whether the menu stays visible and whether the daily
 * page shows. Open slides the menu widgets in, and the navigation methods close the menu before
 * opening another screen. The Play Games sign-in events keep the sign-in button sprite current and
 * finish a pending achievements or leaderboard request. A loaded saved-game snapshot is merged
 * into local progress so that it only ever raises the stored values.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Prime31;


public class Menu_BikeMaster : MonoBehaviour
{
    #region Public
    public LevelSelection_BikeMaster lvlSelection;
   public Settings_BikeMaster settingsRef;
   public UserLevels_BM userLevelsScriptRef;
   public SelectWorld_BM selectWorldRef;
   public SelectMultiPlayerWorld selectMultiPlayerWorldRef;
   public logInPage_BM loginScriptRef;
    public GameObject menuSet, DailyBonusPage;
    /// <summary>
    /// objectsType1 slides in from above and objectsType2 from below in Open, and element 5 of
    /// objectsType1 can be hidden there.
    /// </summary>
    public GameObject[] objectsType1, objectsType2, objectsType3, objectsType4;
    public Button signInBtn;
    public Sprite[] gSignSkins;
    public static bool IsMultiPlayer;
    /// <summary>
    /// Set in Awake so that other code, and OpenLogInPop, can reach the live menu.
    /// </summary>
    public static Menu_BikeMaster instance;
    public Text Coins;
    /// <summary>
    /// Each flag records that a sign-in was started only to show leaderboards or achievements, so
    /// changeSignInSkin can open that screen once sign-in succeeds.
    /// </summary>
    public static bool signInFromLB;
    public static bool signInFromAch;
    public static bool goingtoFail;
    
#endregion

    #region Private

    /// <summary>
    /// Starting slide distance for Open, replaced in Start by 20% of screen height, e.g. 216 on a
    /// 1080-pixel screen.
    /// </summary>
    private float moveValue = 150f;

    /// <summary>
    /// Starts with the first entry at 0 and every other entry at 1; Awake stores it only when no
    /// daily-bonus array has been saved yet.
    /// </summary>
    int[] day = new int[] { 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };

     #endregion

    #region UnityMonoCallbacks
    public static bool isAuthenticated = false;
    void Awake()
    {
        instance = this;
        if (!PlayerPrefs.HasKey(StoreManager.SavedGameCoins))
        {
            PlayerPrefs.SetInt(StoreManager.SavedGameCoins, 0);
        }
        /*** Daily Bonus Data Arr***/
        if (!PlayerPrefs.HasKey(StoreManager.DailyBonusData))
        {
            // First run: the default array is written so later runs load it in the else branch.
            PlayerPrefsX.SetIntArray(StoreManager.DailyBonusData, day); Debug.Log("DayTemp False:=" + day[DailyBonus.CurrentDay]);
        }
        else
        {
            day = PlayerPrefsX.GetIntArray(StoreManager.DailyBonusData); Debug.Log("DayTemp True:=" + day[DailyBonus.CurrentDay]);
        }
        if (!PlayerPrefs.HasKey(StoreManager.DailyBonusIndex))
        {
            PlayerPrefs.SetInt(StoreManager.DailyBonusIndex, 0);
        }
    }

    #endregion

    #region UnityCallbacks

	void Start () 
    {
        DailyBonusPage.SetActive(false);
        ShowDailyPage();
        signInFromLB = false;
        signInFromAch = false;
        moveValue = Screen.height * 0.2f;
        // OnEnable subscribes (and OnDisable unsubscribes) the skin to the sign-in events.
        changeSignInSkin();
        // Unless the player comes back from another scene, the menu starts hidden.
        if (!BS_Menu.isFromNextscene)
        {
            Close();
        }
        
    }
    void OnEnable()
    {
        GPGManager.userSignedOutEvent += changeSignInSkin;
        GPGManager.authenticationSucceededEvent += changeSignInSkin;
        GPGManager.snapshotListUserSelectedSnapshotEvent += snapshotListUserSelectedSnapshotEvent;
        GPGManager.snapshotListUserRequestedNewSnapshotEvent += snapshotListUserRequestedNewSnapshotEvent;
        GPGManager.loadSnapshotSucceededEvent += loadSnapshotSucceededEvent;
       
               
    }
    void OnDisable()
    {
        GPGManager.userSignedOutEvent -= changeSignInSkin;
        GPGManager.authenticationSucceededEvent -= changeSignInSkin;
        GPGManager.snapshotListUserSelectedSnapshotEvent -= snapshotListUserSelectedSnapshotEvent;
        GPGManager.snapshotListUserRequestedNewSnapshotEvent -= snapshotListUserRequestedNewSnapshotEvent;
        GPGManager.loadSnapshotSucceededEvent -= loadSnapshotSucceededEvent;
    }
    #endregion

    #region MainMenu Callbacks
    void checkAuthentication()
    {
    }
   
    public void GotoScene()
    {
        Application.LoadLevel("LevelEditor");
    }
    /// <summary>
    /// Also clears the multiplayer flag, so leaving through Close always falls back to
    /// single-player mode.
    /// </summary>
    public void Close()
    {
       
        gameObject.SetActive(false);
        IsMultiPlayer = false;
    }
    public void Open(float delay = 0)
    {
        gameObject.SetActive(true);
        // Once four or more free-coin grants have been counted, the free-coins widget is hidden.
        if (PlayerPrefs.GetInt(StoreManager.FreeCoinsCount) >= 4)
        {
            objectsType1[5].SetActive(false);
        }
        foreach (GameObject obj in objectsType1)
        {
            // Stopping any running tween first keeps repeated Open calls from stacking animations
            // on the same object.
            iTween.Stop(obj);

            // MoveFrom starts the object at the offset and animates it back to its current
            // position over 2 seconds, after the given delay.
            iTween.MoveFrom(obj, iTween.Hash("y", obj.transform.position.y + moveValue,
                "time", 2, "delay", delay));

        }
        foreach (GameObject obj in objectsType2)
        {
            iTween.Stop(obj);

            iTween.MoveFrom(obj, iTween.Hash( "y", obj.transform.position.y - moveValue,
                "time", 2, "delay", delay));

        }
        menuSet.SetActive(true);
        // Scheduled for the moment the 2-second slide-in has finished.
        Invoke("checkAuthentication", delay + 2f);
    }
    void ShowDailyPage()
    {
        // Only when a daily reward is due: the page is shown and the stored day index is advanced
        // by one. In the in-memory array, every day before the new index is then set to 0, e.g.
        // index 2 becomes 3 and days 0 to 2 become 0.
        if (DailyBonusTimer.CheckDailyCoins()>0)
        {
            DailyBonusPage.SetActive(true);
            int tempDailyBonusIndex = PlayerPrefs.GetInt(StoreManager.DailyBonusIndex);
            tempDailyBonusIndex++;
            PlayerPrefs.SetInt(StoreManager.DailyBonusIndex, tempDailyBonusIndex);
            for (int i = 0; i < tempDailyBonusIndex; i++)
            {
                day[i] = 0;
            }
        }
    }

    public void OpenLevelSelection()
    {
        Close();
        lvlSelection.Open();
    }
    public void OpenWorldSelection(bool isMultiPlayer)
    {
        Close();
        if (!isMultiPlayer)
            selectWorldRef.Open();
        else
        {
            selectMultiPlayerWorldRef.Open();
            GameConfigs2015.myMultifun("ModeOpened");
        }
    }
     public void OpenLogInPop()
     {
         #region Fb
         // Without a Facebook login the login page opens. With one, multiplayer world selection
         // opens directly and any login page still showing is closed.
         if (!FB.IsLoggedIn)
         {
             loginScriptRef.Open();
         }
         else
         {
             instance.OpenWorldSelection(true);
             if (loginScriptRef.gameObject.activeSelf)
                 loginScriptRef.Close();
         }
         #endregion
     }
    public void OpenSettings()
    {
        Close();
        settingsRef.Open();
    }

    public void BtnClick(string _btn)
    {
        // Only "playBtn" is handled; any other string does nothing.
        if (_btn == "playBtn")
        {
            BS_Menu.Obj.ShowLevels();
            // Resets the swipe position so the level list opens at its start.
            SwipeControl.mee.currentValue = 0;
            print("SwipeControl.mee.currentValue  " + SwipeControl.mee.currentValue);
            if (SoundManager.obj)
                SoundManager.obj.Buttonclicksound();
        }
    }
    

    #endregion

    #region Public Functions

    /// <summary>
    /// Uses activeInHierarchy, so this is false when a parent object is inactive even if the menu
    /// itself is active.
    /// </summary>
    public bool isMenuOpen()
    {
        return gameObject.activeInHierarchy;
    }

    // Shown when signed in; else the sign-in comes first and changeSignInSkin shows it once it succeeds.
    public void showAchivs()
    {
        if (PlayGameServices.isSignedIn())
            AdsManager.mee.ShowAchievements();
        else
        {
            signInFromAch = true;
            AdsManager.mee.Authenticate();
        }
    }

    public void showLBs()
    {
        if (PlayGameServices.isSignedIn())
            AdsManager.mee.ShowLeaderBoard();
        else
        {
            signInFromLB = true;
            AdsManager.mee.Authenticate();
        }
    }

    /// <summary>
    /// The default argument lets Start call this with no argument, while the sign-in events also
    /// use it as their handler.
    /// </summary>
    void changeSignInSkin(string obj = "" )
    {
        // Sprite 1 means signed in and sprite 0 means signed out.
        signInBtn.image.overrideSprite = gSignSkins[PlayGameServices.isSignedIn() ? 1 : 0];
        if (!PlayGameServices.isSignedIn())
            return;
        // Each flag is cleared before its screen is shown, so a later sign-in does not reopen it.
        if (signInFromAch)
        {
            signInFromAch = false;
            AdsManager.mee.ShowAchievements();
        }
        if (signInFromLB)
        {
            signInFromLB = false;
            AdsManager.mee.ShowLeaderBoard();
        }
    }

    #endregion


    #region Toggle Social
    /// <summary>
    /// Toggles: a signed-in player is signed out, and anyone else is sent to authentication.
    /// </summary>
    public void SignInOrOut()
    {
        if (PlayGameServices.isSignedIn())
            PlayGameServices.signOut();
        else
            AdsManager.mee.Authenticate();
    }
    
    #endregion

    #region Saved Games

    void snapshotListUserSelectedSnapshotEvent(GPGSnapshotMetadata metadata)
    {
    }


    void snapshotListUserRequestedNewSnapshotEvent()
    {
        Debug.Log("devsaved snapshotListUserRequestedNewSnapshotEvent");
    }


    void loadSnapshotSucceededEvent(GPGSnapshot snapshot)
    {
        Utils.logObject(snapshot);
        // The snapshot holds UTF-8 text split on underscores. At least seven fields are needed, in
        // this order: levels for worlds 1 to 5, then coins, then stars, e.g. "3_1_1_1_1_500_12".
        string value = System.Text.Encoding.UTF8.GetString(snapshot.snapshotData);
        Utils.logObject("saved games converted Data=" + value);
        string[] convResultArr = value.Split('_');
        if (convResultArr.Length > 6)
        {
            // A field that is not a number makes int.Parse throw, and nothing after it runs,
            // including the toast.
            int world1Level = int.Parse(convResultArr[0]);
            int world2Level = int.Parse(convResultArr[1]);
            int world3Level = int.Parse(convResultArr[2]);
            int world4Level = int.Parse(convResultArr[3]);
            int world5Level = int.Parse(convResultArr[4]);
            int coins = int.Parse(convResultArr[5]);
            int savedStars = int.Parse(convResultArr[6]);

            // Each saved level is taken only if it is at least the local value, which defaults to
            // 1. A restore therefore never lowers progress.
            if (world1Level >= PlayerPrefs.GetInt(StoreManager.LevelsData[0], 1))
                PlayerPrefs.SetInt(StoreManager.LevelsData[0], world1Level);
            if (world2Level >= PlayerPrefs.GetInt(StoreManager.LevelsData[1], 1))
                PlayerPrefs.SetInt(StoreManager.LevelsData[1], world2Level);
            if (world3Level >= PlayerPrefs.GetInt(StoreManager.LevelsData[2], 1))
                PlayerPrefs.SetInt(StoreManager.LevelsData[2], world3Level);
            if (world4Level >= PlayerPrefs.GetInt(StoreManager.LevelsData[3], 1))
                PlayerPrefs.SetInt(StoreManager.LevelsData[3], world4Level);
            if (world5Level >= PlayerPrefs.GetInt(StoreManager.LevelsData[4], 1))
                PlayerPrefs.SetInt(StoreManager.LevelsData[4], world5Level);
            // Coins follow the same no-lowering rule, and the label is refreshed only when the
            // value is written.
            if (coins >= PlayerPrefs.GetInt(PlayerPrefManager.totalCoinsHave, 1))
            {
                PlayerPrefs.SetInt(PlayerPrefManager.totalCoinsHave, coins);
                Coins.text = PlayerPrefs.GetInt(PlayerPrefManager.totalCoinsHave).ToString();
            }
            // Stars go into SavedGameCoins only when they exceed the unlock threshold and the
            // IsSavedPress key has never been set. Setting that key makes this a one-time
            // transfer.
            if (savedStars > BS_Menu.UnlockStarCount && !PlayerPrefs.HasKey(StoreManager.IsSavedPress))
            {
                PlayerPrefs.SetString(StoreManager.IsSavedPress, "true");
                PlayerPrefs.SetInt(StoreManager.SavedGameCoins, savedStars);
            }

            // The toast appears only when the snapshot had enough fields; a short snapshot is
            // ignored silently.
            gameConfigs.mee.jarToast("Congratulations..! game Progress restored..Continue playing Bike Master..");
        }
    }


    #endregion
    #region more game

    public void MoreGames()
    {
        gameConfigs.moreGames();
    }
    /// <summary>
    /// Opens user levels on top of the menu without closing it, and forces single-player mode.
    /// </summary>
    public void OpenUserLevels()
    {
        userLevelsScriptRef.Open();
        IsMultiPlayer = false;
    }
    #endregion
    #region saving system update
    public void ShowSavedGame()
    {
        Debug.Log("---savedgames click-----");
        GSConfig.ShowSavedGames();
        
    }

    #endregion
}
