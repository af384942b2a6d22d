using UnityEngine;

public class PlayerPrefManager : MonoBehaviour
{

    public static string levelsUnlocked = "levelsUnlocked_BM";
    public static string levels_Wa_Unlocked = "levelsUnlocked_WA";
    public static string levels_Wb_Unlocked = "levelsUnlocked_WB";
    public static string bikesUnlocked = "bikesUnlocked_BM";
    public static string shirtsUnlocked = "shirtsUnlocked_BM";
    public static string pantsUnlocked = "pantsUnlocked_BM";
    public static string helmetsUnlocked = "helmetsUnlocked_BM";
    public static string totalPacksUnlocked = "totalPacksUnlocked_BM";
    public static string totalCoinsHave = "totalCoins_BM";
    public static string musicKEY = "musicKey_BM";
    public static string soundsKey = "soundsKey_BM";
    public static string authenticationAsked = "authenticationAsked";
    public static string rated = "rated_BM";
    public static string liked = "liked_BM";
    public static string shared = "shared_BM";
    public static string levelCash = "levelCashWin_BM";
    public static string bikesAlreadyUnlocked = "bikesAlreadyUnlocked_BM";
    public static string dailyCTime = "dailyCTime_BM";
    public static string dailyCoins = "RDailyCoins";
    public static string totalScore = "totalScore_BM";
    public static string Last_UserName = "lastusername";
    /// <summary>
    /// Sets the int value in PlayerPrefs.
    /// </summary>
    /// <param name="key">Key of the PlayerPref Int.</param>
    /// <param name="val">Value of the PlayerPref Int.</param>
    public static void setIntVal(string key, int val)
    {
        PlayerPrefs.SetInt(key, val);
    }

    /// <summary>
    /// Gets the int value in PlayerPrefs.
    /// </summary>
    /// <returns>The int value.</returns>
    /// <param name="key">Key of the Pref.</param>
    public static int getIntVal(string key , int defaultVal = 1)
    {
        return PlayerPrefs.GetInt(key, defaultVal);
    }

    /// <summary>
    /// Check has key.
    /// </summary>
    /// <param name="key">Key.</param>
    public static bool hasKey(string key)
    {
        return PlayerPrefs.HasKey(key);
    }

    /// <summary>
    /// Sets the int array value.
    /// </summary>
    /// <param name="key">Key for the array.</param>
    /// <param name="values">int[] array.</param>
    public static void setIntArrayVal(string key, int[] values)
    {
        PlayerPrefsX.SetIntArray(key, values);
    }

    /// <summary>
    /// Gets the int array value.
    /// </summary>
    /// <returns>The int array value.</returns>
    /// <param name="key">Key of the array.</param>
    /// <param name="defVal"> default val.</param>
    /// <param name="defSize"> default size.</param>
    public static int[] getIntArrayVal(string key, int defVal = 0 , int defSize = 0)
    {
        return PlayerPrefsX.GetIntArray(key, defVal, defSize);
    }

    /// <summary>
    /// Sets the Str value in PlayerPrefs.
    /// </summary>
    /// <param name="key">Key of the PlayerPref string.</param>
    /// <param name="val">Value of the PlayerPref string.</param>
    public static void setStrVal(string key, string val)
    {
        PlayerPrefs.SetString(key, val);
    }

    /// <summary>
    /// Gets the string value in PlayerPrefs.
    /// </summary>
    /// <returns>The string value.</returns>
    /// <param name="key">Key of the Pref.</param>
    public static string getStrVal(string key, string defaultVal = "")
    {
        return PlayerPrefs.GetString(key, defaultVal);
    }
}
