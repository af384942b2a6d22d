/*
 * Handles the two exit-prompt buttons: yes quits the application, and no hides the exit page and
 * flips gameConfigs.ismoreGamesShowing.
 */
using UnityEngine;

public class IngameExit_BM : MonoBehaviour
{
    public ExitPageImage exitPgeScriptRef;
    public void ExitYes()
    {
        Application.Quit();
    }

    public void ExitNo()
    {
        exitPgeScriptRef.Hide();
        gameConfigs.ismoreGamesShowing = !gameConfigs.ismoreGamesShowing;
    }
}
