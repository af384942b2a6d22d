/*
 * Drives the upgrade screen: choosing a category (bike, jersey, helmet, pants, pack), choosing an
 * item in it, showing the item's specs, name and price or availability, and buying locked items
 * with coins. SelectCategory sets currentCategoryIndex. That index then selects the price table,
 * the button skins, the camera spot and the saved lock key. chooseItem writes the choice into
 * BikeUpgrade_Menu, and for unlocked items copies it into the static BikeUpgrade values. Lock
 * flags for the current category are loaded from PlayerPrefManager into the static
 * itemsLocksStatus (1 locked, 0 unlocked) and saved back after a purchase.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UpgradeController_BM : MonoBehaviour
{

    [System.Serializable]
    public class TypeSkins
    {
        public Sprite[] skins;
    }

    [System.Serializable]
    public class PricesDetals
    {
        public int[] price;
    }

    public BikeUpgrade_Menu bikeUpgradeRef;
    public UpgradePage_BikeMaster upgradePageRef;
    public StorePage_BM storePageRef;
    public Button[] buttons;
    public Button[] typeButtons;
    public Button playButton;
    public Sprite[] plyButtonsSkins;
    public Text itemPriceTxt;
    public Text itemPriceTxt2;
    public Text Buy_text;
    public GameObject bikeDetails;
    public GameObject coinImg;
    public GameObject BuyAlert;
    public GameObject Specifications;
    public Image[] specsArray;
    public Sprite[] specsSkins;
    public Text _NameTxt;
    public static UpgradeController_BM obj;
    public GameObject UPG_WaterEffect;
    public GameObject Upg_play;
    public Scrollbar scroll;
    /// <summary>
    /// Order matters: an entry's position is the category index that buttons, buttonSkins,
    /// priceDetailsList, moveCamTo and getCurrentCategoryKey all use, so buttons needs at least
    /// five entries.
    /// </summary>
    string[] selections = new string[] { "Bike", "Jersey", "Helmet", "Pants", "Pack" };
	string currentSelection = "Pack";
	int currentCategoryIndex;
	int currentItemSelectedIndex;
	/// <summary>
	/// Spec levels per item, read at the 1-based item number in UpdateSpecs; each value picks a
	/// sprite from specsSkins, so specsSkins needs at least five sprites.
	/// </summary>
	int[] values = new int[]{0, 3, 1, 2, 3, 3, 2, 3, 4, 4,4};
	int[] values2 = new int[]{3,1, 2, 4, 3, 3, 3, 3, 3, 4,4};
	int[] values3 = new int[]{1, 2, 4, 3, 2, 3, 4, 4, 4, 4,4};
	string[] names1 = new string[] {"Stingray VZR", "Hopper 500 XT", "LT Bumbleray", "Trailblazer II", "Thunderstorm", "Hazelslash", 
		"Blazebird", "Tornado", "Lightning Bolter", "Blizz Ride"};
	string[] names2 = new string[] {"name_1", "name_2", "name_3", "name_4", "name_5", "name_6", 
		"name_7", "name_8", "name_9", "Blizz Ride"};
	/// <summary>
	/// Prices per item, where index 0 belongs to item 1; AddPricesInfo copies price1 to price5 into
	/// priceDetailsList in category order.
	/// </summary>
	int[] price1 = new int[] { 0, 5000, 10000, 20000, 30000, 50000, 75000, 100000, 125000, 1500000 };
	int[] price2 = new int[] { 0, 200, 400, 600, 700, 800, 900, 900, 1000, 1000 };
	int[] price3 = new int[] { 0, 100, 200, 250, 300, 300, 350, 400, 600, 650 };
	int[] price4 = new int[] { 0, 100, 200, 300, 400, 500, 550, 650, 700, 800 };
	int[] price5 = new int[] { 0, 5000, 10000, 20000, 30000, 50000, 75000, 100000, 125000, 1500000 };
	
	/// <summary>
	/// 1-based item number used by Next/Prev; CheckPNBtnsStatus clamps it to 1..typeButtons.Length.
	/// </summary>
	private int currentItem = 1;
	/// <summary>
	/// Cleared while a Next/Prev coroutine runs, so taps during the animation are ignored; OnEnable
	/// sets it again because disabling the object stops the coroutine before it can reset the flag.
	/// </summary>
	private bool isReady = true;

    public TypeSkins[] buttonSkins;

    public PricesDetals[] priceDetailsList = new PricesDetals[5];

    /// <summary>
    /// Lock flags of whichever category getLocksStatus loaded last, one per item; static so
    /// UpgradePage_BikeMaster.checkNow can read it.
    /// </summary>
    public static int[] itemsLocksStatus;
    public GameObject nxtBtn;
    public GameObject PrevBtn;

    void Awake()
    {
        // Awake runs before any Start, so the price tables and the static obj reference are ready
        // before a click can use them.
        AddPricesInfo();
        obj = this;
    }

    void Start()
    {
        UPG_WaterEffect.GetComponent<ParticleEmitter>().emit = false;

            // A disabled button marks the current category and the current item as selected; at
            // start both are index 0.
            buttons[currentCategoryIndex].interactable = false;
			typeButtons[currentCategoryIndex].interactable = false;
           
            updateTypeButtonSkins();

            Invoke("SetScrolValToStart", 0.5f);
            getLocksStatus();
            CheckPNBtnsStatus();

             itemPriceTxt2.text = "Available";

    }

    void OnEnable()
    {
        isReady = true;
	}
    private void SetScrolValToStart()
    {
        scroll.value = 0;
    }
    public void UpgradePlaybtn()
    {
		// GotoLevel first calls isItemLocked, which can buy the item or open the store instead of
		// loading.
		UpgradePage_BikeMaster.instance.GotoLevel (gameObject);
		
		if(SoundManager.obj){
			SoundManager.obj.Buttonclicksound();

		}
		
	}

    /// <summary>
    /// A name that isn't in selections leaves currentCategoryIndex unchanged. Every category button
    /// is re-enabled and then only the chosen one is disabled. The bike details panel shows only
    /// for Bike and Pack, and the lock flags are reloaded under the new category's key.
    /// </summary>
    public void SelectCategory(string name)
    {

        currentSelection = name;
        for (int a = 0; a < selections.Length; a++)
        {
            if (selections[a] == currentSelection)
            {
                currentCategoryIndex = a;
            }
            buttons[a].interactable = true;
        }
        UpgradePage_BikeMaster.instance.moveCamTo(currentCategoryIndex);
        buttons[currentCategoryIndex].interactable = false;
        Debug.Log("currentSelection" + currentSelection);
        updateTypeButtonSkins();
        if(currentSelection == selections[0]  || currentSelection == selections[4])
        {
            bikeDetails.SetActive(true);
        }
        else
        {
            bikeDetails.SetActive(false);
        }

        scroll.value = 0;
        resetTypeBtnsState();
        getLocksStatus();
    }

    void updateTypeButtonSkins()
    {
        for (int a = 0; a < typeButtons.Length; a++)
        {
            // buttonSkins has one row per category index and one column per type button, so each
            // row needs at least typeButtons.Length sprites.
            typeButtons[a].image.overrideSprite = buttonSkins[currentCategoryIndex].skins[a];
        }

    }

    void resetTypeBtnsState()
    {

        for (int a = 0; a < typeButtons.Length; a++)
        {
            typeButtons[a].interactable = true;
        }

    }
	/// <summary>
	/// numb is 1-based: typeButtons[numb - 1] is item numb's button, so numb must be
	/// 1..typeButtons.Length. The branch is picked by currentSelection, and Pack sets all four menu
	/// fields. UpdateBike refreshes the preview, then the price or availability is shown.
	/// </summary>
	public void chooseItem(int numb){
		if(UpgradePage_BikeMaster.instance){
			UpgradePage_BikeMaster.instance.SetBikesRotation();
		}
		Debug.Log (" choosen Itme "+numb+" currentSelection "+currentSelection);
        currentItemSelectedIndex = numb;
		if (currentSelection == selections [0]) {
			bikeUpgradeRef.current_bikeMenu = numb;

            UpdateSpecs(numb, 1);

		} else if (currentSelection == selections [1]) {
			bikeUpgradeRef.current_jacketMenu = numb;

		} else if (currentSelection == selections [2]) {
			bikeUpgradeRef.current_helmetMenu = numb;

		} else if (currentSelection == selections [3]) {
			bikeUpgradeRef.current_pantMenu = numb;

		}
		else if (currentSelection == selections [4]) {
			bikeUpgradeRef.current_bikeMenu = numb;
			bikeUpgradeRef.current_helmetMenu = numb;
			bikeUpgradeRef.current_jacketMenu = numb;
			bikeUpgradeRef.current_pantMenu = numb;

			UpdateSpecs (numb, 2);

		}
		resetTypeBtnsState ();
		typeButtons [numb - 1].interactable = false;
		bikeUpgradeRef.UpdateBike ();

        Debug.Log(" clicked on item" + numb);

		checkLokStatsAndShowPrices (numb);
	}

    /// <summary>
    /// Item 1 is shown as available without reading any lock. Other items with flag 1 show Buy and
    /// the price priceDetailsList[category][index - 1]; for example, jersey (category 1) item 3
    /// shows price2[2] = 400. Unlocked items show Play and commit the choice through
    /// UpdateOrgBikeVals.
    /// </summary>
    void checkLokStatsAndShowPrices(int index)
    {
        
            // The store refills itemsLocksStatus with the bikes' locks, so this category's are read again.
            getLocksStatus();
            if (index == 1)
            {
                playButton.image.overrideSprite = plyButtonsSkins[0];
                Upg_play.SetActive(true);
                Buy_text.text = string.Empty;
                itemPriceTxt.text = string.Empty;
                itemPriceTxt2.text = "Available";
                coinImg.SetActive(false);

                UpdateOrgBikeVals();

            }
            else
            {

                if (itemsLocksStatus[index - 1] == 1)
                {
                    Upg_play.SetActive(false);
                    Buy_text.text = "Buy";
                    playButton.image.overrideSprite = plyButtonsSkins[1];
                    itemPriceTxt.text = priceDetailsList[currentCategoryIndex].price[index - 1].ToString();
                    itemPriceTxt2.text = priceDetailsList[currentCategoryIndex].price[index - 1].ToString();
                    coinImg.SetActive(true);

                }
                else
                {
                    playButton.image.overrideSprite = plyButtonsSkins[0];
                    Upg_play.SetActive(true);
                    Buy_text.text = string.Empty;
                    itemPriceTxt.text = string.Empty;
                    itemPriceTxt2.text = "Available";
                    coinImg.SetActive(false);
                    UpdateOrgBikeVals();
                

                }
            }
        
	}
	
	/// <summary>
	/// Copies the menu choice for the current category into the static BikeUpgrade values, and Pack
	/// copies all four. It is called only for item 1 or an unlocked item, so previewing a locked
	/// item doesn't make it the current one.
	/// </summary>
	void UpdateOrgBikeVals(){

        Debug.Log("  currentCategoryIndex in UpdateOrg BikeVals"+currentCategoryIndex);

        if (currentCategoryIndex == 0)
        {
            BikeUpgrade.current_bike = bikeUpgradeRef.current_bikeMenu;
        }
        else if (currentCategoryIndex == 1)
        {
            BikeUpgrade.current_jacket = bikeUpgradeRef.current_jacketMenu;
        }
        else if (currentCategoryIndex == 2)
        {
            BikeUpgrade.current_helmet = bikeUpgradeRef.current_helmetMenu;
        }
        else if (currentCategoryIndex == 3)
        {
            BikeUpgrade.current_pant = bikeUpgradeRef.current_pantMenu;
        }else if (currentCategoryIndex == 4)
        {
            BikeUpgrade.current_bike = bikeUpgradeRef.current_bikeMenu;
            BikeUpgrade.current_jacket = bikeUpgradeRef.current_jacketMenu;
            BikeUpgrade.current_helmet = bikeUpgradeRef.current_helmetMenu;
            BikeUpgrade.current_pant = bikeUpgradeRef.current_pantMenu;
        }


    }

    /// <summary>
    /// Returns false for item 0, item 1 or an unlocked item. For a locked item it buys the item
    /// when coins cover the price, but islocked stays true, so GotoLevel still returns on this
    /// call; otherwise it opens the store. For example, helmet item 3 costs price3[2] = 200, so
    /// with 150 coins the store opens and true is returned.
    /// </summary>
    public bool isItemLocked()
    {

        Debug.Log("currentItemSelectedIndex:=" + currentItemSelectedIndex);
        bool islocked = true;
        getLocksStatus();

        // The checks for 0 and 1 come first, so the short-circuit keeps itemsLocksStatus[-1] from
        // being read for item 0.
        if (currentItemSelectedIndex == 0 || currentItemSelectedIndex == 1 || itemsLocksStatus[currentItemSelectedIndex - 1] == 0)
        {
            islocked = false;
        }
        else
        {
            if (priceDetailsList[currentCategoryIndex].price[currentItemSelectedIndex - 1] <= StoreManager.GetCoins())
            {

                BuyItemYes();
            }
            else
            {
                islocked = true;
                Debug.Log(" No sufficientCoins show Store");
				storePageRef.Open();

            }

        }

        return islocked;
	}

	void showBuyAlert()
    {
        BuyAlert.SetActive(true);
    }

    /// <summary>
    /// Needs currentItemSelectedIndex of at least 1 and flags loaded for the current category. It
    /// deducts the price, clears the flag, saves the whole array under the category key, then
    /// redraws the state, which reloads the saved flags.
    /// </summary>
    public void BuyItemYes()
    {

        BuyAlert.SetActive(false);

        StoreManager.DeductCoins(priceDetailsList[currentCategoryIndex].price[currentItemSelectedIndex - 1]);

        Debug.Log("getCurrentCategoryKey" + getCurrentCategoryKey()+ " total "+ itemsLocksStatus.Length);
        Debug.Log("  bef Val" + itemsLocksStatus[currentItemSelectedIndex - 1] );
        
        itemsLocksStatus[currentItemSelectedIndex - 1] = 0;
        PlayerPrefManager.setIntArrayVal(getCurrentCategoryKey(), itemsLocksStatus);
			Debug.Log("  aft Val" + itemsLocksStatus [currentItemSelectedIndex - 1] );
	
        checkLokStatsAndShowPrices(currentItemSelectedIndex);
    }

    public void BuyItemNo()
    {
        BuyAlert.SetActive(false);
    }
    public void UnlockAllbikes()
    {
        
    }
    /// <summary>
    /// Called before every lock check, because the shared static array may hold another category's
    /// flags.
    /// </summary>
    void getLocksStatus()
    {
        itemsLocksStatus = PlayerPrefManager.getIntArrayVal(getCurrentCategoryKey(), 1, 10);
    }
    /// <summary>
    /// Maps the category index to its PlayerPrefManager key; an index outside 0..4 returns an empty
    /// string.
    /// </summary>
    string getCurrentCategoryKey()
    {
        string key = string.Empty;

        if (currentCategoryIndex == 0)
        {
            key = PlayerPrefManager.bikesUnlocked;

        }
        else if (currentCategoryIndex == 1)
        {
            key = PlayerPrefManager.shirtsUnlocked;
        }
        else if (currentCategoryIndex == 2)
        {
            key = PlayerPrefManager.helmetsUnlocked;
        }
        else if (currentCategoryIndex == 3)
        {
            key = PlayerPrefManager.pantsUnlocked;
        }else if (currentCategoryIndex == 4)
        {
            key = PlayerPrefManager.totalPacksUnlocked;
        }

        return key;
    }

    /// <summary>
    /// numm is the 1-based item number: the spec arrays are read at numm and the name at numm - 1.
    /// For example, item 2 sets the three spec images to specsSkins[1], [2] and [4] and the name to
    /// names1[1], "Hopper 500 XT".
    /// </summary>
    void UpdateSpecs(int numm,int type)
    {
        specsArray[0].overrideSprite = specsSkins[values[numm]];
        specsArray[1].overrideSprite = specsSkins[values2[numm]];
        specsArray[2].overrideSprite = specsSkins[values3[numm]];

        if(type == 1)
        {
            _NameTxt.text = names1[numm - 1];
            print("NameTxt.text is changing 1");
        }
        else
        {
            _NameTxt.text = names1[numm - 1];
            print("NameTxt.text is changing 2");
        }
        

    }

	/// <summary>
	/// Fills priceDetailsList[0..4] from price1 to price5 in category order, each as a new ten-slot
	/// array, one slot per item; the entries of priceDetailsList must not be null.
	/// </summary>
	void AddPricesInfo(){

        int incr = 0;
		priceDetailsList[incr].price = new int[10];
		for (int i = 0; i < price1.Length; i++) {
			priceDetailsList[incr].price[i] = (price1[i]);
		}
        incr++;
        priceDetailsList[incr].price = new int[10];
        for (int i = 0; i < price2.Length; i++)
        {
            priceDetailsList[incr].price[i] = (price2[i]);
        }
        incr++;
        priceDetailsList[incr].price = new int[10];
        for (int i = 0; i < price3.Length; i++)
        {
            priceDetailsList[incr].price[i] = (price3[i]);
        }
        incr++;
        priceDetailsList[3].price = new int[10];
        for (int i = 0; i < price4.Length; i++)
        {
            priceDetailsList[3].price[i] = (price4[i]);
        }
        incr++;
        priceDetailsList[4].price = new int[10];
        for (int i = 0; i < price5.Length; i++)
        {
            priceDetailsList[4].price[i] = (price5[i]);
        }
    }

    #region nextPrevFunctions

    public void NextItem()
    {
       

        StartCoroutine(_NextItem());
        

    }
    public void PrevItem()
    {
        
      
        StartCoroutine(_PrevItem());
    }

    /// <summary>
    /// Steps currentItem, plays the effect for one second, selects the item, updates the arrows,
    /// slides the specs panel back from y = -100, and accepts input again one second later.
    /// </summary>
    IEnumerator _NextItem()
    {
        if (!isReady)
            yield break;

        currentItem++;

        isReady = false;
        upgradePageRef.AnimateBikeObject();
        UPG_WaterEffect.GetComponent<ParticleEmitter>().emit = true;
        yield return new WaitForSeconds(1f);
        // chooseItem gets the value before CheckPNBtnsStatus clamps it, so stepping past the ends
        // is blocked only by the arrow being hidden there.
        chooseItem(currentItem);
        CheckPNBtnsStatus();

        
        UPG_WaterEffect.GetComponent<ParticleEmitter>().emit = false;
        iTween.MoveFrom(Specifications, iTween.Hash("y", -100, "time", 1));

        yield return new WaitForSeconds(1f);

        isReady = true;

        Debug.LogError("_NextItem");
    }
    IEnumerator _PrevItem()
    {

        if (!isReady)
            yield break;

        currentItem--;

        isReady = false;
        upgradePageRef.AnimateBikeObject();

        UPG_WaterEffect.GetComponent<ParticleEmitter>().emit = true;
        yield return new WaitForSeconds(1f);
        chooseItem(currentItem);
        CheckPNBtnsStatus();

        UPG_WaterEffect.GetComponent<ParticleEmitter>().emit = false;
        iTween.MoveFrom(Specifications, iTween.Hash("y", -100, "time", 1));

        yield return new WaitForSeconds(1f);

        isReady = true;

        Debug.LogError("_PrevItem");
    }

    /// <summary>
    /// Clamps currentItem, then hides Next on the last item and Prev on the first; with 10 type
    /// buttons, item 10 shows only Prev and item 1 shows only Next.
    /// </summary>
    void CheckPNBtnsStatus()
    {
        currentItem = Mathf.Clamp(currentItem, 1, typeButtons.Length);
        nxtBtn.SetActive(true);
        PrevBtn.SetActive(true);

        if (currentItem >= typeButtons.Length)
        {
            nxtBtn.SetActive(false);
        }

        if (currentItem <= 1)
        {
            PrevBtn.SetActive(false);
        }
    }

    #endregion
}
