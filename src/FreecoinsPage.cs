/*
 * Runs the free-coins page, where each of four actions (Facebook, YouTube, Instagram, download
 * another game) pays out once. A reward counts as claimed when its PlayerPrefs key exists. Each
 * action method sets that key, opens a page, dims its button through FadeGameObject and schedules
 * addCoins, which grants 500 coins. Start only re-dims buttons that were already claimed, so
 * FreeCoinsCount rises only on new claims.
 */
using UnityEngine;
using UnityEngine.UI;
public class FreecoinsPage : MonoBehaviour {

  public  GameObject Fb_Btn;
    public GameObject Subscribe_Btn;
    public GameObject Follow_Btn;
    public GameObject DownloadBtn;
    Color color;
	// Use this for initialization
	void Start () {
        if (!PlayerPrefs.HasKey(StoreManager.FreeCoinsCount))
        {
            PlayerPrefs.SetInt(StoreManager.FreeCoinsCount, 0);
        }
        // A claimed reward is shown as its button at alpha 0.2. The shared color field is only
        // scratch space for this edit.
        if (PlayerPrefs.HasKey(StoreManager.DownloadGame))
        {
            if (DownloadBtn.GetComponent<Image>())
            {
                color = DownloadBtn.GetComponent<Image>().color;
                color.a = 0.2f;
                DownloadBtn.GetComponent<Image>().color = color;
            }
        }

        if (PlayerPrefs.HasKey(StoreManager.LikeFb))
        {
            if (Fb_Btn.GetComponent<Image>())
            {
                color = Fb_Btn.GetComponent<Image>().color;
                color.a = 0.2f;
                Fb_Btn.GetComponent<Image>().color = color;
            }
        }

        if (PlayerPrefs.HasKey(StoreManager.Subscribe))
        {
            if (Subscribe_Btn.GetComponent<Image>())
            {
                color = Subscribe_Btn.GetComponent<Image>().color;
                color.a = 0.2f;
                Subscribe_Btn.GetComponent<Image>().color = color;
            }
        }

        if (PlayerPrefs.HasKey(StoreManager.Instagram))
        {
            if (Follow_Btn.GetComponent<Image>())
            {
                color = Follow_Btn.GetComponent<Image>().color;
                color.a = 0.2f;
                Follow_Btn.GetComponent<Image>().color = color;
            }
        }
    }
    public void LikeonFaceBook()
    {
        // The key is set before anything else, so a second click, even in the same session, does
        // nothing.
        if (!PlayerPrefs.HasKey(StoreManager.LikeFb))
        {
            PlayerPrefs.SetString(StoreManager.LikeFb, "Done");
            Application.OpenURL("https://www.facebook.com/examplestudio");
            FadeGameObject(Fb_Btn);

            Invoke("addCoins", 1f);
        }
    }

    public void SubscribeYoutube()
    {
        if (!PlayerPrefs.HasKey(StoreManager.Subscribe))
        {

            PlayerPrefs.SetString(StoreManager.Subscribe, "Done");
            Invoke("addCoins", 1f);
            FadeGameObject(Subscribe_Btn);
            Application.OpenURL("https://www.youtube.com/c/ExampleStudio");
        }

    }
    public void FollowInstagram()
    {

        if (!PlayerPrefs.HasKey(StoreManager.Instagram))
        {
            PlayerPrefs.SetString(StoreManager.Instagram, "Done");
            Invoke("addCoins", 1f);
            FadeGameObject(Follow_Btn);

            Application.OpenURL("https://www.instagram.com/examplestudio/");
        }
    }

    public void DownloadFreegame()
    {
        if (!PlayerPrefs.HasKey(StoreManager.DownloadGame))
        {
            PlayerPrefs.SetString(StoreManager.DownloadGame, "Newgame");
            // Even with a zero delay, the grant goes through Invoke rather than calling addCoins
            // directly here.
            Invoke("addCoins", 0f);
            Application.OpenURL(GameConfigs2015.allMoregamesLinkData[1]);
            FadeGameObject(DownloadBtn);
            // The key is overwritten with the opened link. HasKey only checks presence, so either
            // value marks the reward as claimed.
            PlayerPrefs.SetString(StoreManager.DownloadGame, GameConfigs2015.allMoregamesLinkData[1]);
        }
    }

    void addCoins()
    {
        StoreManager.AddCoins(500, true);
    }

    public void HideFreegamePage()
    {
        gameObject.SetActive(false);
    }

    void FadeGameObject(GameObject go)
    {
        if (go.GetComponent<Image>())
        {
            color = go.GetComponent<Image>().color;
            color.a = 0.2f;
            go.GetComponent<Image>().color = color;
        }
            PlayerPrefs.SetInt(StoreManager.FreeCoinsCount, PlayerPrefs.GetInt(StoreManager.FreeCoinsCount) + 1);
        // On the fourth claim, when the count goes from 3 to 4, objectsType1[5] on the main menu
        // is hidden. The count can climb past 4, but nothing further happens.
        if (PlayerPrefs.GetInt(StoreManager.FreeCoinsCount) >= 4)
        {
            Menu_BikeMaster.instance.objectsType1[5].SetActive(false);
        }
            
    }
}
