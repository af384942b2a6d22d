/*
 * The pause page of a race. Open stops time (timeScale 0), hides the on-screen controls, shows the
 * page and puts it on the back-navigation stack, so back resumes. No tweens: they would not run
 * while time is stopped. Resume (its button) closes the page, restores time and controls and takes
 * the page off the stack. GoHome leaves the race like Ingameexit's menu button: in InGameNew it
 * counts as a level fail (the fail page follows), in the editor scenes it returns to the menu.
 */
using UnityEngine;

public class Pause_BikeMaster : MonoBehaviour
{
	GameObject Uicontrolobj;

	public void Open()
	{
		gameObject.SetActive(true);
		if (Uicontrolobj == null)
		{
			Uicontrolobj = GameObject.Find("UICamera(Controls)(Clone)");
		}
		if (Uicontrolobj)
		{
			Uicontrolobj.SetActive(false);
		}
		Time.timeScale = 0;
		if (!BackNavController.pageNavigationStr.Contains(name))
		{
			BackNavController.pageNavigationStr = BackNavController.pageNavigationStr + "_" + name;
			BackNavController.Instance.Checklist(gameObject);
		}
	}

	public void Close()
	{
		if (Uicontrolobj)
		{
			Uicontrolobj.SetActive(true);
		}
		gameObject.SetActive(false);
		Time.timeScale = 1;
	}

	public void backClose()
	{
		Close();
	}

	public void Resume()
	{
		Close();
		if (BackNavController.pageNavigationStr.Contains(name))
		{
			BackNavController.Trimstring(name);
		}
	}

	public void GoHome()
	{
		Resume();
		if (GameController.Instance)
		{
			if (Uicontrolobj)
			{
				Uicontrolobj.SetActive(false);
			}
			GameController.Instance.levelFailed();
			GameController.totalFails = 0;
		}
		else if (LevelEditorController.instance)
		{
			LevelEditorController.instance.GoHome();
		}
	}
}
