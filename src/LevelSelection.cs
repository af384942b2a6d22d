/*
 * Level-selection page that hides itself at start. When opened, it restores the world's saved
 * level, registers itself for back navigation and may show one rate or share popup.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour
{
	public static int selectedWorld = 2;

	public Menu_BikeMaster menuScriptRef;

	private float val = 1000f;

	public GameObject Back;

	public static LevelSelection obj;

	public RateUs_BM rateScriptRef;

	public Share_BM shareRef;

	public GameObject UnlockAllLevelsObj;

	private void Start()
	{
		// Awake has already set obj, so the static reference works while the page starts hidden.
		gameObject.SetActive(false);
	}

	private void Awake()
	{
		obj = this;
	}

	private void OnEnable()
	{
		Menu_BikeMaster.IsMultiPlayer = false;
		iTween.Stop(Back);
	}

	public void UnlockAllLevels()
	{
		GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[5]);
		GameConfigs2015.myClicksfun("BUYSTORE");
	}

	public void Close()
	{
		gameObject.SetActive(false);
	}

	public void Open()
	{
		gameObject.SetActive(true);
		UpdatePageStatus();
		// Restores the selected level from the progress saved for the world picked in
		// SelectWorld_BM, e.g. world 1 reads StoreManager.LevelsData[0]; this class's own
		// selectedWorld isn't used here.
		LevelSelection_BikeMaster.SelectedLevel = PlayerPrefs.GetInt(StoreManager.LevelsData[SelectWorld_BM.selectedWorld - 1]);
		Debug.Log(LevelSelection_BikeMaster.SelectedLevel + " aa : " + (gameConfigs.mee && gameConfigs.mee.sharePopupInThisLevels.Contains(LevelSelection_BikeMaster.SelectedLevel)));
		Debug.Log(rateScriptRef.gameObject.activeSelf + " -------------- aa : " + PlayerPrefManager.getIntVal(PlayerPrefManager.shared, 0));
		if (gameConfigs.mee && gameConfigs.mee.ratingPopupInThisLevels.Contains(LevelSelection_BikeMaster.SelectedLevel) && PlayerPrefManager.getIntVal(PlayerPrefManager.rated, 0) == 0)
		{
			Debug.Log("now ShowRate..");
			rateScriptRef.Open("Rate to support");
			rateScriptRef.AssignText(gameConfigs.mee.rateText);
		}
		// The share popup is skipped while the rate popup is open, so at most one shows; each
		// appears only for listed levels until rated or shared is stored.
		if (gameConfigs.mee && gameConfigs.mee.sharePopupInThisLevels.Contains(LevelSelection_BikeMaster.SelectedLevel) && PlayerPrefManager.getIntVal(PlayerPrefManager.shared, 0) == 0 && !rateScriptRef.gameObject.activeSelf)
		{
			Debug.Log("now ShowRate..");
			shareRef.Open();
			shareRef.AssignText(gameConfigs.mee.shareText);
		}
		// Hides the unlock-all offer once world 1's saved level reaches 20.
		if (PlayerPrefs.GetInt(StoreManager.LevelsData[0]) >= 20)
		{
			UnlockAllLevelsObj.SetActive(false);
		}
	}

	public void refreshButtons()
	{
		if (PlayerPrefs.GetInt(StoreManager.LevelsData[0]) >= 20)
		{
			UnlockAllLevelsObj.SetActive(false);
		}
	}

	public void OpenLevelSelection(int woldNumber)
	{
		Menu_BikeMaster.IsMultiPlayer = false;
		Close();
		selectedWorld = woldNumber;
	}

	public void OpenMenu()
	{
		Close();
		BS_Menu.Obj.ShowMenu();
		menuScriptRef.Open(0f);
	}

	public void backClose()
	{
		Close();
		BS_Menu.Obj.ShowMenu();
		menuScriptRef.Open(0f);
	}

	public void UpdatePageStatus()
	{
		Debug.Log("-- UpdatePageStatus " + BackNavController.pageNavigationStr);
		// Each call adds checkBack to the event again; the page name is appended to
		// pageNavigationStr with '_' only when not already in it.
		BackNavController.backfunctionEvent += checkBack;
		if (!BackNavController.pageNavigationStr.Contains("" + name))
		{
			BackNavController.pageNavigationStr = BackNavController.pageNavigationStr + "_" + name;
			BackNavController.Instance.Checklist(gameObject);
		}
		BS_Menu.Obj.All_Levels.GetComponent<changeTexture>().changeMyTexture();
	}

	private void checkBack()
	{
	}
}
