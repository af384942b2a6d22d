/*
 * Keeps a button interactable only while the selected level is unlocked in lvlBtnCreatorRef. It
 * polls every half second, after a one-second delay, while enabled.
 */
using UnityEngine;
using UnityEngine.UI;


public class CheckForActiveLvl_BM : MonoBehaviour {
	
	public LevelButtonsCreator_BM lvlBtnCreatorRef;
	public Button btn;
	
	void OnEnable () {
		InvokeRepeating ("chkForActLvls", 1, 0.5f);
	}
	
	void chkForActLvls(){
		// SelectedLevel is one-based, so level 1 reads lvlButtons[0].
		if(lvlBtnCreatorRef.lvlButtons[LevelSelection_BikeMaster.SelectedLevel-1].isLock == 0){
			btn.interactable = true;
		}
		else{
			btn.interactable = false;
		}
	}
	
	void OnDisable () {
		CancelInvoke ("chkForActLvls");
	}
}
