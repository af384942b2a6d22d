/*
 * Shows the end screen of a multiplayer match. Open stores the result and activates the object,
 * and OnEnable then uses that result to enlarge the winner's avatar, play intro tweens and
 * subscribe to go-home, back and rematch events. A win pays twice the world's entry fee with a
 * counting animation, and one second later the level-complete or level-fail page actions run. Home
 * leaves the room for the main menu, and rematches are allowed only when the coins cover the entry
 * fee.
 */
using UnityEngine;
using UnityEngine.UI;

public class MultiPlayerFinish : MonoBehaviour
{

    public StorePage_BM storePageRef;
    public GameObject[] objectsType1, objectsType2, objectsType3;
    public Text PlayerText, OpponentText, CoinsText;
    public GameObject Prize;
    public GameObject[] CoinRef;
    public Transform coinFin;
    public Image Player, Opponent;
    public Text YourName, OpponentName;
    public static MultiPlayerFinish Instance;
    public bool IsWinner;
    public Button RematchButton;

    void Awake()
    {
        Instance = this;
    }
    // Use this for initialization
    void Start()
    {

    }

    float val = 1000.0f;

    Text prizeText;
    void OnEnable()
    {
        GameConfigs2015.GoHomeEvent += new GameConfigs2015.GoHome(Home);
        GameConfigs2015.GotRematchEvent += new GameConfigs2015.GoHome(GotRematchRequest);
        ExitPageImage.BackPressedEvent += new ExitPageImage.BackPressed(Home);
        Player.sprite = DemoGUI.Instance.Profiles[PlayerPrefs.GetInt("PlayerIndex")];
        // The opponent index wraps with % 30, so a stored 31 picks profile 1, while the player's
        // index is used as stored. A downloaded picture or name replaces these defaults when
        // present.
        Opponent.sprite = DemoGUI.Instance.Profiles[PlayerPrefs.GetInt("OpponentIndex") % 30];
        if (DemoGUI.Instance.OpponentProfileImg != null)
        {
            Opponent.sprite = DemoGUI.Instance.OpponentProfileImg;
        }
        if (!string.IsNullOrEmpty(DemoGUI.Instance.OpponentName))
        {
            OpponentName.text = DemoGUI.Instance.OpponentName;
        }
        if (AdsManager.myPicture != null)
        {
            Player.sprite = Sprite.Create(AdsManager.myPicture, new Rect(0, 0, AdsManager.myPicture.width, AdsManager.myPicture.height), Vector2.zero);
        }
        if (!string.IsNullOrEmpty(AdsManager.myName))
        {
            YourName.text = AdsManager.myName;
        }
        if (IsWinner)
            Player.transform.parent.localScale = Vector3.one * 1.2f;
        else
            Opponent.transform.parent.localScale = Vector3.one * 1.2f;
        // Type1 objects slide in from val units above, type2 objects grow from zero with delays of
        // 0.2, 0.3, 0.4 and so on, and type3 objects fade in.
        foreach (var item in objectsType1)
        {
            iTween.Stop(item);
            iTween.MoveFrom(item, iTween.Hash("y", item.transform.position.y + val, "time", 0.5f, "delay", 0.5f));
        }

        float counter = 0.2f;
        foreach (var item in objectsType2)
        {
            iTween.Stop(item);
            iTween.ScaleFrom(item, iTween.Hash("Scale", Vector3.zero, "time", 0.4f, "delay", counter));
            counter += 0.1f;
        }
        foreach (var item in objectsType3)
        {
            iTween.Stop(item);
            iTween.FadeFrom(item, iTween.Hash("a", 0, "time", 1.0f));
        }
        CoinsText.text = StoreManager.GetCoins() + string.Empty;
    }

    void OnDisable()
    {
        GameConfigs2015.GoHomeEvent -= new GameConfigs2015.GoHome(Home);
        GameConfigs2015.GotRematchEvent -= new GameConfigs2015.GoHome(GotRematchRequest);
        ExitPageImage.BackPressedEvent -= new ExitPageImage.BackPressed(Home);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void Open(bool isWin)
    {
        // IsWinner must be set before SetActive, because activation runs OnEnable, which reads it
        // to choose the avatar to enlarge.
        IsWinner = isWin;
        gameObject.SetActive(true);
        DemoGUI.Instance.IsDisconnectShown = true;
        if (isWin)
        {
            AddPrize();
            PlayerText.text = "Winner";
            OpponentText.text = "Lost";

            GameConfigs2015.myMultifun("MultiWin");
            GameConfigs2015.myUserIncrement("M_Won");
        }
        else
        {
            PlayerText.text = "Lost";
            OpponentText.text = "Winner";
            GameConfigs2015.myMultifun("MultiLost");
            GameConfigs2015.myUserIncrement("M_Lost");
        }
        Invoke("CallRunActions", 1);
    }

    void CallRunActions()
    {
        if (IsWinner)
        {
            gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page, 0, 0);
        }
        else
        {
            gameConfigs.mee.runActions(gameConfigs.LEVELFAIL_page, 0, 0);
        }
    }

    void AddPrize()
    {
        // The prize is twice the selected world's entry fee, indexed from world 3. World 3 reads
        // PayToPlay[0], so a fee of 100 pays 200. Coins are credited at once, and the tween only
        // animates the labels.
        StoreManager.AddCoins(SelectMultiPlayerWorld.PayToPlay[SelectWorld_BM.selectedWorld - 3] * 2, true);
        CoinsText.text = StoreManager.GetCoins() + string.Empty;
        Prize.SetActive(true);
        prizeText = Prize.GetComponentInChildren<Text>();
        prizeText.text = (SelectMultiPlayerWorld.PayToPlay[SelectWorld_BM.selectedWorld - 3] * 2) + string.Empty;
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", SelectMultiPlayerWorld.PayToPlay[SelectWorld_BM.selectedWorld - 3] * 2, "onupdate", "UpdateCoinsText", "time", 2.0f, "easetype", iTween.EaseType.linear, "oncomplete", "CoinsAnimFinish"));
    }

    void UpdateCoinsText(float value)
    {
        int val = Mathf.RoundToInt(value);
        prizeText.text = (val) + string.Empty;
        // The balance already includes the prize, so subtracting it and adding the tweened value
        // counts up from the old total. For example, 1200 - 200 + 50 shows 1050 partway through.
        CoinsText.text = (StoreManager.GetCoins() - SelectMultiPlayerWorld.PayToPlay[SelectWorld_BM.selectedWorld - 3] * 2 + val) + string.Empty;
    }
    void CoinsAnimFinish()
    {
        // Sets both labels to their final values when the tween ends.
        prizeText.text = (SelectMultiPlayerWorld.PayToPlay[SelectWorld_BM.selectedWorld - 3] * 2) + string.Empty;
        CoinsText.text = StoreManager.GetCoins() + string.Empty;
    }

    public void Home()
    {
        DemoGUI.Instance.ResetValues();
        // Leaves the room and disconnects before setting the menu start page to 3 and loading
        // MainMenu.
        DemoGUI.Instance.GameInstance.OpLeaveRoom(true);
        DemoGUI.Instance.GameInstance.Disconnect();
        AllMenuController_BikeMaster.startwithPage = 3;
        loading.LoadTheLevel("MainMenu");
    }

    public void Rematch()
    {
        int curCoins = StoreManager.GetCoins();
        // A player short of one entry fee is sent to the store. Otherwise the request is sent and
        // the button is disabled so it goes out once.
        if (curCoins < SelectMultiPlayerWorld.PayToPlay[SelectWorld_BM.selectedWorld - 3])
        {
            storePageRef.Open();
        }
        else
        {

            DemoGUI.Instance.GameInstance.SendRematchRequest();
            RematchButton.interactable = false;
        }
    }

    public void GotRematchRequest()
    {
        int curCoins = StoreManager.GetCoins();
        // An incoming request is declined and the store is opened when the coins cannot cover the
        // entry fee. Otherwise the request is accepted.
        if (curCoins < SelectMultiPlayerWorld.PayToPlay[SelectWorld_BM.selectedWorld - 3])
        {
            DemoGUI.Instance.GameInstance.DeclinedRematchRequest();
            storePageRef.Open();
        }
        else
        {
            DemoGUI.Instance.GameInstance.AcceptedRematchRequest();
        }
    }

    public void OpenStore()
    {
        storePageRef.Open();
    }
}
