/*
 * Routes clicks on named menu buttons to the menu, upgrade and bike-selection controllers, playing
 * the click sound where a sound manager exists. Clicks are ignored while the exit popup is
 * showing, and every accepted click sets directClick true so a level tile tap can go through.
 */
using UnityEngine;

public class OnMouseDowns : MonoBehaviour
{
    void OnMouseDown()
    {
        if (ExitPageImage.obj && ExitPageImage.obj.exitPop.activeSelf) {
			return;
		}
		BS_Menu.directClick = true;
		if (gameObject.name == "playBtn") {
			BS_Menu.Obj.ShowLevels ();
			// Resets the swipe position to 0 on entering level selection.
			SwipeControl.mee.currentValue = 0;
			print ("SwipeControl.mee.currentValue  " + SwipeControl.mee.currentValue);
			if (SoundManager.obj) {
				SoundManager.obj.Buttonclicksound ();
			}
		}
		if (gameObject.name == "Ride") {
			UpgradePage_BikeMaster.instance.GotoLevel (gameObject);
			if (SoundManager.obj) {
				SoundManager.obj.Buttonclicksound ();
			}
		}
		if (gameObject.name == "Next_Bike") {
			UpgradeController_BM.obj.NextItem ();
			if (SoundManager.obj) {
				SoundManager.obj.Buttonclicksound ();
			}
		}
		if (gameObject.name == "Prev_Bike") {
			UpgradeController_BM.obj.PrevItem ();
			if (SoundManager.obj) {
				SoundManager.obj.Buttonclicksound ();
			}
		}
		if (gameObject.name == "Wrld_Back") {
			BS_Menu.Obj.ShowMenu ();
			LevelSelection.obj.menuScriptRef.Open (0f);
		}
	}
}
