/*
 * Connects the game to Google Play billing: Start initialises billing, subscribes handlers to the
 * GoogleIABManager events and schedules an inventory query. When a purchase succeeds, its
 * productId is matched against allSkus and a few gameConfigs ids to grant coins, unlock levels or
 * bikes and set the no-ads flag, then most products are consumed so they can be bought again.
 * Inventory results consume any owned purchases and cache each SKU's price in PlayerPrefs under
 * its productId. Handlers are registered in Start and not removed in this class.
 */
using UnityEngine;
using System.Collections.Generic;
 

public class InAppPurchaseManager : MonoBehaviour
{
    /// <summary>
    /// Set in Start to the running instance; stays null until a manager's Start has run.
    /// </summary>
    public static InAppPurchaseManager mee;
    /// <summary>
    /// Null until the first successful inventory query replaces it with the store's SKU list.
    /// </summary>
    public static List<GoogleSkuInfo> storeProducts;
    public static string pricesArrayKey = "pricesArrayKey";
    /// <summary>
    /// Position matters: the purchase and consume handlers look products up by index, so indexes 0
    /// to 3 are coin packs, 4 all bikes, 5 all levels and 6 both; reordering or inserting changes
    /// what each purchase grants.
    /// </summary>
    public static string[] allSkus = new string[]
    {
        "com.timuzgames.wipeoutbikerider.packet",
        "com.timuzgames.wipeoutbikerider.box",
        "com.timuzgames.wipeoutbikerider.plenty",
        "com.timuzgames.wipeoutbikerider.load",
        "com.timuzgames.wipeoutbikerider.unlockallbikes",
        "com.timuzgames.wipeoutbikerider.unlockalllevels",
        "com.timuzgames.wipeoutbikerider.unlockalllevelsandbikes"
    };
    public static List<string> prices = new List<string>();

	void Start()
	{
        mee = this;
        // a list of keys you of all your skus
        string[] a = new string[3];

        a[0] = "1";
        a[1] = "2";
        a[2] = "3";

        // save a list of our skus to our own storage
        PlayerPrefsX.SetStringArray( pricesArrayKey, a );

		// in a real app obfuscate these pieces together in someway rather than having the key hard coded in the bytecode
		string key = "your public key from the Android developer portal here";

		// substitute my key
		key = "YOUR_GOOGLE_PLAY_LICENSE_KEY";

        GoogleIAB.init( key );
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;

        // Invoke calls the method by name, so renaming initQueryInventory breaks this without a
        // compile error; the query runs five seconds after Start.
        Invoke("initQueryInventory", 5);

	}
    public void CheckDatat()
    {
    }
    void initQueryInventory()
    {
        GoogleIAB.queryInventory(allSkus);
    
    }

    // Event fired when the billing system is ready and we are ready to make payments
	void billingSupportedEvent()
	{
        Debug.Log("Storelog billingSupportedEvent");
	}


    // Event fired when the billing system returns an error indicating it cannot be used
	void billingNotSupportedEvent( string error )
	{
		Debug.Log( "Storelog billingNotSupportedEvent: " + error );
	}

	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		Debug.Log( "Storelog purchased Item="+purchase.productId ); 

        // The checks are separate ifs, not else-ifs, so a productId that also equals
        // gameConfigs.mee.DiscountID or unlockAllBikeID gets every matching grant. Indexes 0 to 3
        // grant 5000, 12000, 30000 and 75000 coins, each also setting the no-ads flag.
        if (purchase.productId == allSkus[0])
        {
            StoreManager.AddCoins(5000, true);
            PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");


        }


        if (purchase.productId == allSkus[1])
        {
            StoreManager.AddCoins(12000, true);
            PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");

        }
        if (purchase.productId == allSkus[2])
        {
            StoreManager.AddCoins(30000, true);
            PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");

        }
        if (purchase.productId == allSkus[3])
        {
            StoreManager.AddCoins(75000, true);
            PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");

        }

        if (purchase.productId == allSkus[5])
        {
            // Sets the first five LevelsData entries to 20 each, then records 5 as the unlocked
            // level count.
            for (int i = 0; i < 5; i++)
            {
                PlayerPrefs.SetInt(StoreManager.LevelsData[i], 20);
            }
            PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wa_Unlocked, 5);

            PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");
            gameConfigs.mee.jarToast("All Levels unlocked");

            LevelSelection.obj.refreshButtons();
        }

        if (purchase.productId == allSkus[4])
        {

            // A new int[10] is zero-filled; the same array is saved to prefs and assigned to the
            // live static so the bike screen matches storage without reloading.
            int[] ii = new int[10];
            PlayerPrefManager.setIntArrayVal(PlayerPrefManager.bikesUnlocked, ii);
            UpgradeController_BM.itemsLocksStatus = ii;

            gameConfigs.mee.jarToast("All bikes unlocked");
            PlayerPrefs.SetInt(PlayerPrefManager.bikesAlreadyUnlocked, 1);
            PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");
            UpgradePage_BikeMaster.instance.refreshButtons();
        }

        if (purchase.productId == allSkus[6])
        {
            for (int i = 0; i < 5; i++)
            {
                PlayerPrefs.SetInt(StoreManager.LevelsData[i], 20);
            }
            PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wa_Unlocked, 5);

            int[] ii = new int[10];
            PlayerPrefManager.setIntArrayVal(PlayerPrefManager.bikesUnlocked, ii);
            UpgradeController_BM.itemsLocksStatus = ii;
            gameConfigs.mee.jarToast("All Levels and Bikes unlocked");
            PlayerPrefs.SetInt(PlayerPrefManager.bikesAlreadyUnlocked, 1);
            PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");
            // SendMessage reaches components on this GameObject, not LevelSelection or the upgrade
            // page refreshed in the branches above.
            SendMessage("refreshButtons");

        }

        if(purchase.productId==gameConfigs.mee.DiscountID)
        {
            StoreManager.AddCoins(gameConfigs.mee.DiscountCoins, true);
        }
        Debug.Log(" purchased product is.. " + purchase.productId);
		// Every product except unlockAllBikeID is consumed, including the unlock-all SKUs, so only
		// that id stays owned in the store.
		if( purchase.productId == gameConfigs.mee.unlockAllBikeID  )
        {


            int[] ii = new int[10];
            PlayerPrefManager.setIntArrayVal(PlayerPrefManager.bikesUnlocked, ii);
            UpgradeController_BM.itemsLocksStatus = ii;

            gameConfigs.mee.jarToast("All bikes unlocked");
            PlayerPrefs.SetInt(PlayerPrefManager.bikesAlreadyUnlocked, 1);
            PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");
        }
		else
		GoogleIAB.consumeProduct( purchase.productId );

        // These calls run for every successful purchase, whether or not its id matched a branch
        // above.
        GameConfigs2015.myPurchasesfun();
        GameConfigs2015.myClicksfun("BUYDONE");
        GameConfigs2015.myUserstoreValues("transactions", purchase.orderId, true, false);
        GameConfigs2015.myUserstoreValues("products", purchase.productId, true, true);


	}

	void purchaseFailedEvent( string error, int response)
	{
		Debug.Log( "purchaseFailedEvent: " + error + ", response: " + response );

        // Re-querying lets any purchase still owned after the failure reach
        // queryInventorySucceededEvent, which consumes it.
        GoogleIAB.queryInventory(allSkus);
	}

	void queryInventoryFailedEvent( string error )
	{
	}

	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
        storeProducts = skus;

        // Owned items found here are consumed without granting anything, so a purchase whose
        // success event never arrived gives no reward on this path.
        foreach( var purchase in purchases ) {
            Debug.Log("Storelog found owned Item Warning..###" + purchase.productId);
            GoogleIAB.consumeProduct(purchase.productId);

        }

        // get our prices from the store
        foreach( var sku in skus )
        {
            // save our prices to our own storage
            PlayerPrefs.SetString( sku.productId, sku.price );

            Debug.Log("-- Found items prices " + PlayerPrefs.GetString( sku.productId)+ " " + sku.productId);
        }
	}


	void consumePurchaseSucceededEvent( GooglePurchase purchase )
	{
        // Consume success only sets the no-ads flag, for indexes 0 to 5; allSkus[6] and the
        // gameConfigs ids match no branch here.
        if (purchase.productId == allSkus[0])
        {
            PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");


        }


        else    if (purchase.productId == allSkus[1])
        {
            PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");

        }
        else    if (purchase.productId == allSkus[2])
        {
            PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");

        }
        else   if (purchase.productId == allSkus[3])
        {
            PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");

        }
        else   if (purchase.productId == allSkus[4])
        {
            PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");
        }

        else   if (purchase.productId == allSkus[5])
        {

            PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");
        }
        
        if(Application.loadedLevelName=="InGameNew")
        {
        }
        else if (Application.loadedLevelName == "LevelSelection")
        {
        }
	}

	void consumePurchaseFailedEvent( string error )
	{
		Debug.Log( "consumePurchaseFailedEvent: " + error );
	}
}
