/*
 * Runs the multiplayer search screen. On enable it picks random player and opponent profile
 * indices into PlayerPrefs, fills in the player's picture and name, tweens the panels in, and
 * after one second starts a cycling SEARCHING text. Open shows the screen with the world's entry
 * fee. CollectCoins then counts that fee down to zero over three seconds; when the count finishes
 * it shows Connected and loads the level one second later. Instance points at the most recently
 * awakened copy.
 */
using UnityEngine;
using UnityEngine.UI;

public class ConnectingPlayers : MonoBehaviour {

	public SelectMultiPlayerWorld selectMultiplayerWorldRef;
    public GameObject[] objectsType1;
    public GameObject[] objectsType2;
    public GameObject[] objectsType3;
    public static ConnectingPlayers Instance;

    public Text ConnectText;
    public Text[] CoinTexts;
    public Image PlayerImage;
    public Image OpponentImage;
    public Text YourName;
    public Text OpponentName;
    int count = 0;
    float val = 1000;
    void Awake()
    {
        Instance = this;
    }
    void OnEnable()
    {
		// j is redrawn until it differs from i, so the player and opponent indices are never
		// equal.
		int i = Random.Range(0, 30);
		int j = 0;
		do
		{
			j = Random.Range(0, 100);
		}while(i == j);
		PlayerPrefs.SetInt("PlayerIndex", i);
		PlayerPrefs.SetInt("OpponentIndex", j);
    	if(AdsManager.myPicture == null){
    		// Without a loaded picture, the randomly chosen profile sprite is used instead.
    		PlayerImage.sprite = DemoGUI.Instance.Profiles[i];
    	}else{
    		// The sprite covers the whole texture, with its pivot at the bottom-left corner.
    		PlayerImage.sprite = Sprite.Create(AdsManager.myPicture,new Rect(0,0,AdsManager.myPicture.width,AdsManager.myPicture.height),Vector2.zero);
    	}
    	if(!string.IsNullOrEmpty(AdsManager.myName))
    	{
    		YourName.text = AdsManager.myName;
    	}
        OpponentImage.gameObject.SetActive(false);
        foreach(var obj in objectsType1)
        {
            iTween.Stop(obj);
            // Each object starts val (1000) units higher and slides down to its current position.
            iTween.MoveFrom(obj, iTween.Hash("y",obj.transform.position.y + val, "time", 0.5f, "delay", 0.5f));
        }
        // Each scale-in starts 0.1 seconds after the previous one, giving delays of 0.2, 0.3 and
        // 0.4 for three objects.
        float d=0.2f;
        foreach (var obj in objectsType2)
        {
            iTween.Stop(obj);
            iTween.ScaleFrom(obj, iTween.Hash("Scale", Vector3.zero, "time", 0.4f, "delay",d));
            d+=0.1f;
        }
        foreach (var obj in objectsType3)
        {
            iTween.Stop(obj);
            iTween.FadeFrom(obj, iTween.Hash("a", 0, "time", 1f));
        }

        Invoke("ShowConnect", 1f);
    }

    void OnDisable()
    {
        // Cancelling both invokes keeps the search text from updating after the screen is hidden.
        CancelInvoke("ShowConnect");
        CancelInvoke("connectAnim");
    }

    public void Open()
    {
        gameObject.SetActive(true);
		// PayToPlay is indexed from world 3, so selectedWorld 3 reads entry 0.
		CoinTexts[0].text = SelectMultiPlayerWorld.PayToPlay[SelectWorld_BM.selectedWorld-3].ToString();
		CoinTexts[1].text = SelectMultiPlayerWorld.PayToPlay[SelectWorld_BM.selectedWorld-3].ToString();
    }
    public void DisconnectAndClose()
    {
        DemoGUI.Instance.GameInstance.Disconnect();
        gameObject.SetActive(false);
    }
    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void ShowConnect()
    {
        InvokeRepeating("connectAnim", 0, 0.2f);
    }
    void connectAnim()
    {
        switch (count)
        {
            case 0:
                ConnectText.text = "SEARCHING.";
                break;
            case 1:
                ConnectText.text = "SEARCHING..";
                break;
            case 2:
                ConnectText.text = "SEARCHING...";
                break;
        }
        count++;
        // count cycles through 0, 1 and 2, so the dots grow and reset every 0.6 seconds.
        count = count % 3;
    }
    public void CollectCoins()
    {
        CancelInvoke("connectAnim");
        // The text now holds a number instead of the dotted label, so it is centred.
        ConnectText.alignment = TextAnchor.MiddleCenter;
        // iTween calls UpdateText at every step and LoadLevel at the end. Both are looked up by
        // name, so renaming either one breaks the sequence.
        iTween.ValueTo(gameObject, iTween.Hash("from", SelectMultiPlayerWorld.PayToPlay[SelectWorld_BM.selectedWorld-3], "to", 0, "easetype", iTween.EaseType.linear, "time", 3f, "onupdate", "UpdateText", "oncomplete", "LoadLevel"));
    }
    void LoadLevel()
    {
        ConnectText.text = "Connected";
        Invoke("LoadLevelWithDelay", 1f);
    }
    void LoadLevelWithDelay()
    {
        UpgradePage_BikeMaster.instance.GotoLevel(null);
    }
    void UpdateText(float value)
    {
        int val = Mathf.RoundToInt(value);
        CoinTexts[0].text = val.ToString();
        CoinTexts[1].text = val.ToString();
        // The centre text shows twice the amount paid so far; with a fee of 100 and val 40 it
        // reads (100 - 40) * 2 = 120.
        ConnectText.text = ((SelectMultiPlayerWorld.PayToPlay[SelectWorld_BM.selectedWorld-3] - val)*2).ToString();
    }
}
