/*
 * Runs the store panel. On enable it animates four widget groups in, then labels each purchase
 * button from strings stored per SKU and hides offers that no longer apply. Buttons start Google
 * Play purchases by SKU index, and the page strip is tweened to preset x positions or to page
 * transforms. Open also registers the panel with the back-navigation controller.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class StorePage_BM : MonoBehaviour 
 {
	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;
	public GameObject[] objectsType4;
    public Text[] itemsTxt;
	private float val = 1000;
	// Where each sliding widget rests: a slide stopped half-way starts again from its resting y
	// (x for the fourth group).
	private Dictionary<GameObject, Vector3> restPos = new Dictionary<GameObject, Vector3>();
	// The alpha each graphic of the third group rests at, for the same reason.
	private Dictionary<Graphic, float> restAlpha = new Dictionary<Graphic, float>();
	public GameObject Slider;
    public Transform[] pagePoses;
    public Transform[] prvNxtBtns;
	/// <summary>
	/// Local x of the page strip for each page index. MoveStorePageF stops at index 1, so the
	/// forward and back buttons only reach the first two.
	/// </summary>
	private int[] StorePos={0,-1215, -2426,-3730};
	private int AtPosition;
	private int index=0;

    public GameObject UnLockAllLevelsAndBikesPage;
    public Text UnlockAllBikesText;
    /// <summary>
    /// Static, so the value carries across panel instances. It alternates the unlock-all popup text
    /// and chooses the SKU bought by PurchaseAllLeveslAndBike.
    /// </summary>
    private static int temp = 0;
    private static int StorePageCount = 0;

	void Start () 
    {
        HideUnlockAllLevels();	
    }

	void OnEnable()
	{
        
		float delay = 0.2f;
		foreach (GameObject obj in objectsType1) 
		{
			iTween.Stop(obj);
			if (!restPos.ContainsKey(obj)) restPos[obj] = obj.transform.localPosition;
			obj.transform.localPosition = new Vector3(obj.transform.localPosition.x, restPos[obj].y, obj.transform.localPosition.z);
			// The first group drops in from 1000 units above its local y, each object 0.2 s after
			// the last.
			iTween.MoveFrom(obj, iTween.Hash("y", obj.transform.localPosition.y + val, "time", 1f, "delay", delay ,"isLocal",true));
			delay += 0.2f;
		}
		delay = 0.2f;
		foreach (GameObject obj in objectsType2)
		{
			iTween.Stop(obj);
			if (!restPos.ContainsKey(obj)) restPos[obj] = obj.transform.localPosition;
			obj.transform.localPosition = new Vector3(obj.transform.localPosition.x, restPos[obj].y, obj.transform.localPosition.z);
			// The second group rises from 1000 units below, staggered 0.1 s apart.
			iTween.MoveFrom(obj, iTween.Hash("y", obj.transform.position.y - val, "time", 0.5f, "delay", delay));
			delay += 0.1f;
		}
		
		foreach(GameObject obj in objectsType3)
		{
			iTween.Stop(obj);
			foreach(Graphic g in obj.GetComponentsInChildren<Graphic>(true))
			{
				if(!restAlpha.ContainsKey(g)) restAlpha[g] = g.color.a;
				g.color = new Color(g.color.r, g.color.g, g.color.b, restAlpha[g]);
			}
			iTween.FadeFrom(obj,iTween.Hash("a",0 ,"time",1f));
		}
		
		foreach(GameObject obj in objectsType4)
		{
			iTween.Stop(obj);
			if (!restPos.ContainsKey(obj)) restPos[obj] = obj.transform.localPosition;
			obj.transform.localPosition = new Vector3(restPos[obj].x, obj.transform.localPosition.y, obj.transform.localPosition.z);
			// delay carries over from the second group, so these slides from x = -1000 start after
			// that group's last delay.
			iTween.MoveFrom(obj, iTween.Hash("x", - 1000, "time",1f, "delay",delay  ));
			delay +=0.2f;
		}
        AssaingPrices();
    }
     
    void AssaingPrices()
    {
        // Each label shows the PlayerPrefs string saved under its SKU, or "Buy" when none is
        // stored. itemsTxt needs at least as many entries as allSkus.
        for (int i = 0; i < InAppPurchaseManager.allSkus.Length; i++)
        {
            itemsTxt[i].text = PlayerPrefs.GetString(InAppPurchaseManager.allSkus[i], "Buy");
        }
        // Item 5 is hidden once the value stored under the first LevelsData key reaches 20.
        if (PlayerPrefs.GetInt(StoreManager.LevelsData[0]) >= 20)
        {
            itemsTxt[5].transform.parent.gameObject.SetActive(false);
        }
        bool isBikeUnlocked = true;
        UpgradeController_BM.itemsLocksStatus = PlayerPrefManager.getIntArrayVal(PlayerPrefManager.bikesUnlocked, 1, 10);
        Debug.Log("lengtht " + UpgradeController_BM.itemsLocksStatus.Length);
        for (int i = 0; i < UpgradeController_BM.itemsLocksStatus.Length; i++)
        {
            // Any entry equal to 1 marks a bike as still locked.
            if (UpgradeController_BM.itemsLocksStatus[i] == 1)
            {
                isBikeUnlocked = false;
            }
        }
        if (isBikeUnlocked)
        {
            itemsTxt[4].transform.parent.gameObject.SetActive(false);
        }
        // Item 6 is hidden only when both conditions above hold.
        if (isBikeUnlocked&&PlayerPrefs.GetInt(StoreManager.LevelsData[0]) >= 20)
        {
            itemsTxt[6].transform.parent.gameObject.SetActive(false);
        }
    }
	public void Close()
	{
		gameObject.SetActive (false);
	}
	
	public void Open()
	{
		gameObject.SetActive (true);
        UpdatePageStatus();
	}
	
	public void OpenMenu()
	{
		Close();
	}
	
	public void gotoPage(int num)
	{
		// Tweens the strip to the chosen page transform. AtPosition records the page, but index is
		// left unchanged.
		iTween.MoveTo(Slider, iTween.Hash("position",pagePoses[num].localPosition, "time", 0.5f, "isLocal", true));
		AtPosition=num;
		
	}
	
	public void resetStore()
	{
		index=0;
		iTween.MoveTo(Slider, iTween.Hash("x",StorePos[index],"time",0.5f,"isLocal",true));
	}
	
	public void MoveStorePageF()
	{
		if(index<1)
		{
			index++;
			iTween.MoveTo(Slider, iTween.Hash("x",StorePos[index],"time",0.5f,"isLocal",true));
		}

	}
	public void MoveStorePageB()
	{
		if(index>0)
		{
			index--;
			iTween.MoveTo(Slider, iTween.Hash("x",StorePos[index],"time",0.5f,"isLocal",true));
		}

	}
	
	private void handlePrvNxtButtons()
	{
		if(index==0)
		{
			prvNxtBtns[0].gameObject.SetActive(false);
			prvNxtBtns[1].gameObject.SetActive(true);
		}
		else if(index==1)
		{
			prvNxtBtns[0].gameObject.SetActive(true);
			prvNxtBtns[1].gameObject.SetActive(false);
		}
		else
		{
			prvNxtBtns[0].gameObject.SetActive(true);
			prvNxtBtns[1].gameObject.SetActive(true);
		}
        StorePageCount++;
        Debug.Log("StorePageCount" + StorePageCount);
        if (StorePageCount >= 3)
        {
            StorePageCount = 0;
        }
	}

     public void BuyItem(int itemIndex)
    {      
	    GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[itemIndex]);
        GameConfigs2015.myClicksfun("BUYSTORE");
    }

    public void backClose()
    {
        Close();
    }
    public void UpdatePageStatus()
    {
        // checkBack is on the static event once, however often the panel opens. The panel name is
        // appended to the navigation string only when it is not already a substring of it.
        BackNavController.backfunctionEvent -= new BackNavController.backFunction(checkBack);
        BackNavController.backfunctionEvent += new BackNavController.backFunction(checkBack);
        if (!BackNavController.pageNavigationStr.Contains("" + name))
        {
            BackNavController.pageNavigationStr = BackNavController.pageNavigationStr + "_" + name;
            BackNavController.Instance.Checklist(gameObject);
        }
    }
    void checkBack()
    {
        if (gameObject.activeSelf)
        {
        }
    }
    void OnDestroy()
    {
        BackNavController.backfunctionEvent -= new BackNavController.backFunction(checkBack);
    }

    public void ShowUnlockAllLevels()
    {
        UnLockAllLevelsAndBikesPage.SetActive(true);
        // Calls alternate between the two texts. Trace: temp 0 shows levels and becomes 1; temp 1
        // shows bikes and becomes 2; 2 wraps to 0 and shows levels again.
        if (temp > 1)
        {
            temp = 0;
        }
        if (temp == 0)
        {
            UnlockAllBikesText.text = "Unlock All Levels";
            temp++;
        }
        else
        {
            UnlockAllBikesText.text = "Unlock All Bikes";
            temp++;
        }
    }

    public void HideUnlockAllLevels()
    {
        UnLockAllLevelsAndBikesPage.SetActive(false);
    }
    public void PurchaseAllLeveslAndBike()
    {
        // After the levels text temp is 1, which buys SKU 5 (all levels); after the bikes text it
        // is 2, which buys SKU 4 (all bikes).
        GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[6 - temp]);
        GameConfigs2015.myClicksfun("BUYSTORE");
        HideUnlockAllLevels();
    }

}
