/*
 * Runs the multiplayer world-selection panel: it plays entry animations, checks the entry fee
 * before connecting, and manages a "free cash" offer tied to installing another game. OnEnable
 * subscribes SetFreeCashProperties to GameConfigs2015.DownloadFreeCashGame, refreshes the button
 * and starts the iTween animations; OnDisable removes the subscription. The free-cash state lives
 * in PlayerPrefs. CurrentFreeCashGame counts offers already claimed, IsGameInstalling holds the
 * pending game, and FreeCashAddedTime stamps the last claim for a 24-hour cooldown.
 */
using UnityEngine;
using System;
using System.Globalization;
using UnityEngine.UI;
public class SelectMultiPlayerWorld : MonoBehaviour {
		
	public Menu_BikeMaster menuScriptRef;
    public ConnectingPlayers connectingPlayersRef;
    public SelectWorld_BM selectWorldRef;
	public Profile_BM _profileRef;
	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;
	public StorePage_BM StorePageRef;
    public Text FreeCashText;
 
	/// <summary>
	/// Vertical offset that objectsType1 items drop in from.
	/// </summary>
	private float val = 1000;
	public static SelectMultiPlayerWorld Instance;
	/// <summary>
	/// Indexed by worldNo - 3, so worlds 3, 4 and 5 cost 2000, 5000 and 10000 coins. Any other
	/// world number falls outside the array.
	/// </summary>
	public static int[] PayToPlay = new int[3]{2000,5000,10000};
	void Start () {
        Instance = this;
		SetFreeCashProperties ();

	}
	
    public void SetFreeCashProperties()
    {
        // After every configured offer has been claimed, the button's parent is hidden and nothing
        // else is checked.
        if (PlayerPrefs.GetInt("CurrentFreeCashGame", 0) >= GameConfigs2015.FreeCashGames.Count)
        {
            FreeCashText.transform.parent.gameObject.SetActive(false);
            return;
        }

        // A pending install changes the label to "Claim", so the next press goes through the
        // install check in GetFreeCash.
        if (PlayerPrefs.HasKey("IsGameInstalling"))
        {
            FreeCashText.text = "Claim";
        }
        else
        {
            FreeCashText.text = "Free Cash";
        }
        if (PlayerPrefs.HasKey("FreeCashAddedTime"))
        {
            // The timestamp is parsed with the same invariant culture it was written with in
            // GetFreeCash. For example, a claim 10 hours ago gives 10 < 24, so the button stays
            // hidden until the full day has passed.
            if ((DateTime.Now.Subtract(DateTime.Parse(PlayerPrefs.GetString("FreeCashAddedTime"), CultureInfo.InvariantCulture))).TotalHours < 24)
            {
                FreeCashText.transform.parent.gameObject.SetActive(false);
            }
            else
            {
                FreeCashText.transform.parent.gameObject.SetActive(true);
            }
        }
        else
        {
            FreeCashText.transform.parent.gameObject.SetActive(true);
        }
    }
	void OnEnable()
	{
        GameConfigs2015.DownloadFreeCashGame += SetFreeCashProperties;
        SetFreeCashProperties();
        foreach(GameObject obj in objectsType1)
		{
			
			iTween.Stop(obj);
			// MoveFrom starts each object val units above its current y and moves it back over 0.5
			// s after a 0.5 s delay.
			iTween.MoveFrom(obj,iTween.Hash("y",obj.transform.position.y+val,"time",0.5f,"delay",0.5f));
			
		}
		
		float delayVal =0.2f;
		foreach(GameObject obj in objectsType2)
		{
			
			iTween.Stop(obj);
			// Delays are staggered at 0.2, 0.3, 0.4 s and so on, so the items pop in one after
			// another.
			iTween.ScaleFrom(obj,iTween.Hash("Scale",Vector3.zero,"time",0.4f,"delay",delayVal));
			delayVal += 0.1f;
		}
		foreach(GameObject obj in objectsType3)
		{
			
			iTween.Stop(obj);
			iTween.FadeFrom(obj,iTween.Hash("a",0,"time",1f));
			
		}
	}
    void OnDisable()
    {
        // Unsubscribing here stops the event from updating the panel's text while the panel is
        // inactive.
        GameConfigs2015.DownloadFreeCashGame -= SetFreeCashProperties;
    }
	public void Close()
	{
		this.gameObject.SetActive(false);
	}
	public void Open()
	{
		this.gameObject.SetActive(true);
	}
	public void OpenMenu()
	{
		Close();
		menuScriptRef.Open(0);
	}
	public void OpenWoldSelection()
	{
		Close();
		selectWorldRef.Open();
	}
	public void SelectWorld(int worldNo)
	{
		int Coins = StoreManager.GetCoins();
		// For example, worldNo 4 checks index 1, which is 5000 coins. Coins are only compared here
		// and not deducted.
		if(Coins >= PayToPlay[worldNo-3])
		{
			// The multiplayer flag and the chosen world are set before connecting, so code reached
			// through ConnectToServer sees them.
			Menu_BikeMaster.IsMultiPlayer = true;
            SelectWorld_BM.selectedWorld = worldNo;
            connectingPlayersRef.Open();
            DemoGUI.Instance.ConnectToServer(worldNo);

		}
		else
		{
			StorePageRef.Open();
			Debug.LogError("Not enough coins , Open store" + Coins);
		}
	}
    public void GetFreeCash()
    {
        if (PlayerPrefs.HasKey("IsGameInstalling"))
        {
            if (gameConfigs.isGameInstalled(PlayerPrefs.GetString("IsGameInstalling")))
            {
                // The coin reward is read with the current index before that index is increased.
                // The claim is then cleared and the time is stamped, which starts the cooldown
                // when SetFreeCashProperties runs.
                StoreManager.AddCoins(GameConfigs2015.FreeCashCoins[PlayerPrefs.GetInt("CurrentFreeCashGame", 0)], true);
                int temp = PlayerPrefs.GetInt("CurrentFreeCashGame", 0);
                temp++;
                PlayerPrefs.SetInt("CurrentFreeCashGame", temp);
                PlayerPrefs.DeleteKey("IsGameInstalling");
                PlayerPrefs.SetString("FreeCashAddedTime", DateTime.Now.ToString(CultureInfo.InvariantCulture));
                SetFreeCashProperties();
                GameConfigs2015.myUserIncrement("freecash");
            }
            else
            {
                GameConfigs2015.mee.PopupFor = PopupShownEvent.UrlOpenPopUp;
                Debug.Log("Game not installed,Please try again " + GameConfigs2015.getLinkToUrl(PlayerPrefs.GetString("IsGameInstalling")));
                gameConfigs.mee.showCustomPopup("Game not installed,Please try again ", "Yes", "No", "Claim");
            }
        }
        else
        {
            // With no pending install, the popup offers the download and swaps "***" in the text
            // for this offer's coin amount.
            GameConfigs2015.mee.PopupFor = PopupShownEvent.UrlOpenPopUp;
            string tempCoins = GameConfigs2015.FreeCashCoins[PlayerPrefs.GetInt("CurrentFreeCashGame", 0)].ToString();
            gameConfigs.mee.showCustomPopup(gameConfigs.DownloadGameText.Replace("***", tempCoins), "Yes", "No", "Download Game");
        }
    }
	public void ShowProfile()
	{
		_profileRef.Open();
	}
}
