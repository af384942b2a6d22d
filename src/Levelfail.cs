/*
 * Runs the level-failed page. On enable it hides the background briefly, schedules the ad actions,
 * blocks input until retryReady turns true, and registers itself with BackNavController. Update
 * then raycasts mouse clicks through targetCamera and dispatches them by collider name to
 * LevelFail_BikeMaster or the more-games call, ignoring clicks while the exit page's more-games
 * popup is open. A separate unlock offer alternates its text between levels and bikes and buys the
 * matching SKU.
 */
using UnityEngine;
using UnityEngine.UI;

public class Levelfail : MonoBehaviour
{
    public GameObject Titleobj;
    public GameObject Home, Replay, Moregames;
    public GameObject Bg;

    public Camera targetCamera;
    public LevelFail_BikeMaster levelFail_BMRef;
    public GameObject pauseBtn;
    public GameObject LevelFail_CamPic;
    public GameObject UnLockAllLevelsAndBikesPage;
    public Text UnlockAllBikesText;
    RaycastHit hit = new RaycastHit();
    /// <summary>
    /// Static, so the count survives scene reloads; UpdatePageStatus cycles it 1, 2, 0.
    /// </summary>
    private static int LevelFailCount = 0;
    public static Levelfail Instance;
    Sprite Spr1;

    public bool retryReady = false;
    /// <summary>
    /// Toggle state for ShowUnlockAllLevels; PurchaseAllLeveslAndBike derives the SKU index from
    /// it.
    /// </summary>
    int temp = 0;

    void Start()
    {
        Instance = this;

        UnLockAllLevelsAndBikesPage.SetActive(false);

    }
    void OnEnable()
    {
        Bg.SetActive(false);
        Invoke("adddelay", gameConfigs.LfAdDelay);
        Invoke("Enablebg", 0.5f);
        gameObject.AddComponent<AudioSource>();
        GetComponent<AudioSource>().Play();
        pauseBtn.SetActive(false);
        retryReady = false;
        // Until this fires, Update returns at once, so clicks made while the page animates in are
        // ignored.
        Invoke("MakeretryReadyTrue", gameConfigs.LfAdDelayActive);
        UpdatePageStatus();
        if (GameController.Instance)
        { GameController.Instance.Gamestatus = "Levelfail"; }

    }

    void MakeretryReadyTrue()
    {
        retryReady = true;
    }

    void adddelay()
    {
        gameConfigs.mee.runActions(gameConfigs.LEVELFAIL_page, LevelSelection_BikeMaster.SelectedLevel, SelectWorld_BM.selectedWorld);
    }
    void Enablebg()
    {
        Bg.SetActive(true);
    }

    void Update()
    {
        if (!retryReady) return;
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = targetCamera.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                Debug.Log(hit.collider.name);


                // Buttons are matched by collider name, so renaming one in the scene stops it
                // responding.
                if (hit.collider.name == "Home" && !ExitPageImage.obj.moregamesPop.activeSelf)
                {
                    Debug.Log("GO home");
                    iTween.ScaleFrom(hit.transform.gameObject, iTween.Hash("scale", hit.transform.localScale * 1.2f, "time", 0.3f));
                    levelFail_BMRef.GoHome();
                }

                else if (hit.collider.name == "Levelreplay" && !ExitPageImage.obj.moregamesPop.activeSelf)
                {
                    iTween.ScaleFrom(hit.transform.gameObject, iTween.Hash("scale", hit.transform.localScale * 1.2f, "time", 0.3f));
                    levelFail_BMRef.Replay();

                }
                else if (hit.collider.name == "Moregames" && !ExitPageImage.obj.moregamesPop.activeSelf)
                {
                    iTween.ScaleFrom(hit.transform.gameObject, iTween.Hash("scale", hit.transform.localScale * 1.2f, "time", 0.3f));
                    gameConfigs.moreGames();
                    GameController.Instance.Gamestatus = "Moregames";
                }
            }
        }
    }

    public void backClose()
    {
        // Only leaves for the main menu when this page is the active state; the status is then set
        // back to Levelfail either way.
        if (GameController.Instance.Gamestatus == "Levelfail")
        {
            loading.LoadTheLevel("MainMenu");
        }
        if (ExitPageImage.obj && ExitPageImage.obj.moregamesPop.activeSelf)
        { ExitPageImage.obj.ExitNo(); }


        GameController.Instance.Gamestatus = "Levelfail";

        BS_Menu.isNextLevelClicked = true;
    }
    public void UpdatePageStatus()
    {
        Debug.Log("-- UpdatePageStatus " + BackNavController.pageNavigationStr);
        BackNavController.backfunctionEvent += checkBack;
        // Contains is a substring test, so the name is skipped if it already appears anywhere in
        // the string, even inside a longer name.
        if (BackNavController.pageNavigationStr.Contains("" + name) == false)
        {
            BackNavController.pageNavigationStr += "_" + name;
            BackNavController.Instance.Checklist(this.gameObject);
            Debug.Log(" add this Name " + name);
        }
        Debug.Log("-- After Updating Status " + BackNavController.pageNavigationStr);


        LevelFailCount++;
        if (LevelFailCount == 3)
        {
            LevelFailCount = 0;
        }
    }

    void checkBack()
    {
        if (gameObject.activeSelf == false)
        {
            return;
        }
    }
    public void ShowUnlockAllLevels()
    {
        UnLockAllLevelsAndBikesPage.SetActive(true);
        // temp runs 0, 1, 2 and wraps: the first call shows levels and leaves temp at 1, the
        // second shows bikes and leaves 2, the third resets and shows levels again.
        if (temp > 1)
        { temp = 0; }
        if (temp == 0)
        {
            temp++;
            UnlockAllBikesText.text = "Unlock All Levels";
        }
        else
        {
            temp++;
            UnlockAllBikesText.text = "Unlock All Bikes";
        }
    }

    public void HideUnlockAllLevels()
    {
        UnLockAllLevelsAndBikesPage.SetActive(false);
    }

    public void PurchaseAllLeveslAndBike()
    {
        // Index is 6 - temp: after the levels text temp is 1, giving allSkus[5]; after the bikes
        // text temp is 2, giving allSkus[4].
        GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[6 - temp]);
        GameConfigs2015.myClicksfun("BUYSTORE");
        HideUnlockAllLevels();
    }
}
