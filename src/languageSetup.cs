/*
 * Holds the game's languages and their texts. Awake reads the one text table, Resources/languages
 * (tab-separated: a header row "key" + one column per language name, then one row per text key),
 * takes the language saved in PlayerPrefs "selectedLanguage" (the first column, english, when none)
 * and its 1-based column as index. getTxtFromXml gives a key's text in that language (the english
 * text when its cell is empty, "" for an unknown key); getNsetText gives the same for labels set
 * from code, with Arabic reshaped through ArabicFixer. setLanguage switches, saves the choice and
 * raises languageSetupEvent.
 */
using UnityEngine;
using System.Collections.Generic;
using ArabicSupport;

public class languageSetup : MonoBehaviour
{
	public delegate void languageSetupHandler();
	public static event languageSetupHandler languageSetupEvent;
	public static languageSetup langObj;

	public int index = 1;
	public Font[] LanguageFonts;
	public Font buttonsFont;
	public string localLanguage = "english";
	public List<string> languagesList = new List<string>();

	private Dictionary<string, string[]> texts = new Dictionary<string, string[]>();

	void Awake()
	{
		langObj = this;
		TextAsset table = Resources.Load("languages") as TextAsset;
		string[] lines = table.text.Split('\n');
		string[] head = lines[0].TrimEnd('\r').Split('\t');
		languagesList.Clear();
		for (int i = 1; i < head.Length; i++)
		{
			languagesList.Add(head[i]);
		}
		for (int i = 1; i < lines.Length; i++)
		{
			string[] cells = lines[i].TrimEnd('\r').Split('\t');
			if (cells.Length > 1)
			{
				texts[cells[0].ToLower()] = cells;
			}
		}
		localLanguage = PlayerPrefs.GetString("selectedLanguage", languagesList[0]);
		if (!languagesList.Contains(localLanguage))
		{
			localLanguage = languagesList[0];
		}
		index = languagesList.IndexOf(localLanguage) + 1;
	}

	public string getTxtFromXml(string key)
	{
		string[] cells;
		if (!texts.TryGetValue(key.ToLower(), out cells))
		{
			return string.Empty;
		}
		string txt = index < cells.Length ? cells[index] : string.Empty;
		return txt.Length > 0 ? txt : cells[1];
	}

	public string getNsetText(string key)
	{
		string txt = getTxtFromXml(key);
		if (localLanguage == "arabic")
		{
			txt = ArabicFixer.Fix(txt, false, false);
		}
		return txt;
	}

	public void setLanguage(string language)
	{
		localLanguage = language;
		index = Mathf.Max(1, languagesList.IndexOf(language) + 1);
		PlayerPrefs.SetString("selectedLanguage", language);
		if (languageSetupEvent != null)
		{
			languageSetupEvent();
		}
	}
}
