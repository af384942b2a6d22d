/*
 * Drives the front-end scene. It switches between the main menu, world selection, level selection
 * and upgrade stage by toggling their root objects and placing the camera, and it keeps star and
 * unlock progress in PlayerPrefs. Awake pads each world's star string before anything reads it,
 * and it publishes the static Obj that LoadLevel and OnMouseDowns call back into. Start seeds
 * saved keys and picks the first screen from the static isFromNextscene and isNextLevelClicked
 * flags, which outlive scene reloads. Update animates the water particles and, during level
 * selection, tracks drag speed to clear directClick so a swipe doesn't also open a level.
 */
using UnityEngine;

public class BS_Menu : MonoBehaviour
{
    public delegate void lvlSetup();
    /// <summary>
    /// LoadLevel instances subscribe while enabled and rerun their lock and star checks when it
    /// fires.
    /// </summary>
    public static event lvlSetup lvlUnlockSetupEvent;

    public delegate void WorldSetup();
    public static event WorldSetup WorldlUnlockSetupEvent;

    /// <summary>
    /// Set true on each press in LoadLevel and OnMouseDowns, and cleared by Update when drag speed
    /// passes 0.05; LoadLevel opens a level only if it is still true 0.2 s after release.
    /// </summary>
    public static bool directClick = true;
    public GameObject Water_heavy, Camera, All_Levels, Pipe_Water, Levels_water;
    public GameObject All_Worlds, Menu_Set, Upgrade_Stage;
    public GameObject LsCamPosi, UPCamPosi, MenuPosi;
    public GameObject Bike_Cam_pos1, Bike_Cam_pos2, Bike_Cam_pos3, Title_Cam_pos;
    public GameObject World_posi;
    int count = 0;
    /// <summary>
    /// Assigned in Awake; other scripts reach the menu through it.
    /// </summary>
    public static BS_Menu Obj;
    /// <summary>
    /// Length of each world's star string, one character per level; StarsStringSet pads saved
    /// strings to it.
    /// </summary>
    public static int totallevels = 20;

    private bool isLevelSelection = false;
    private bool isWorldSelection = false;
    public static bool isFromNextscene = false;
    public static bool isNextLevelClicked = false;
    /// <summary>
    /// Star totals needed per world; CheckWolrdLock compares against entries 1 to 4, so a total of
    /// 55 first passes 50 at index 2 and saves 3 unlocked worlds.
    /// </summary>
    public static int[] unlockWorld = new int[6] { 0, 30, 50, 75, 100, 100 };
    public static int[] inAppStarCount = new int[4];

    void Awake()
    {
        StarsStringSet();
        Obj = this;
    }

    void Start()
    {
        #region Start
        // The level root's pose and the slider limits are captured before anything moves them, so
        // ShowLevels can restore them on each visit.
        Menu_Set.SetActive(true);
        Lv_posi = All_Levels.transform.position;
        Lv_rot = All_Levels.transform.rotation;
        Lv_maxRight = _sobj.maxRight;
        Lv_maxLeft = _sobj.maxLeft;

		Levels_water.SetActive(false);
        All_Levels.SetActive(false);
        All_Worlds.SetActive(false);
        Upgrade_Stage.SetActive(false);

		// Any world with no saved unlock count starts with level 1 unlocked.
		for (int i = 0; i < StoreManager.LevelsData.Length; i++) {
			if(!PlayerPrefs.HasKey(StoreManager.LevelsData[i]))
				PlayerPrefs.SetInt(StoreManager.LevelsData[i],1);
		}
		// A first run stores the current static total; later runs load the saved total into
		// AllStarCount.
		if (!PlayerPrefs.HasKey(StoreManager.AllStarCount)) {
			PlayerPrefs.SetInt(StoreManager.AllStarCount,AllStarCount);
		} else {
			AllStarCount = PlayerPrefs.GetInt(StoreManager.AllStarCount);
		}
		if (!PlayerPrefs.HasKey(StoreManager.InAppStarCount)) {
			PlayerPrefs.SetInt(StoreManager.InAppStarCount,0);
		}
        Time.timeScale = 1;
        isLevelSelection = false;
        isWorldSelection = false;

        Camera.GetComponent<Camera>().fieldOfView = 60f;


        // isFromNextscene is static, so only the first load plays the title camera move; a later
        // load returns to level selection when Next Level was pressed, otherwise to the menu.
        if (!isFromNextscene) 
        {
            isFromNextscene = true;
            Main_Menu_pos();
        }
        else if (isNextLevelClicked) 
        {
            Menu_Bike.SetActive(true);
            Anim_bike.SetActive(false);
            Pipe_Water.SetActive(false);

            ShowLevels();
        }
        else 
        {
            Menu_Bike.SetActive(true);
            Anim_bike.SetActive(false);
            Pipe_Water.SetActive(false);

            ShowMenu();
        }
        LevelComplte_BikeMaster.StarCount = 3;
        #endregion
    }

    void CheckWolrdLock()
    {
        // Sums the per-world totals filled by CheckstarFun, so that must run first for current
        // figures.
        AllStarCount = 0;
        UnlockStarCount = 0;
        for (int i = 0; i < TotalaStarCount.Length; i++)
        {
            AllStarCount += TotalaStarCount[i];
        }

        // Saved coins count toward unlocking only when they exceed earned stars: 40 stars with 10
        // coins give 40, while 40 stars with 60 coins give 100, plus in-app stars either way.
        if (PlayerPrefs.GetInt(StoreManager.SavedGameCoins) > AllStarCount)
        {
            UnlockStarCount = AllStarCount + PlayerPrefs.GetInt(StoreManager.InAppStarCount)+PlayerPrefs.GetInt(StoreManager.SavedGameCoins);
        }
        else
        {
            UnlockStarCount = AllStarCount + PlayerPrefs.GetInt(StoreManager.InAppStarCount);
        }
        // Checked from the highest threshold down so the first match wins; below 30 the saved
        // value is left as it was, which the log reads with default 1.
        if (UnlockStarCount >= unlockWorld[4])
        {
            PlayerPrefs.SetInt(PlayerPrefManager.levels_Wa_Unlocked, 5);
        }
        else if (UnlockStarCount >= unlockWorld[3] )
        {
            PlayerPrefs.SetInt(PlayerPrefManager.levels_Wa_Unlocked, 4);
        }
        else if (UnlockStarCount >= unlockWorld[2] )
        {
            PlayerPrefs.SetInt(PlayerPrefManager.levels_Wa_Unlocked, 3);
        }
        else if (UnlockStarCount >= unlockWorld[1] )
        {
            PlayerPrefs.SetInt(PlayerPrefManager.levels_Wa_Unlocked, 2);
        }
        Debug.Log("AllStarCount--------" + AllStarCount+" =:levels_Wa_Unlocked:==="+ PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked, 1));
    }

    /// <summary>
    /// Stops the current camera tween and returns to the title view after 5 seconds.
    /// </summary>
    void ChangeCam()
    {
        iTween.Stop(Camera);
        Invoke("Main_Menu_pos", 5f);

    }
    void Main_Menu_pos()
    {
        Anim_bike.SetActive(false);
        Menu_Bike.SetActive(true);
        Camera.transform.position = Title_Cam_pos.transform.position;
        Camera.transform.rotation = Title_Cam_pos.transform.rotation;
        Menu_Final_View();
    }
    /// <summary>
    /// Position tweens over 2 seconds but rotation snaps at once, then the menu UI opens.
    /// </summary>
    void Menu_Final_View()
    {
        Pipe_Water.SetActive(false);
        iTween.MoveTo(Camera, iTween.Hash("position", MenuPosi.transform.position, "time", 2, "delay", 0,"islocal",true));
        Camera.transform.rotation = MenuPosi.transform.rotation;
        MenuReff.Open(0f);
    }

    /// <summary>
    /// Snaps the camera to a marker's pose with no tween.
    /// </summary>
    public void MoveCam(GameObject obj)
    {
        Camera.transform.position = obj.transform.position;
        Camera.transform.rotation = obj.transform.rotation;
    }

    public void ShowLevels()
    {
        #region ShowLevels
        All_Worlds.SetActive(false);
        Upgrade_Stage.SetActive(false);
        Menu_Set.SetActive(false);
        // selectedWorld is 1-based, so it must be at least 1 to index LevelsData.
        UnlockLevelNo = PlayerPrefs.GetInt(StoreManager.LevelsData[SelectWorld_BM.selectedWorld-1],1);
		UnlockLevelNo = 10;
        isLevelSelection = true;
        isWorldSelection = false;

        // Activated before CheckLevels runs at the end, because GetComponentsInChildren skips
        // inactive children by default.
        All_Levels.SetActive(true);
		Levels_water.SetActive(true);
        All_Levels.transform.position = Lv_posi;
		Debug.Log("UnlockLevelNo:="+LevelPosi[UnlockLevelNo-1]);
        Camera.GetComponent<Camera>().fieldOfView = 60f;
        if (Menu_BikeMaster.instance)
            Menu_BikeMaster.instance.Close();
        MoveCam(LsCamPosi);
        LevelSelection.obj.Open();
        // MoveFrom starts the camera at local z -25 and brings it back to the marker over 0.3 s.
        iTween.MoveFrom(Camera, iTween.Hash("z", -25, "time", 0.3, "delay", 0.1, "easetype", iTween.EaseType.linear, "islocal", true));
        Debug.Log("Unlocked levels "+PlayerPrefs.GetInt(StoreManager.LevelsData[SelectWorld_BM.selectedWorld-1]));
        // Scroll target from the saved unlocked count. With 5 unlocked, (5+1)*10+5 = 65, which is
        // above 50, so the slider range becomes 90 to -80 and the camera slides to x 65. With 3
        // unlocked it is 45, and the captured limits stay.
        int lvlPos = (PlayerPrefs.GetInt(StoreManager.LevelsData[SelectWorld_BM.selectedWorld-1]) + 1) * 10+5;
        // Limits are reset to the values captured in Start before any offset, so shifts don't
        // compound across visits.
        _sobj.maxRight = Lv_maxRight;
        _sobj.maxLeft = Lv_maxLeft;
        if (lvlPos >50)
        {
            _sobj.maxRight = lvlPos + 25;
            _sobj.maxLeft = lvlPos - 145;
            iTween.MoveTo(Camera, iTween.Hash("x", lvlPos, "time", 1, "delay", 0.7f, "islocal", true));
		}

        CheckLevels();
        // Cleared so a later scene load returns to the menu rather than to level selection.
        isNextLevelClicked = false;
        #endregion
    }
    public void ShowWorlds()
    {
        #region
        // Recomputes per-world star totals; the UnlockStarCount shown below comes from the last
        // CheckWolrdLock run.
        CheckstarFun();
        All_Worlds.SetActive(true);
        Upgrade_Stage.SetActive(false);
        All_Levels.SetActive(false);
		Levels_water.SetActive(false);
        Menu_Set.SetActive(false);
        iTween.Stop(Camera);
        // Cancels a pending delayed ShowMenu so it can't pull the camera off the world view.
        CancelInvoke("ShowMenu");

        isLevelSelection = false;
        isWorldSelection = true;
        Camera.GetComponent<Camera>().fieldOfView = 60f;

        if (Menu_BikeMaster.instance)
            Menu_BikeMaster.instance.Close();
        MoveCam(World_posi);

        TotalStarCount.text = UnlockStarCount + " / " + "225";
        #endregion
    }

    public void ShowMenu()
    {
        print("mmm");
        #region ShowMenu
        Menu_Set.SetActive(true);
        All_Worlds.SetActive(false);
        Upgrade_Stage.SetActive(false);
        All_Levels.SetActive(false);
        Levels_water.SetActive(false);
        // Stops camera tweens and pending ShowMenu calls so a running move doesn't override the
        // direct placement below.
        iTween.Stop(Camera);
        CancelInvoke("ShowMenu");
        Camera.GetComponent<Camera>().fieldOfView = 60f;

        Camera.transform.position = MenuPosi.transform.position;
        Camera.transform.rotation = MenuPosi.transform.rotation;
        #endregion
    }

    public void GoUpgradePage(int LevelNo = 1)
    {
        #region GoUpgradePage
        Upgrade_Stage.SetActive(true);
        All_Worlds.SetActive(false);
        All_Levels.SetActive(false);
		Levels_water.SetActive(false);
        Menu_Set.SetActive(false);
        Debug.Log("LevelNo:=" + LevelNo);
        LevelSelection_BikeMaster.SelectedLevel = LevelNo;
        GameController.RateLevelNo = LevelNo;
        // LevelNo is 1-based and levelToLoad is 0-based, so level 3 loads index 2.
        LevelsManager.levelToLoad = (LevelNo - 1);
        // The upgrade view uses a narrower 41 field of view; the other screens reset it to 60.
        Camera.GetComponent<Camera>().fieldOfView = 41f;
        upgradeScriptRef.Open();
        MoveCam(UPCamPosi);
        #endregion
    }
    void CheckLevels()
    {
        #region CheckLevels
        // Each LoadLevel under All_Levels compares its sibling position with the selected world's
        // saved unlock count.
        for(int i = 0;i<All_Levels.GetComponentsInChildren<LoadLevel>().Length;i++)
        {
			All_Levels.GetComponentsInChildren<LoadLevel>()[i].GetComponent<LoadLevel>().CheckLocks();
        }
        #endregion
    }
    void CheckWorld()
    {
        #region
        // Refreshes the saved world unlock before each world tile reads it.
        CheckWolrdLock();
        for (int i = 0; i < All_Worlds.GetComponentsInChildren<selectingWorld>().Length; i++)
        {
            All_Worlds.GetComponentsInChildren<selectingWorld>()[i].GetComponent<selectingWorld>().ShowStarsCount();
            All_Worlds.GetComponentsInChildren<selectingWorld>()[i].GetComponent<selectingWorld>().CheckLocks();
        }
        #endregion
    }
	public int[] TotalaStarCount = new int[5] ;
    private float ParticleSize = 15f;
    float offset = 0.0023f;
    private int UnlockLevelNo = 0;
	private int LvNo = 20;
	private int WdNo = 5;
    private Vector3 Lv_posi;
    private Quaternion Lv_rot;
    private int Lv_maxRight;
    private float Lv_maxLeft;
    void Update()
    {

        // Every 20 frames, while the size is above 1, the emitter's max size drops by 1.2. From 15
        // it takes 12 steps, about 220 frames, to reach 0.6 and stop.
        if (count % 20 == 0 && ParticleSize > 1f)
        {
            count = 0;
            ParticleSize -= 1.2f;
            Water_heavy.GetComponent<ParticleEmitter>().maxSize = ParticleSize;
        }

        if (ParticleSize > 0)
            count++;

        #region //=======================================================
        if (isLevelSelection)
        {
            if (Input.GetMouseButtonDown(0))
            {
                onpress = true;
                initx = Input.mousePosition.x;
            }

            if (Input.GetMouseButtonUp(0))
            {
                onpress = false;
            }

            // While the button is held, offset follows the per-frame horizontal drag times 0.035;
            // after release it decays by 5% a frame.
            if (onpress)
            {
                xdiff = (Input.mousePosition.x) - initx;
                initx = Input.mousePosition.x;
                offset = xdiff * .035f;
            }
            else
            {
                offset = offset * 0.95f;
            }
			// A 2-pixel-per-frame drag gives 0.07, past the 0.05 limit, so directClick turns false
			// and the release won't open a level; still frames count Index up to 10.
			if (offset > 0.05f || offset < -0.05f) {
				directClick = false;
			}
			else if(directClick && Index<10){
				Index++;
			}
        }
        #endregion
    }

    private int StarInd;
    private int StarCount;
    private int temp;
    #region set Stars of levels
    public static void StarsStringSet()
    {
        for (int k = 0; k < StoreManager.LevelStarsData.Length; k++)
        {
            // Strings shorter than totallevels are padded with '0', so a saved "31" becomes "31"
            // plus 18 zeros; longer strings are left as they are.
            string StarSTR = string.Empty;
			char[] Stararray = PlayerPrefs.GetString(StoreManager.LevelStarsData[k], string.Empty).ToCharArray();
			if (totallevels > Stararray.Length)
            {
                for (int i = 0; i < totallevels; i++)
                {
                    if (i < Stararray.Length)
                    {
                        StarSTR += Stararray[i];
                    }
                    else
                    {
                        StarSTR += '0';
                    }
                }
                PlayerPrefs.SetString(StoreManager.LevelStarsData[k], StarSTR);
            }
        }
    }
    #endregion

    void Closeit()
    {
    }
    private bool onpress;
    private float xdiff;
    private float initx;
    public float MinVal = 0;
    [HideInInspector]
    public float MaxVal = 0;
    public UpgradePage_BikeMaster upgradeScriptRef;
    public GameObject Menu_Bike, Anim_bike;
    public Menu_BikeMaster MenuReff;
    private int Index;
    public static int AllStarCount;
    public TextMesh TotalStarCount;
    public GameObject SnowFallEffect;
    public SliderControllerNew _sobj;
    #region Back navigation
    public static bool isSavedbuttonClicked;
    public static int UnlockStarCount;

    public void UpdatePageStatus()
    {
        #region Update Page Status
        Debug.Log("-- UpdatePageStatus " + BackNavController.pageNavigationStr);
        BackNavController.backfunctionEvent += new BackNavController.backFunction(checkBack);
        // name is appended to the navigation path with a '_' separator only when the path doesn't
        // already contain it, so repeated calls add it once.
        if (!BackNavController.pageNavigationStr.Contains(string.Empty + name))
        {
            BackNavController.pageNavigationStr = BackNavController.pageNavigationStr + "_" + name;
            BackNavController.Instance.Checklist(gameObject);
            Debug.Log(" add this Name " + name);
        }
        Debug.Log("-- After Updating Status " + BackNavController.pageNavigationStr);
        #endregion
    }

    void checkBack()
    {
        #region Check Back
        if (gameObject.activeSelf)
        {          
        }
        #endregion
    }
    #endregion

    public void CheckstarFun()
    {
        for (int l = 0; l < WdNo; l++)
        {
            // Reads WdNo (5) world strings and LvNo (20) characters from each, relying on
            // StarsStringSet padding. '1' to '3' count as stars and any other character as 0, so
            // "3210" followed by zeros totals 6.
            char[] Star = PlayerPrefs.GetString(StoreManager.LevelStarsData[l]).ToCharArray();
            temp = 0;
            // Obj's array is reset while this instance's array is added to; they are the same
            // array only when this instance is Obj.
            Obj.TotalaStarCount[l] = 0;
            for (int i = 0; i < LvNo; i++)
            {
                if (Star[i] == '1')
                {
                    StarCount = 1;
                }
                else if (Star[i] == '2')
                {
                    StarCount = 2;
                }
                else if (Star[i] == '3')
                {
                    StarCount = 3;
                }
                else
                {
                    StarCount = 0;
                }
                temp += StarCount;
            }
            TotalaStarCount[l] += temp;
        }
    }

    /// <summary>
    /// ShowLevels logs the entry at UnlockLevelNo - 1, so valid values run from 1 to 20.
    /// </summary>
    private Vector3[] LevelPosi = new Vector3[] {
		new Vector3(7.2f,269.8f,180), //01
		new Vector3(7f,284.5f,181.9f), //02
		new Vector3(6.4f,297.4f,183.4f), //03
		new Vector3(5.3f,312.25f,184.9f), //04
		new Vector3(3.8f,327.6f,186.12f), //05
		new Vector3(2.15f,342f,186.87f),//06
		new Vector3(0.19f,357.77f,187.2f), //07
		new Vector3(358.5f,11.35f,187.04f),//08
		new Vector3(356.86f,24.98f,186.5f),//09
		new Vector3(355.5f,38.17f,185.6f), //10
		new Vector3(354.12f,54.22f,184.13f),//11
		new Vector3(353.5f,68.32f,182.58f),//12
		new Vector3(352.86f,82.83f,180.83f),//13
		new Vector3(352.87f,96.8f,179.09f),//14
		new Vector3(353.38f,112.4f,177.2f),//15
		new Vector3(353.294f,127.99f,175.5f),//16
		new Vector3(355.64f,142.92f,174.18f),//17
		new Vector3(357,155.4f,173.384f),//18
		new Vector3(358.46f,167.4f,172.9f),//19
		new Vector3(0.17f,180.99f,172.74f)//20
		};
}
