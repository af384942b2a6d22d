/*
 * Tracks a daily reward and one-time level rewards in PlayerPrefs. StartTimer stores the current
 * time as a string, and GetFromLastTimer parses it to get the elapsed span. CheckDailyCoins
 * previews the day's amount without saving, while AddDailyCoins grants it, advances "BikeDay" and
 * restarts the timer. AddLevelCoins pays only for a level number above the highest one stored.
 */
using UnityEngine;
using System;

public class RCCoins : MonoBehaviour
{
	static DateTime lasttime;
	TimeSpan currentdiff;

	void Start ()
	{
	}

	void Testprint ()
	{
		print ("Check:" + CheckDailyCoins ());
	}
	static string keyy="RCcoins";
	public static void StartTimer ()
	{
		lasttime = DateTime.Now;
		PlayerPrefs.SetString (keyy, lasttime.ToString ());

	}

	/// <summary>
	/// With nothing saved it returns a zero span, so the day checks don't pass; the string is
	/// written and read in the current culture's format.
	/// </summary>
	public static TimeSpan GetFromLastTimer ()//saved as string
	{
		string tempstring = "n";
		TimeSpan diff = new TimeSpan ();
		if (PlayerPrefs.HasKey (keyy)) {
			tempstring = PlayerPrefs.GetString (keyy);
			DateTime temptime=DateTime.Parse(tempstring);
			diff = DateTime.Now - temptime;
		}

		else
			print ("Not saved time..");
		return diff;
	}

	/// <summary>
	/// Indexed by BikeDay: day 0 pays 1000 and day 1 pays 2000.
	/// </summary>
	static int[] daycoins=new int[]{1000,2000,2500,3000,3500,4000,4500,5000};
	static string levelkey="RLevelCoin";
	public static  int CheckDailyCoins ()
	{
		int coiners=0;
		TimeSpan diff = GetFromLastTimer ();
		
		// return 0 if already collected 7days
		
		if (PlayerPrefs.GetInt ("BikeDay", 0)>7)
				return coiners;
		
		// On First day
		if (!PlayerPrefs.HasKey (keyy)) {
			coiners = daycoins [0]; 
		
		}
		
		// check for rest
		
		
		
		if (diff.Days >= 1) {
		int temp=	PlayerPrefs.GetInt ("BikeDay", 0);
			
			coiners = daycoins [temp];  
		}
		
		return coiners;
	}

	/// <summary>
	/// The first call pays 1000 and sets BikeDay to 1; its diff was read before any time was saved,
	/// so only that branch pays. Later, after a full day, it pays daycoins[BikeDay] and increments
	/// it, e.g. 1 pays 2000 and becomes 2.
	/// </summary>
	public static int AddDailyCoins ()
	{
		int coiners=0;
		TimeSpan diff = GetFromLastTimer ();


		// return 0 if already collected 7days

		if (PlayerPrefs.GetInt ("BikeDay", 0)>7)
						return coiners;

				// On First day
				if (!PlayerPrefs.HasKey (keyy)) {
						
						PlayerPrefs.SetInt ("BikeDay", 0);

						coiners = daycoins [0];	//1000
						PlayerPrefs.SetInt ("BikeDay", 1);
						StartTimer ();

				}
						

				// check for rest



				if (diff.Days >= 1) {
			int temp=	PlayerPrefs.GetInt ("BikeDay", 0);
					
					coiners = daycoins [temp];  //0=1000 //1=2000
					PlayerPrefs.SetInt ("BikeDay", temp + 1);

					StartTimer ();

				}

		return coiners;
	}

	public static int GetCurrentDay ()//day starts as 0
	{

		return PlayerPrefs.GetInt ("BikeDay");
	}

	/// <summary>
	/// Level 1 pays 1000, level 2 pays 1500, levels 3–10 pay 2000 and higher levels 2500; a level
	/// at or below the stored maximum pays 0.
	/// </summary>
	public static int AddLevelCoins (int levelno)
	{
		int tempoldvalue = -1;

		int coin = 0;
	
		if (!PlayerPrefs.HasKey (levelkey)) {
						PlayerPrefs.SetInt (levelkey, 0);
				}
		tempoldvalue = PlayerPrefs.GetInt (levelkey);
		if (levelno == 1 && tempoldvalue < levelno) {
				coin = 1000;
						PlayerPrefs.SetInt (levelkey, levelno);
				}
		if (levelno == 2 && tempoldvalue < levelno) {
						coin = 1500;
						PlayerPrefs.SetInt (levelkey, levelno);
				}
                if (levelno >= 3 && levelno <= 10 && tempoldvalue < levelno) {
						coin = 2000;
						PlayerPrefs.SetInt (levelkey, levelno);
				}

				if (levelno > 10 && tempoldvalue < levelno) {
						coin = 2500;
						PlayerPrefs.SetInt (levelkey, levelno);
				}
		return coin;

	}



}
