/*
 * Shows a skip-level panel that animates its widgets in, displays the coin balance, and either
 * spends a fixed coin price to unlock and load the next level or opens the store when the balance
 * is short. Close hides this panel and shows the level-fail panel again.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkipLevel_BM : MonoBehaviour
{
    public GameObject[] objectsType1;
    public GameObject[] objectsType2;

    public LevelComplte_BikeMaster levelCompRef;
    public Levelfail _levelFailRef;
    public LevelFail_BikeMaster levelFail_BMRef;
    public GameController gameControllerRef;
    public StorePage_BM storeRef;
    public Text coinsHave;

    /// <summary>
    /// Price of one skip. SkipLevel uses &gt;=, so a balance of exactly 10000 is enough.
    /// </summary>
    private int coinsToSpend = 10000;
    private float val = 100;
   
    void OnEnable()
    {
        Time.timeScale = 1;
       
        foreach (GameObject obj in objectsType1)
        {
            // Each object starts 100 units left of its placed x and slides back in over half a
            // second.
            iTween.MoveFrom(obj, iTween.Hash("x", obj.transform.position.x - val, "time", 0.5f, "delay", 0f));
        }
        float delayTime = 0.5f;
        foreach (GameObject obj in objectsType2)
        {
            iTween.ScaleFrom(obj, iTween.Hash("Scale", Vector3.zero, "time", 1f, "delay", delayTime));
            // Scale-ins are staggered 0.2 s apart from 0.5 s, so the third object starts at 0.9 s.
            delayTime += 0.2f;
        }
		coinsHave.text = "" + StoreManager.GetCoins();
        Debug.Log("coinsHave" + StoreManager.GetCoins());
	}

	public void Close()
	{
		gameObject.SetActive (false);
        _levelFailRef.gameObject.SetActive(true);
        Time.timeScale = 1;
	}

	public void Open()
	{
		gameObject.SetActive (true);
		Debug.Log ("open the store...");
	}
      
	public void SkipLevel()
	{
        Debug.Log("Befor skip" +StoreManager.GetCoins());
		if (StoreManager.GetCoins () >= coinsToSpend) 
		{
            // Coins are taken before SkipSuccess runs, so the balance it logs is already reduced.
            StoreManager.DeductCoins (coinsToSpend);
            SkipSuccess ();
		} 
		else 
		{
            storeRef.Open ();
		}
        // The click is logged whether the skip succeeded or the store opened.
        GameConfigs2015.myClicksfun("Skip");
	}

    void SkipSuccess()
    {
        Close();
        gameControllerRef.UnlockNextLevel();
        levelCompRef.UnlockInMenu();
        levelCompRef.NextLevel();
        Debug.Log("After skip success " + StoreManager.GetCoins());
    }

    public void GoHome()
    {
        loading.LoadTheLevel("MainMenu");
    }
}
