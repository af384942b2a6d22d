/*
 * Decides whether the daily challenge is open from a deadline stored in PlayerPrefs under
 * dailyCTime, and shows a countdown when it is not. With no deadline saved, the challenge is open.
 * ValidateDailyTime saves a deadline one day ahead whenever it is missing or, when a challenge
 * starts, has passed, so starting a challenge begins a 24-hour wait; viewing the page saves none.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class Daily_New : MonoBehaviour {
	public Text timeTxt;
	TimeSpan remainingTime;
	void OnEnable () {
		CheckAvailability ();
	}

	void CheckAvailability()
	{
    Debug.Log("---  " + PlayerPrefManager.getStrVal(PlayerPrefManager.dailyCTime, "")); 
		if(PlayerPrefManager.getStrVal(PlayerPrefManager.dailyCTime,"")==string.Empty)
		{
			DailyChallengeTimer.DailyChallangeActive=true;
			return;
		}
		else
		{
			DateTime time =DateTime.Parse(PlayerPrefManager.getStrVal(PlayerPrefManager.dailyCTime,""));
			ValidateDailyTime(false);
		}
	}

    public void ValidateDailyTime(bool starting = true){
        string dateStr = "";
        if (!PlayerPrefManager.hasKey(PlayerPrefManager.dailyCTime))
        {
            PlayerPrefManager.setStrVal(PlayerPrefManager.dailyCTime, (System.DateTime.Now.AddDays(1)).ToString());
            dateStr = PlayerPrefManager.getStrVal(PlayerPrefManager.dailyCTime, "");
        }
        else
        {
            dateStr = PlayerPrefManager.getStrVal(PlayerPrefManager.dailyCTime, "");
        }
        DateTime oldDate = DateTime.Parse(dateStr);
        // A deadline of 20:00 at 14:30 shows "5:30:0", since the parts are not zero-padded and
        // whole days are dropped.
        remainingTime = oldDate - System.DateTime.Now;
        Debug.Log(" remainig time span " + remainingTime + " Days" + remainingTime.Days + " hrs " + remainingTime.TotalHours);
        if (remainingTime.TotalHours <= 0)
        {
            DailyChallengeTimer.DailyChallangeActive = true;
            if (starting)
                PlayerPrefManager.setStrVal(PlayerPrefManager.dailyCTime, (System.DateTime.Now.AddDays(1)).ToString());
            
        }
        else
        {
            DailyChallengeTimer.DailyChallangeActive = false;
            timeTxt.text = "" +remainingTime.Hours+":"+remainingTime.Minutes+":"+remainingTime.Seconds;
        }
    }
}
