/*
 * A popup shown after publishing a level. Each time it is enabled it animates three groups in: the
 * first drops from 200 units above, the second scales up from zero one after another, and the
 * third pops in with a back ease at shorter steps. Its buttons close, replay, go to the main menu,
 * or share the published code.
 */
using UnityEngine.UI;
using UnityEngine;

public class publishPop_BM : MonoBehaviour {




	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;
	float val = 200;

	public Text publishTxt;
	string[] BadgeNames=new string[]{"Good Job!","Exciting Drive!", "You did it!"};

	
	void OnEnable()
	{

		float delay = 0.5f;
		foreach (GameObject  g in objectsType1) {
			iTween.MoveFrom(g, iTween.Hash("y", g.transform.position.y+val, "time", 0.5f, "delay", 0.5f));	
		}
		
		foreach (GameObject g in objectsType2) {
			iTween.ScaleFrom(g, iTween.Hash("Scale", Vector3.zero, "time", 1f, "delay", delay));
			// Delays grow by 0.2 s per object: with three objects they are 0.5, 0.7 and 0.9
			// seconds.
			delay = delay+0.2f ;	
		}
		delay = 0.2f;
		foreach (GameObject g in objectsType3) {
			iTween.ScaleFrom(g, iTween.Hash("Scale", Vector3.zero, "time", 0.3f, "delay", delay, "easeType", iTween.EaseType.easeInOutBack));
			delay = delay+0.1f ;	
		}
		GameController.savepoint = Vector3.one;
	}
	public void Close()
	{
		gameObject.SetActive (false);
		// Close restores normal time scale, so Replay also resumes time before it reloads the
		// current scene.
		Time.timeScale = 1.0f;
	}
	public void Open()
	{
		gameObject.SetActive (true);
	}
	public void Replay()
	{
		Close ();
		Application.LoadLevel (Application.loadedLevel);
	}

	public void GoHome()
	{
		AllMenuController_BikeMaster.startwithPage = 2;
        loading.LoadTheLevel("MainMenu"); 
	}

	public void GoHomeMain()
	{
		loading.LoadTheLevel("MainMenu");

	}

	public void NextLevel()
	{
		AllMenuController_BikeMaster.startwithPage = 1;
		GameController.starsCollected = 0;
		GoHomeMain ();
	}
	public void ShowPublishedCode(string str)
	{
		publishTxt.text = str;
	}
	public void Shareit()
	{
		// The shared code comes from the static LevelParser._FileName, not from the text shown in
		// publishTxt.
		string body = "I have created my own level, play now. Level code: "+LevelParser._FileName + string.Empty;
		if (gameConfigs.mee)
			gameConfigs.mee.ShareNativePopup (GameConfigs2015.getLinkToUrl (gameConfigs.gamePackageID), gameConfigs.mee.gameName, body, LevelParser._FileName);
	}

	public void ShareFB()
	{
		if(AdsManager.mee)
			AdsManager.mee.ShareFBMatch3(2);
	}
	public void InviteFriends()
	{
		AdsManager.mee.InviteForLevelEditor (2);
		GameConfigs2015.myClicksfun ("inviteClick");
	}
}
