/*
 * The exit and more-games overlay, and the back key outside BackNavController's page stack. Its
 * popups (exitPop, moregamesPop, editorExitPop) are children shown over the current screen. One
 * Escape is handled once: while the page stack holds a page BackNavController closes it; else a
 * shown popup here is closed, the main menu steps back (on the bare menu, with no user-levels page
 * over it, the exit popup opens with the more-games popup), the level editor scenes ask
 * LevelEditorController.CheckBack, and anywhere else BackPressedEvent is raised. In a single-player
 * race the overlay hides itself after Start, so BackNavController shows the in-game exit popup
 * (Ingameexit), which it does only while this object is inactive.
 */
using UnityEngine;

public class ExitPageImage : MonoBehaviour
{
	public delegate void BackPressed();
	public static event BackPressed BackPressedEvent;
	public static ExitPageImage obj;
	public static bool isLevelFailed;
	public static bool isLevelCompleted;
	public static GameObject MoreBtn;

	public GameObject moregamesPop;
	public GameObject editorExitPop;
	public GameObject exitPop;

	private string lastPages = string.Empty;

	void Awake()
	{
		obj = this;
	}

	void Start()
	{
		if (Application.loadedLevelName == "InGameNew" && !Menu_BikeMaster.IsMultiPlayer)
		{
			Hide();
			gameObject.SetActive(false);
		}
	}

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			CheckBack();
		}
	}

	void LateUpdate()
	{
		lastPages = BackNavController.pageNavigationStr;
	}

	void CheckBack()
	{
		// BackNavController's Update may run before or after this one: the stack as the last frame
		// left it, or as it is now, tells whether it takes this press.
		if (BackNavController._instance && BackNavController._instance.isActiveAndEnabled
			&& (lastPages.Length > 0 || BackNavController.pageNavigationStr.Length > 0))
		{
			return;
		}
		if (exitPop.activeSelf || moregamesPop.activeSelf || editorExitPop.activeSelf)
		{
			ExitNo();
			return;
		}
		AllMenuController_BikeMaster menu = (AllMenuController_BikeMaster)FindObjectOfType(typeof(AllMenuController_BikeMaster));
		if (menu)
		{
			bool userLevels = menu.userLevelsRef.userLevelsPop.activeSelf || menu.createdLvlsRef.gameObject.activeSelf
				|| menu.createNewLvlRef.gameObject.activeSelf || menu.downloadLevelRef.gameObject.activeSelf;
			if (Menu_BikeMaster.instance && Menu_BikeMaster.instance.gameObject.activeInHierarchy && !userLevels)
			{
				if (!menu.CheckAllPops())
				{
					exitPop.SetActive(true);
					moregamesPop.SetActive(true);
					gameConfigs.ismoreGamesShowing = true;
				}
			}
			else
			{
				menu.CheckBack();
			}
		}
		else if (LevelEditorController.instance)
		{
			LevelEditorController.instance.CheckBack();
		}
		else if (BackPressedEvent != null)
		{
			BackPressedEvent();
		}
	}

	public void Hide()
	{
		exitPop.SetActive(false);
		moregamesPop.SetActive(false);
		editorExitPop.SetActive(false);
	}

	public void ExitNo()
	{
		Hide();
		gameConfigs.ismoreGamesShowing = false;
	}
}
