/*
 * Animates the level-fail page each time it is enabled. It resets the time scale, slides the first
 * group in from 100 units to the left and scales the second group in one after another. It also
 * picks one of four fail messages and plays the fail sound. Its buttons reload the current scene
 * or go back to the main menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelFail_BikeMaster : MonoBehaviour {

	public GameObject[] objectsType1;
	public GameObject[] objectsType2;				
	public Text textToShow;
		
	float val = 100;
	string[] failText = {"Try  again now!","You Failed!","Track Crash!","Bike Busted!"};
	
	void OnEnable () {
		
		Time.timeScale = 1;
		
		foreach (GameObject Obj in objectsType1) {
		    iTween.MoveFrom (Obj, iTween.Hash ("x", Obj.transform.position.x - val, "time", 0.5f, "delay", 0));
		}
			
		// The first scale-in starts at 0.5 s, and each following object starts 0.2 s later: 0.5,
		// 0.7, 0.9…
		float delayTime =0.5f;
		foreach (GameObject Obj in objectsType2) {
			iTween.ScaleFrom (Obj, iTween.Hash ("Scale", Vector3.zero, "time", 1f, "delay", delayTime));
			delayTime += 0.2f;
		}
		
		textToShow.text = failText [Random.Range (0, (failText.Length))];
		if (Audiomanger.Obj) {			
			Audiomanger.Obj.Levelfailsound();		
		}
	}

	public void Close() {
		gameObject.SetActive(false);
		Time.timeScale = 1;
	}

	public void Open(){
		gameObject.SetActive(true);
	}
		
	public void Replay()
	{
		Close();
		Application.LoadLevel (Application.loadedLevel);
	}

	public void GoHome()
	{
		loading.LoadTheLevel("MainMenu");
		// The fail counter is reset only when leaving to the menu, not on replay.
		GameController.totalFails = 0;
	}
}
