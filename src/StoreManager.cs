/*
 * Keeps the coin balance in static totalCoins, mirrored to PlayerPrefManager under totalCoinsHave.
 * GetCoins, AddCoins and DeductCoins reread the stored value first. Both change methods save,
 * raise coinsUpdatedEvent and pass the new balance to GameConfigs2015.myUserstoreValues.
 */
using UnityEngine;

public class StoreManager : MonoBehaviour
{


	public delegate void CoinsUpdateStatus();

	public static event CoinsUpdateStatus coinsUpdatedEvent;

	/// <summary>
	/// Passed to getIntVal as the default value on the first read.
	/// </summary>
	public static int totalCoins = 5000;

	//Save DataString
	public static string[] LevelsData = new string[]{"BsLevelData1","BsLevelData2","BsLevelData3","BsLevelData4","BsLevelData5"}; 
	public static string[] LevelStarsData = new string[]{"LevelStarsData1","LevelStarsData2","LevelStarsData3","LevelStarsData4","LevelStarsData5"}; 
	public static string AllStarCount = "AllStarCount";
	public static string InAppStarCount = "InAppStarCount";
	public static string IsSavedPress = "IsSavedPress";
	public static string SavedGameCoins = "SavedGameCoins";
	public static string LikeFb = "LikeFB";
	public static string Subscribe = "Subscribe";
	public static string Instagram = "Instagram";
	public static string DailyBonusData = "DailyBonusData";
	public static string DailyBonusIndex = "DailyBonusIndex";
	public static string DownloadGame = "DownloadGame";
	public static string FreeCoinsCount= "FreeCoinsCount";

	public static int GetCoins()
	{
		
		// Refreshes the cache, so any later DeductCoins subtracts from the stored balance.
		totalCoins = PlayerPrefManager.getIntVal (PlayerPrefManager.totalCoinsHave,totalCoins);
		
		return totalCoins;
	}

	/// <summary>
	/// For example, with 1200 stored, AddCoins(300) saves 1500, raises the event and shows "300
	/// Coins Added..!". A negative _coins subtracts.
	/// </summary>
	public static void AddCoins(int _coins,bool toastEnable = true)
	{
		totalCoins = PlayerPrefManager.getIntVal (PlayerPrefManager.totalCoinsHave,totalCoins);

		totalCoins += _coins;
		PlayerPrefManager.setIntVal (PlayerPrefManager.totalCoinsHave, totalCoins);
		// The event is raised after saving, so listeners that call GetCoins see the new balance.
		// The null check skips the call when there are no subscribers.
		if (coinsUpdatedEvent != null)
        {
            coinsUpdatedEvent();
        }

		if (toastEnable==true)
						gameConfigs.mee.jarToast (_coins + " Coins Added..!");

        GameConfigs2015.myUserstoreValues("coins", StoreManager.GetCoins());
    }

	public static void DeductCoins(int coins)
	{

		// For example, a stored 1500 and DeductCoins(200) give 1300, which is then saved.
		totalCoins = PlayerPrefManager.getIntVal (PlayerPrefManager.totalCoinsHave,totalCoins);
		totalCoins -= coins;
		PlayerPrefManager.setIntVal (PlayerPrefManager.totalCoinsHave, totalCoins);
		if (coinsUpdatedEvent != null)
		{
			coinsUpdatedEvent();

		}

        GameConfigs2015.myUserstoreValues("coins", StoreManager.GetCoins());
    }
}
