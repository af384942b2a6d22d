/*
 * Displays the day-by-day login reward strip and pays the day's coins through RCCoins. Start greys
 * every day, ticks those before RCCoins.GetCurrentDay() and whitens that day's entry. Enabling the
 * panel animates it and sets dailyBonusOpened, and claiming ticks the entry and closes the panel
 * half a second later.
 */
using UnityEngine;
using UnityEngine.UI;

public class DailyBonus_BM : MonoBehaviour {
    float val = 1000f;
    public GameObject[] objectsType1;
    public GameObject[] objectsType2;
    public GameObject[] objectsType3;
	public static bool dailyBonusOpened=false;
    public Menu_BikeMaster menuScriptRef;
	public Scrollbar _scrollBar;
	public dailyBonusObj_BM[] objects;
	public Text rewardTxt;
	public int TodayReward;
	void Start () {
		_scrollBar.value = 0;
		for (int i=0;i<objects.Length;i++)
		{
			objects[i].thisImg.color=Color.grey;
		}
		for (int i=0;i<RCCoins.GetCurrentDay();i++)
		{
			objects[i].tick.gameObject.SetActive(true);
		}
		// objects needs more entries than the value GetCurrentDay returns, or this index is out of
		// range.
		objects[RCCoins.GetCurrentDay()].thisImg.color=Color.white;
	}

    void OnEnable()
    {
        foreach (GameObject clone in objectsType1)
        {
            iTween.Stop(clone);
            iTween.MoveFrom(clone, iTween.Hash("y", clone.transform.position.y + val, "time", 1.5f, "delay", 0f));
        }

        float tempTime = .5f;
        foreach (GameObject clone in objectsType2)
        {
            iTween.Stop(clone);
            iTween.ScaleFrom(clone, iTween.Hash("Scale", Vector3.zero, "time", 1f, "delay", tempTime));
          	tempTime += 0.2f;
        }

        foreach (GameObject clone in objectsType3)
        {
            iTween.Stop(clone);
            iTween.FadeFrom(clone, iTween.Hash("a", 0, "time", 1f));
        }
		dailyBonusOpened=true;
    }
    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void Open()
    {
        gameObject.SetActive(true);
    }

    public void OpenMenu()
    {
        Close();
        menuScriptRef.Open(0f);
    }
	public void ClaimBonus ()
	{
		StoreManager.AddCoins (RCCoins.AddDailyCoins (), true);
		// The day is read after AddDailyCoins, so the tick goes to the entry one below the value
		// returned at that point.
		objects[RCCoins.GetCurrentDay()-1].tick.gameObject.SetActive(true);
		Invoke("Close",.5f);
	}
}
