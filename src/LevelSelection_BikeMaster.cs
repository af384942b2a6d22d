/*
 * Level-selection screen that animates its parts in when enabled and, if the focused level is
 * unlocked, sends it on to the upgrade page. SelectedLevel is 1-based and is written by the level
 * buttons as they come into focus.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelection_BikeMaster : MonoBehaviour
{
	public static LevelSelection_BikeMaster Instance = null;

	public Menu_BikeMaster menuScriptRef;

	public UpgradePage_BikeMaster upgradeScriptRef;

	public LevelButtonsCreator_BM levelButtonsCreatorRef;

	public SelectWorld_BM worldSelectionRef;

	public GameObject[] objs;

	public GameObject[] objectsType1;

	public GameObject[] objectsType2;

	public GameObject[] objectsType3;

	public Image title;

	public Sprite[] titleImgs;

	public static int SelectedLevel;

	private int levelsUnlocked = 1;

	private float moveValue = 100f;

	public void Open()
	{
		for (int i = 0; i < objs.Length; i++)
		{
			objs[i].SetActive(true);
		}
	}

	private void Start()
	{
		Instance = this;
	}

	private void OnEnable()
	{
		Debug.Log("uuuuuuuuuuuuuuuuuuuuuuuuuuuuuuuuuuuuuu");
		for (int i = 0; i < objectsType1.Length; i++)
		{
			// Type 1 objects slide in from moveValue (100) above, type 2 from 100 below, and type
			// 3 fade in from transparent over half a second.
			iTween.MoveFrom(objectsType1[i], iTween.Hash("y", objectsType1[i].transform.position.y + moveValue, "time", 1));
		}
		for (int j = 0; j < objectsType2.Length; j++)
		{
			iTween.MoveFrom(objectsType2[j], iTween.Hash("y", objectsType2[j].transform.position.y - moveValue, "time", 1));
		}
		for (int k = 0; k < objectsType3.Length; k++)
		{
			iTween.FadeFrom(objectsType3[k], iTween.Hash("a", 0, "time", 0.5f));
		}
		DailyChallangePage_BM.isDailyChalLevelPlaying = false;
		// World 1 shows titleImgs[0].
		title.overrideSprite = titleImgs[SelectWorld_BM.selectedWorld - 1];
	}

	public void Close()
	{
		for (int i = 0; i < objs.Length; i++)
		{
			objs[i].SetActive(false);
		}
	}

	public void OpenWorldSelection()
	{
		Close();
		worldSelectionRef.Open();
	}

	public void OpenMenu()
	{
		Close();
		menuScriptRef.Open(0f);
	}

	public void OpenUpgrade()
	{
		Debug.Log("SelectedLevel " + SelectedLevel + " stats " + levelButtonsCreatorRef.lvlButtons[SelectedLevel - 1].isLock);
		// Only an unlocked button (isLock 0) proceeds, and the zero-based index goes to
		// LevelsManager, e.g. level 3 checks lvlButtons[2] and sets levelToLoad to 2.
		if (levelButtonsCreatorRef.lvlButtons[SelectedLevel - 1].isLock == 0)
		{
			Close();
			LevelsManager.levelToLoad = SelectedLevel - 1;
			upgradeScriptRef.Open();
		}
	}
}
