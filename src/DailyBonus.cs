/*
 * Shows the daily login reward panel: gift boxes marked locked or unlocked by the saved day count,
 * and a claim button. Claiming pays the coins worked out by DailyBonusTimer, which also advances
 * the day count and restarts its timer. It then plays a shrink sequence that ends by deactivating
 * the panel through iTween's onComplete.
 */
using UnityEngine;
using UnityEngine.UI;

public class DailyBonus : MonoBehaviour
{

    public static DailyBonus Instance = null;
    public static int BonusIndex;
    public static int CurrentDay;
    private int[] days;
    public Sprite Lock;
    public Sprite Unlcok;
    public GameObject[] GiftBox;
    public Text RewardMoneyText;
    public GameObject BonusDiplayAmount;
    public GameObject ClaimButton;
    private GameObject GameObj;
    private Vector3 TextScaleVal = new Vector3(1f, 1f, 1f);

    void Awake()
    {
        Instance = this;
    }

    // Use this for initialization
    void Start()
    {
        days = PlayerPrefsX.GetIntArray(StoreManager.DailyBonusData);
        Debug.Log("DayLength:=" + days.Length);
        // A box is unlocked when its stored value is 0 or its index is at most the DayKey count;
        // with DayKey 2, boxes 0 to 2 are unlocked. The loop runs over days.Length, so GiftBox
        // needs at least that many entries.
        for (int i = 0; i < days.Length; i++)
        {
            if (days[i] == 0 || i <= DailyBonusTimer.GetCurrentDay())
            {
                GiftBox[i].GetComponent<Image>().sprite = Unlcok;

            }
            else
            {
                GiftBox[i].GetComponent<Image>().sprite = Lock;
            }

        }

        for (int i = 0; i < GiftBox.Length; i++)
        {
            if (GiftBox[i].GetComponentInChildren<Text>())
            {
                GiftBox[i].GetComponentInChildren<Text>().text = "Day" + (i + 1);
            }
        }

        CurrentDay = DailyBonusTimer.GetCurrentDay();


    }


    public void ClaimTheBonus()
    {
        // AddDailyCoins returns 0 when less than a day has passed or the count is past 7, so a
        // repeated claim adds nothing.
        StoreManager.AddCoins(DailyBonusTimer.AddDailyCoins(), true);
        ShowClaimed();
        if (PushNotificator.mee)
        {
            PushNotificator.ShowwklylNotification(90000);
        }

    }

    void ShowClaimed()
    {

        for (int i = 0; i < GiftBox.Length; i++)
        {
            iTween.ScaleTo(GiftBox[i], iTween.Hash("x", 0, "y", 0, "time", .3));
        }

        iTween.ScaleTo(BonusDiplayAmount, iTween.Hash("x", 0, "y", 0, "time", .3, "delay", .2));
        iTween.ScaleTo(ClaimButton, iTween.Hash("x", 0, "y", 0, "time", .3, "delay", .2));
        iTween.ScaleTo(RewardMoneyText.gameObject, iTween.Hash("x", 1, "y", 1, "time", .5, "delay", .5));
        RewardMoneyText.text = "You won $500";



        // The panel shrinks 2 s after the other tweens start, and CloseDailyBonus then runs as its
        // onComplete callback.
        iTween.ScaleTo(gameObject, iTween.Hash("x", 0, "y", 0, "time", .5, "delay", 2, "onComplete", "CloseDailyBonus", "onCompleteTarget", gameObject));
    }

    public void CloseDailyBonus()
    {
        CancelInvoke("CloseDailyBonus");
        if (GameObj != null)
        {
            iTween.Stop(GameObj);
        }

        gameObject.SetActive(false);

    }

}
