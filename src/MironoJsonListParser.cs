/*
 * Gets the shared levels list from the level server for the user-level tiles. Start asks
 * baseUrl + "toplevels.php", which answers a JSON array of objects keyed by the LVO field names:
 * [{"uname":"ann","levelname":"AB12CD","stars":4,"played":"17"}, ...]. The answer replaces
 * AllUserLevelsList and topLevelsReadyEvent is raised; on an error the list is left as it was.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text.Json;

public class MironoJsonListParser : MonoBehaviour
{
	public delegate void topLevelsReady();
	public static event topLevelsReady topLevelsReadyEvent;
	public static List<LVO> AllUserLevelsList = new List<LVO>();
	// The level server's address, a setting (the same base as LevelParser's).
	public static string baseUrl = "http://levels.example/levels/";

	void Start()
	{
		StartCoroutine(getTopLevels());
	}

	IEnumerator getTopLevels()
	{
		WWW www = new WWW(baseUrl + "toplevels.php");
		yield return www;
		List<LVO> list = string.IsNullOrEmpty(www.error) ? parseLevels(www.text) : null;
		if (list == null)
		{
			Debug.Log("top levels not loaded: " + www.error);
			yield break;
		}
		AllUserLevelsList = list;
		if (topLevelsReadyEvent != null)
		{
			topLevelsReadyEvent();
		}
	}

	static List<LVO> parseLevels(string json)
	{
		List<LVO> list = new List<LVO>();
		try
		{
			using (JsonDocument doc = JsonDocument.Parse(json))
			{
				foreach (JsonElement e in doc.RootElement.EnumerateArray())
				{
					LVO lvo = new LVO();
					JsonElement v;
					if (e.TryGetProperty("uname", out v)) lvo.uname = v.ToString();
					if (e.TryGetProperty("levelname", out v)) lvo.levelname = v.ToString();
					if (e.TryGetProperty("stars", out v)) int.TryParse(v.ToString(), out lvo.stars);
					if (e.TryGetProperty("played", out v)) lvo.played = v.ToString();
					list.Add(lvo);
				}
			}
		}
		catch (System.Exception ex)
		{
			Debug.Log("top levels json error: " + ex.Message);
			return null;
		}
		return list;
	}
}
