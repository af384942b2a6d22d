/*
 * Represents one level tile on the level-selection screen. It works out its level number, decides
 * locked or unlocked from the selected world's saved progress, and opens the upgrade page when
 * tapped. BS_Menu calls CheckLocks on every tile when showing levels, and tiles also recheck when
 * lvlUnlockSetupEvent fires. A tap opens a level only if BS_Menu.directClick is still true 0.2
 * seconds after release, which a drag clears.
 */
using UnityEngine;

public class LoadLevel : MonoBehaviour
{
    public bool isLocked = false;
    public int clevel = 0;
    public static LoadLevel mee;
    public static int lvlnum;
    [HideInInspector]
    public int StarCount;
    public GameObject LevelIcon;
    public MeshRenderer CylinderObj;
    public Material myMat;
    void Awake()
    {
        mee = this;
    }
    void Start()
    {
		
        if (gameObject.name.StartsWith("Level") && !isLocked)
        {
            // A name like "Level_7" yields clevel 7; the part after the first '_' must parse as an
            // integer.
            string[] ststr = gameObject.name.Split('_');
            clevel = int.Parse(ststr[1]);
        }
        starSetupFun();
    }

    public void CheckLocks()
    {
        starSetupFun();
        if (clevel == 1)
        {
            isLocked = false;
        }
        

        // Lock state comes from the tile's position among its siblings, not from clevel: the third
        // child with 2 levels saved as unlocked is locked.
        int levelNumber = transform.GetSiblingIndex() + 1;
        Debug.Log(levelNumber+ " LevelData:=" + PlayerPrefs.GetInt(StoreManager.LevelsData[SelectWorld_BM.selectedWorld - 1]));
        if (levelNumber <= (PlayerPrefs.GetInt(StoreManager.LevelsData[SelectWorld_BM.selectedWorld - 1])))
        {
            isLocked = false;
        }

        else
        {
            isLocked = true;
        }
        // Both children must exist under these names or the lookups fail.
        LevelIcon = transform.FindChild("New Text").gameObject;
        CylinderObj = transform.FindChild("Cylinder001").gameObject.GetComponent<MeshRenderer>();
        Debug.Log(isLocked + " : " + PlayerPrefs.GetInt("BsLevelData1"));
        // An unlocked tile shows its icon and gets myMat; a locked one only hides the icon and
        // keeps its current material.
        if (!isLocked)
        {
            if (BS_Menu.isNextLevelClicked && (clevel != 1) && (clevel == PlayerPrefs.GetInt(StoreManager.LevelsData[SelectWorld_BM.selectedWorld - 1])) && PlayerPrefs.GetInt(StoreManager.LevelsData[SelectWorld_BM.selectedWorld - 1]) < 20)
            {

                LevelIcon.SetActive(true);
                CylinderObj.material = myMat;
            }
            else
            {
                LevelIcon.SetActive(true);
                CylinderObj.material = myMat;

            }
        }
        else
        {
            LevelIcon.SetActive(false);
        }
    }

    void OnMouseDown()
    {
        BS_Menu.directClick = true;
    }
    void OnMouseUp()
    {
        if (gameObject.name.StartsWith("Level") && !isLocked)
        {
            // The delay gives BS_Menu.Update time to clear directClick if the press turned into a
            // swipe.
            Invoke("AfterMouseUp", 0.2f);
        }
    }

    void AfterMouseUp()
    {
        if (BS_Menu.directClick)
        {
            LevelSelection.obj.Close();
            BS_Menu.Obj.GoUpgradePage(clevel);
        }
    }

    void OnEnable()
    {
        // Subscribed only while enabled; removal with a new delegate works because delegates
        // compare by target and method.
        BS_Menu.lvlUnlockSetupEvent += new BS_Menu.lvlSetup(lvlsUnlockSetupEventHandler);
    }
    void OnDisable()
    {
        BS_Menu.lvlUnlockSetupEvent -= new BS_Menu.lvlSetup(lvlsUnlockSetupEventHandler);
    }
    public void lvlsUnlockSetupEventHandler()
    {
        CheckLocks();
        starSetupFun();
    }
    public void starSetupFun()
    {
        for (int l = 0, lvc = transform.childCount; l < lvc; ++l)
        {
            char[] Givenstr = PlayerPrefs.GetString(StoreManager.LevelStarsData[SelectWorld_BM.selectedWorld - 1]).ToCharArray();
            // Star1 to Star3 children are hidden only for tiles numbered past totallevels; other
            // tiles are left unchanged.
            if (clevel > BS_Menu.totallevels)
            {
                if (transform.GetChild(l).name == "Star1")
                {
                    transform.GetChild(l).gameObject.SetActive(false);
                }
                else if (transform.GetChild(l).name == "Star2")
                {
                    transform.GetChild(l).gameObject.SetActive(false);
                }
                else if (transform.GetChild(l).name == "Star3")
                {
                    transform.GetChild(l).gameObject.SetActive(false);
                }
                else
                {
                    continue;
                }
            }
        }
    }
}
