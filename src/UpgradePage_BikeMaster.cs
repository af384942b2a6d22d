/*
 * Runs the upgrade page shell: opening and closing it, sliding its panels in, moving the main
 * camera to a spot for each category, playing short bike effects, and leaving for a level. Open
 * swaps set1 and set2, registers the page with BackNavController, and after 0.8 s reads
 * UpgradeController_BM.itemsLocksStatus to show or hide the unlock-all offer. GotoLevel asks the
 * controller whether the selected item is locked before loading the game scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class UpgradePage_BikeMaster : MonoBehaviour
{
	public LevelSelection_BikeMaster lvlSelctionScript;
	public Menu_BikeMaster menuScriptRef;
	public UpgradeController_BM upgradeCtrScriptRef;
    public RateUs_BM rateScriptRef;
    public Share_BM shareRef;
    public DiscountPop_BM discountRef;

    public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public Transform upgradeCamPos;
	public Transform trouserCamPos;
	public Transform pantCamPos;
	public Transform helmetPos;
    public GameObject bikeObjectRef;
    public GameObject set1, set2;
    public GameObject bikeUpgradeEffect;
    public static int bikeUpgradeVisits =0;
    public static UpgradePage_BikeMaster instance;
    /// <summary>
    /// Vertical distance, in world units, that the panels slide in from in OnEnable.
    /// </summary>
    float val = 150;
    // Where each sliding object rests: a slide stopped half-way starts again from its resting y.
    Dictionary<GameObject, Vector3> restPos = new Dictionary<GameObject, Vector3>();
    public GameObject UnlockAllBikesObj;


    Vector3 targPos =Vector3.zero;
    Vector3 targRotation = Vector3.zero;
    /// <summary>
    /// Each time the page shows, objectsType1 panels slide down from val above and objectsType2
    /// panels slide up from val below. Any running tween is stopped and the rest height restored
    /// first.
    /// </summary>
    void OnEnable()
	{
       

		foreach (GameObject obj in objectsType1)
        {
            iTween.Stop(obj);
            if (!restPos.ContainsKey(obj)) restPos[obj] = obj.transform.localPosition;
            obj.transform.localPosition = new Vector3(obj.transform.localPosition.x, restPos[obj].y, obj.transform.localPosition.z);
            iTween.MoveFrom(obj, iTween.Hash("y", obj.transform.position.y + val, "time", 1.5f, "delay", 0f));
        }

		foreach (GameObject obj in objectsType2)
        {
            iTween.Stop(obj);
            if (!restPos.ContainsKey(obj)) restPos[obj] = obj.transform.localPosition;
            obj.transform.localPosition = new Vector3(obj.transform.localPosition.x, restPos[obj].y, obj.transform.localPosition.z);
            iTween.MoveFrom(obj, iTween.Hash("y", obj.transform.position.y - val, "time", 1.5f, "delay", 0f));
        }
       

        // The count is static, so it spans every enable. Every fifth visit (5, 10, ...) shows the
        // discount popup, but only when gameConfigs.mee exists and neither the rate popup nor the
        // share popup is open.
        bikeUpgradeVisits++;
        if (gameConfigs.mee)
        {

            if (bikeUpgradeVisits % 5 == 0 && rateScriptRef.gameObject.activeSelf == false && shareRef.gameObject.activeSelf == false)
            {
                discountRef.AssignText(gameConfigs.mee.DiscountText);
                discountRef.Open();
            }
        }
        Debug.Log("UnlockAllBikes, " + bikeUpgradeVisits +" %"+ bikeUpgradeVisits % 4+ " rateScriptRef.gameObject.activeSelf"+ rateScriptRef.gameObject.activeSelf + " shareRef.gameObject.activeSelf=" + shareRef.gameObject.activeSelf);
       
	}

    void Awake()
    {
        // instance is set before hiding, so other scripts can reach the page while it is inactive.
        instance = this;
        gameObject.SetActive(false);
    }
    public void Close()
    {
        gameObject.SetActive(false);

        set1.SetActive(true);
        set2.SetActive(false);


    }
    public void Open()
    {
        gameObject.SetActive(true);
        Debug.Log("Open Upgrade Page");

        menuScriptRef.menuSet.SetActive(true);
        set1.SetActive(false);
        set2.SetActive(true);


        UpdatePageStatus();
        Invoke("checkNow", 0.8f);

    }

    public void refreshButtons()
    {
        Invoke("checkNow", 0.8f);
    }
    /// <summary>
    /// Shows the unlock-all offer while any flag in the shared itemsLocksStatus is 1 and hides it
    /// once none is; it reads whichever category the controller loaded last.
    /// </summary>
    void checkNow()
    {

        bool allBikesUnlocked = true;



        Debug.Log("lengtht--------------- "+UpgradeController_BM.itemsLocksStatus.Length);

        for(int a=0;a< UpgradeController_BM.itemsLocksStatus.Length; a++)
        {
            if (UpgradeController_BM.itemsLocksStatus[a] == 1)
            {
                allBikesUnlocked = false;

            }
        }

        if (allBikesUnlocked == true)
        {

            UnlockAllBikesObj.SetActive(false);

        }
        else
        {
            UnlockAllBikesObj.SetActive(true);

        }
    }
    public void OpenLvlSelection()
    {
        Close();

        BS_Menu.Obj.ShowLevels();

    }

    public void UnlockAllBikes()
    {
        GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[4]);
        GameConfigs2015.myClicksfun("BUYSTORE");
    }

    /// <summary>
    /// In single player, a locked selection ends the call before loading. The collider on Go is
    /// disabled so the button can't start a second load.
    /// </summary>
    public void GotoLevel(GameObject Go = null)
	{
		if(!Menu_BikeMaster.IsMultiPlayer)
        if (upgradeCtrScriptRef.isItemLocked())
        {
            return;
        }
       
		if(Go!=null && Go.GetComponent<Collider>())
		{
			Go.GetComponent<Collider>().enabled = false;
		}
		
		loading.LoadTheLevel("InGameNew");
	}
	
	public void GotoLvlFromWC()
	{

     
		// Subtracts 1: selected level 3 becomes levelToLoad 2.
		LevelsManager.levelToLoad = LevelSelection_BikeMaster.SelectedLevel - 1;
        loading.LoadTheLevel("InGameNew");
	}
	/// <summary>
	/// i is the category index: 1 uses trouserCamPos, 2 helmetPos, 3 pantCamPos, and 0, 4 or any
	/// other value upgradeCamPos. The running camera tween is stopped so a new choice redirects the
	/// camera instead of competing with the old move.
	/// </summary>
	public void moveCamTo(int i)
	{
		
		if (i == 1) {
			targPos = trouserCamPos.position;
			targRotation = trouserCamPos.rotation.eulerAngles;
		}else if (i == 2) {
			targPos = helmetPos.position;
			targRotation = helmetPos.rotation.eulerAngles;
		}else if (i == 3) {
			targPos = pantCamPos.position;
			targRotation = pantCamPos.rotation.eulerAngles;
		} else {
			targPos = upgradeCamPos.position;
			targRotation = upgradeCamPos.rotation.eulerAngles;
		}
        SetBikesRotation();
        iTween.Stop(Camera.main.gameObject);
        iTween.MoveTo(Camera.main.gameObject, iTween.Hash("position", targPos, "time", 1));
        iTween.RotateTo(Camera.main.gameObject, iTween.Hash("rotation", targRotation, "time", 1));

    }


    public void SetBikesRotation()
    {
            
            iTween.Stop(bikeObjectRef);
            if(SoundManager.obj){
				SoundManager.obj.PlaySource1Clip (1, 0);
			}
            bikeUpgradeEffect.SetActive(true);
        // hidebikeEffect cancels its other pending calls, so after quick repeated calls the effect
        // hides one second after the first one.
        Invoke("hidebikeEffect", 1);
      
      
    }

    void hidebikeEffect()
    {
        CancelInvoke("hidebikeEffect");
        bikeUpgradeEffect.SetActive(false);
    }

    public void AnimateBikeObject()
    {
        Debug.Log(" bef Complete");
        iTween.Stop(bikeObjectRef);
        Invoke("completeAnim", 1.1f);
    }

    public void completeAnim()
    {
        Debug.Log(" on Complete");
        iTween.Stop(bikeObjectRef);
    }

    #region  Back Nav Actions
    public void backClose()
    {
        Close();
        BS_Menu.Obj.ShowLevels();
    }

    #endregion

    public void UpdatePageStatus()
    {
        Debug.Log("-- UpdatePageStatus " + BackNavController.pageNavigationStr);
        // Removing before adding keeps checkBack subscribed only once, however often the page
        // opens.
        BackNavController.backfunctionEvent -= checkBack;
        BackNavController.backfunctionEvent += checkBack;

        // Appends this page's name to the navigation string only if it isn't already in it.
        if (!BackNavController.pageNavigationStr.Contains("" + this.name))
        {
            BackNavController.pageNavigationStr = BackNavController.pageNavigationStr + "_" + this.name;
            BackNavController.Instance.Checklist(this.gameObject);
            Debug.Log(" add this Name " + this.name);
        }

        Debug.Log("-- After Updating Status " + BackNavController.pageNavigationStr);
    }

    void checkBack()
    {
    }

    void OnDestroy()
    {
        // Unsubscribes so the static event no longer calls into a destroyed page.
        BackNavController.backfunctionEvent -= checkBack;
    }
}
