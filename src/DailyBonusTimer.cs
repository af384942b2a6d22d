/*
 * Keeps the daily login reward state in PlayerPrefs: the time of the last claim under "DailyCoins"
 * and a claim counter under "DayKey" that indexes the coin table. CheckDailyCoins previews the
 * next payout without writing anything. AddDailyCoins works out the same amount and, when it pays,
 * advances the counter and restarts the timer.
 */
using UnityEngine;
using System;

public class DailyBonusTimer : MonoBehaviour
{

    private static string keyy = "DailyCoins";
    private static DateTime lasttime;
    private TimeSpan currentdiff;
    private static int[] daycoins = new int[]{ 500, 500, 500, 500, 500, 500, 500, 500, 500, 500, 500, 500, 500, 500, 500 };
    private static string levelkey = "RLevelCoin";

    void Start()
    {

    }


    void Testprint()
    {
        print("Check:" + CheckDailyCoins());
    }

    /// <summary>
    /// Saved with DateTime's current-culture ToString, which DateTime.Parse in GetFromLastTimer
    /// reads back.
    /// </summary>
    public static void StartTimer()
    {
        lasttime = System.DateTime.Now;
        PlayerPrefs.SetString(keyy, lasttime.ToString());
    }

    /// <summary>
    /// Returns a zero span when no claim time is saved.
    /// </summary>
    public static TimeSpan GetFromLastTimer()
    {
        string lasttime = "n";
        TimeSpan lasttimespan = new TimeSpan();
        Debug.Log("--Has keyy " + PlayerPrefs.HasKey(keyy));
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

    public static int CheckDailyCoins()
    {
        int coin = 0;
        TimeSpan remtime = GetFromLastTimer();
        if (PlayerPrefs.GetInt("DayKey", 0) > 7)
        {
            return coin;
        }
        if (!PlayerPrefs.HasKey(keyy))
        {
            coin = daycoins[0];
        }
        if (remtime.Days >= 1)
        {
            int countday = PlayerPrefs.GetInt("DayKey", 0);
            coin = daycoins[countday];
        }
        return coin;
    }

    public static int AddDailyCoins()
    {
        int coin = 0;
        TimeSpan remtime = GetFromLastTimer();

        // Allows at most eight payouts. The first sets DayKey to 1, later ones pay at DayKey 1 to
        // 7 and leave it at 8, and after that this returns 0.
        if (PlayerPrefs.GetInt("DayKey", 0) > 7)
        {
            return coin;
        }
        if (!PlayerPrefs.HasKey(keyy))
        {
            PlayerPrefs.SetInt("DayKey", 0);
            coin = daycoins[0];
            PlayerPrefs.SetInt("DayKey", 1);
            StartTimer();


        }
        // Last claim 26 h ago with DayKey 3 gives Days = 1, pays daycoins[3] = 500 and stores
        // DayKey 4. Under 24 h neither branch runs and the result is 0.
        if (remtime.Days >= 1)
        {
            int countday = PlayerPrefs.GetInt("DayKey", 0);
            coin = daycoins[countday];
            PlayerPrefs.SetInt("DayKey", countday + 1);
            StartTimer();

        }

        return coin;
    }

    public static int GetCurrentDay()
    {
        return PlayerPrefs.GetInt("DayKey");
    }


}
