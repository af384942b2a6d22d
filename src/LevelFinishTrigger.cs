/*
 * Reports a level finish when the collider named "BikeCollisionBody" enters this trigger and the
 * level is not already complete. In editor mode it steps the tutorial while help mode is on;
 * otherwise it notifies the editor or game controller with this position.
 */
using UnityEngine;

public class LevelFinishTrigger : MonoBehaviour {

	public bool isEditor = false;
	void Start () {
	
	}

	void OnTriggerEnter2D (Collider2D colInfo) {
		
		if(isEditor)
		{	
			if ((colInfo.name == "BikeCollisionBody")&&(LevelEditorController.isLevelCompleted==false)) {			
				if(Tutorialhelp.Obj && Tutorialhelp.HelpMode == true)
				{
					Tutorialhelp.Helpcount++;
					Tutorialhelp.Obj.Nexthelp();
				}
				else
				{
			                LevelEditorController.NotifyLevelComplete (transform.position);	
				}
			}
		} else {
			
			if ((colInfo.name == "BikeCollisionBody")&&(GameController.isLevelCompleted==false)) {	
					GameController.NotifyLevelComplete (transform.position);	
			}
		}
	}
}
