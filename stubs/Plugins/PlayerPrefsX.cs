// Stands in for PlayerPrefsX (the community ArrayPrefs script). A small re-implementation written
// from the game's callers: arrays are kept in PlayerPrefs as one string each.
using System;
using UnityEngine;

public class PlayerPrefsX
{
	const char Sep = '\u001f';

	public static bool SetIntArray(string key, int[] intArray)
	{
		PlayerPrefs.SetString(key, string.Join("|", intArray));
		return true;
	}

	public static int[] GetIntArray(string key)
	{
		string s = PlayerPrefs.GetString(key, "");
		return s == "" ? new int[0] : Array.ConvertAll(s.Split('|'), int.Parse);
	}

	public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
	{
		if (PlayerPrefs.HasKey(key))
			return GetIntArray(key);
		int[] a = new int[defaultSize];
		for (int i = 0; i < a.Length; i++)
			a[i] = defaultValue;
		return a;
	}

	public static bool SetStringArray(string key, string[] stringArray)
	{
		PlayerPrefs.SetString(key, string.Join(Sep.ToString(), stringArray));
		return true;
	}
}
