/*
 * Holds the shared DailyChallangeActive flag that Daily_New sets and DailyChallangePage_BM reads.
 * It also has a PlayerPrefs timer under "DailyChallangeCoins" that saves the current time as a
 * string and measures the time since then.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class DailyChallengeTimer : MonoBehaviour {
    public static bool DailyChallangeActive = true;
	public static DailyChallengeTimer mee;
	private int dailyTime;
	private static string keyy = "DailyChallangeCoins";
	private static DateTime lasttime;
	private TimeSpan currentdiff;


    private int remainingTime=23;
    private int remainingMinutes = 60;
    private int remainingDay = 1;


  
    void Start () {
		// Set in Start, so mee is null before this component's first frame.
		mee = this;
	}


	public void validateDailyChallange()
	{
    }


    public static void StartTimer()
    {
        lasttime = System.DateTime.Now;
        PlayerPrefs.SetString(keyy, lasttime.ToString());
    }

    /// <summary>
    /// Returns a zero span when nothing is saved. DateTime.Parse throws if the saved string does
    /// not parse in the current culture.
    /// </summary>
    public static TimeSpan GetFromLastTimer()
    {
        string lasttime = "n";
        TimeSpan lasttimespan = new TimeSpan();
        if (PlayerPrefs.HasKey(keyy))
        {
            lasttime = PlayerPrefs.GetString(keyy);
            DateTime oldDate = DateTime.Parse(lasttime);
            DateTime newDate = DateTime.Now;
            TimeSpan difference = newDate - oldDate;
            

            lasttimespan = difference;
        }
        else
        {
            print("Not saved time..");
        }

        return lasttimespan;
    }

	public static bool IsDayChanged()
	{
		TimeSpan timeSpan = GetFromLastTimer ();
		return false;
	}



}
