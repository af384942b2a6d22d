/*
 * Runs the level-complete page. Start hides the three buttons and moves the menu's open-level
 * count forward. OnEnable plays the star and button animations, pays the daily-challenge reward
 * once and plays the sound. Open shows the page, which also runs OnEnable (and Start the first
 * time) before anything else in Open. Open then registers the page for back navigation, adds
 * coins, records the star rating in a per-world PlayerPrefs string and saves the game 0.1 s later.
 * The remaining public methods are button handlers that load the menu, reload the scene or share.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class LevelComplte_BikeMaster : MonoBehaviour {

	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;
	public GameObject[] objectsType4;
	public GameObject[] objectsType5;
	public GameObject[] objectsType6;
	/// <summary>
	/// Static so the gameplay code can set the rating before Open reads it in ShowStarsData. It
	/// defaults to 3.
	/// </summary>
	public static int StarCount = 3;
	public GameObject dailyChallangeObject;	
	public Text textToShow;
	public Image StuntPic;
	public GameObject[] Lv_stars;

	float val = 200;
	string[] BadgeNames = {"Good Job!","Exciting Drive!","You did it!"};

	public GameObject FbShare;
	public GameObject NextBtn;
	public GameObject RetryBtn;
	public GameObject HomeBtn;
	Sprite Spr1;
	public Toggle canShare ; 

	/// <summary>
	/// Cap for the open-level count: it is only raised while the next level number is below 20.
	/// </summary>
	int MaxLevelNo = 20;

	void Start () {
		UnlockInMenu ();
		NextBtn.gameObject.SetActive(false);
		HomeBtn.gameObject.SetActive(false);
		RetryBtn.gameObject.SetActive(false);
		if(RBike.obj)
		{
			RBike.obj.HideControls();
		}
	}

	// Opens the next level in the menu ("BsLevelData<world>") when the last open level was passed.
	public void UnlockInMenu () {
		// levelToLoad is zero-based, and the stored value counts open levels. With levelToLoad 4
		// and a stored 5, the count becomes 6. Replaying level index 2 gives 3 ≠ 5, so nothing
		// changes. The world index is selectedWorld-1, so the world must be at least 1.
		if( LevelsManager.levelToLoad+1  == PlayerPrefs.GetInt(StoreManager .LevelsData[SelectWorld_BM.selectedWorld-1])  &&  LevelsManager.levelToLoad+1 <  MaxLevelNo)    
		{
			int val = PlayerPrefs.GetInt(StoreManager .LevelsData[SelectWorld_BM.selectedWorld-1]);
			val++;
			PlayerPrefs.SetInt(StoreManager .LevelsData[SelectWorld_BM.selectedWorld-1], val);
		}
    }

	void OnEnable () {
		StartCoroutine (activateBtns());
		GameController.savepoint = Vector3.one;
		// The flags are cleared right after paying 1000 coins, so a later enable does not pay
		// again.
		if (DailyChallangePage_BM.isDailyChalLevelPlaying) {
			objectsType2[2].SetActive (false);
			dailyChallangeObject.SetActive(true);
			StoreManager.AddCoins (1000, true);
			DailyChallangePage_BM.isDailyChalLevelPlaying = false;
			DailyChallengeTimer.DailyChallangeActive=false;
		} 
		if (Audiomanger.Obj) {
			Audiomanger.Obj.Levelcompletesound ();
		}
	}
	
	/// <summary>
	/// Each star pops to a large scale and then settles, with the three stars staggered by about
	/// 0.3 s. Home and Retry appear after 1 s, and Next appears 0.8 s later, about 1.8 s after
	/// enabling. Which stars are visible is decided by ShowStarsData.
	/// </summary>
	IEnumerator activateBtns ()
	{
        iTween.ScaleTo(Lv_stars[0],iTween.Hash("x", 4.5f, "y", 4.5f, "time", 0.3f, "delay", 0.1f,"isLocal",true,  "easeType", iTween.EaseType.easeOutBack));
        iTween.ScaleTo(Lv_stars[0],iTween.Hash("x", 0.89f, "y", 0.89f, "time", 0.3f, "delay", 0.2f,"isLocal",true,  "easeType", iTween.EaseType.easeOutBack));
        iTween.ScaleTo(Lv_stars[1],iTween.Hash("x", 4.2f, "y", 4.2f, "time", 0.3f, "delay", 0.4f,"isLocal",true,  "easeType", iTween.EaseType.easeOutBack));
        iTween.ScaleTo(Lv_stars[1],iTween.Hash("x", 0.65f, "y", 0.65f, "time", 0.3f, "delay", 0.5f,"isLocal",true,  "easeType", iTween.EaseType.easeOutBack));
        iTween.ScaleTo(Lv_stars[2],iTween.Hash("x", 4.2f, "y", 4.2f, "time", 0.3f, "delay", 0.7f,"isLocal",true,  "easeType", iTween.EaseType.easeOutBack));
        iTween.ScaleTo(Lv_stars[2],iTween.Hash("x", 0.65f, "y", 0.65f, "time", 0.3f, "delay", 0.8f,"isLocal",true,  "easeType", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(1f);
		HomeBtn.gameObject.SetActive(true);
		iTween.ScaleFrom (HomeBtn, iTween.Hash ("x",0.9f,"y",0.9f, "time", 0.5f, "delay", 0f,"isLocal",true,  "easeType", iTween.EaseType.easeOutElastic));
		RetryBtn.gameObject.SetActive(true);
		iTween.ScaleFrom (RetryBtn, iTween.Hash ("x",0.9f,"y",0.9f, "time", 0.5f, "delay", 0f,"isLocal",true,  "easeType", iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds(0.8f);
		NextBtn.gameObject.SetActive(true);
		iTween.ScaleFrom (NextBtn, iTween.Hash ("x",0.9f,"y",0.9f, "time", 0.5f, "delay", 0f,"isLocal",true,  "easeType", iTween.EaseType.easeOutElastic));
	}

	public void InviteFriends()
	{
        AdsManager.mee.InviteForLevelEditor(1);
    }

	void Anim2()
	{
		
		// Random.Range with int arguments excludes the upper bound, so any of the three badge
		// names can be chosen.
		textToShow.text = BadgeNames [UnityEngine.Random.Range (0, (BadgeNames.Length))];

		foreach (GameObject Obj in objectsType6 ) {
			Obj.SetActive(true);
			iTween.ScaleFrom(Obj,iTween.Hash("Scale",Vector3.one * 10, "time", 0.2f,"delay", 0,"easeType",iTween.EaseType.easeInOutBack));
		}
	}

	public void Close() {
		gameObject.SetActive(false);
		// The time scale is restored because the page can be closed from a paused or slowed state.
		Time.timeScale = 1;
	}

	public void RetryLevelEditor()
	{		
		// The static completion flag is cleared before returning to the editor scene; otherwise
		// the finish trigger would ignore the next finish.
		LevelEditorController.isLevelCompleted=false;
		MainView.mee.gotoEditScene();
		Close();
	}

	public void Open(){
		gameObject.SetActive(true);
		// The share toggle is pre-ticked on every fifth level (5, 10, 15…), but only if the toggle
		// is assigned.
		if((LevelSelection_BikeMaster.SelectedLevel%5 ==0 &&  LevelSelection_BikeMaster.SelectedLevel != 1) && canShare)  
			canShare.isOn =true;
		if(GameController.Instance)
			GameController.Instance.Gamestatus = "Levelcomplete";

		UpdatePageStatus ();
        StoreManager.AddCoins(1000);
		ShowStarsData ();
		// The save is delayed by Invoke so that the coin and star writes above are done first.
		Invoke("SavetheGame",0.1f);
	}

	void SavetheGame()
	{
		GSConfig.SaveMyDataSavedGames();
	}

	public void Replay()
	{   
			Close();			
			Application.LoadLevel (Application.loadedLevel);		
	}

	public void GoHome()
	{
		Debug.Log("next  button clicked...."+gameConfigs.ismoreGamesShowing);
		loading.LoadTheLevel("MainMenu");
		GameController.totalFails = 0;
        // Home clears isNextLevelClicked, while NextLevel sets it to true. The menu tells the two
        // paths apart by this flag, and NextLevel also opens it on page 1.
        BS_Menu.isNextLevelClicked = false;
    }

    public void NextLevel()
    {

		Debug.Log("next  button clicked...."+canShare.isOn);
		AllMenuController_BikeMaster.startwithPage = 1;
		GameController.starsCollected = 0;
        loading.LoadTheLevel("MainMenu");
        GameController.totalFails = 0;
        BS_Menu.isNextLevelClicked = true;

        Debug.Log("next  button clicked....");
    }

	public void Shareit()
	{
		gameConfigs.mee.ShareNativePopup (gameConfigs.shareDynamicLink,"Wipeout Bike Rider ", " I love playing this game,Amazing challenging levels to play","empty string data");		
		GameConfigs2015.myClicksfun ("FBSHARE");	
	}

	public void ShareImg()
	{
		if(gameConfigs.mee)
		{
			// The first captured texture is shared, and only when gameConfigs.mee exists.
			gameConfigs.mee.PostScreenshotAlreadyImg( capture.Mee.tex[0] ) ;
			Debug.Log(">>>> Share Fb Image Here.....");
		}
	}

    public void Publish()
    {
        LevelParser.mee.saveToServer(false);
        GameConfigs2015.myClicksfun("PublishClick");
    }

	public void backClose () {

        // The main menu is loaded only while the status is still "Levelcomplete". An open
        // more-games popup is closed, and the status and next-level flag are set afterwards.
        if (GameController.Instance.Gamestatus == "Levelcomplete")        
            loading.LoadTheLevel ("MainMenu");

        if (ExitPageImage.obj && ExitPageImage.obj.moregamesPop.activeSelf)
            ExitPageImage.obj.ExitNo();
		
		GameController.Instance.Gamestatus = "Levelcomplete";
        BS_Menu.isNextLevelClicked = true;
    }

	#region Back  Page Managment

	public void UpdatePageStatus ()
	{
		Debug.Log ("-- UpdatePageStatus " + BackNavController.pageNavigationStr);
		
		// checkBack is subscribed on every call. The page name is appended to the navigation
		// string only if it is not already in it, which keeps repeated Opens from adding it twice.
		BackNavController.backfunctionEvent += checkBack;
		
		if (!BackNavController.pageNavigationStr.Contains (string.Empty + name)) {
			BackNavController.pageNavigationStr = BackNavController.pageNavigationStr + "_" + name;
			
			BackNavController.Instance.Checklist (gameObject);

			Debug.Log (" add this Name " + name);
		}
		Debug.Log ("-- After Updating Status " + BackNavController.pageNavigationStr);	
		
	}

	void checkBack ()
	{
		if (gameObject.activeSelf) {
		}
	}
	#endregion

	/// <summary>
	/// The saved star string holds one digit per level. The digit for levelToLoad is raised to the
	/// earned rating and is never lowered. The star icons shown are 3, 2 or 1 to match StarCount.
	/// </summary>
	public void ShowStarsData()
	{		
		for(int i=0;i<Lv_stars.Length;i++)
		{
			Lv_stars[i].SetActive(false);
		}
		
		string _starData = string.Empty;
		
		Debug.Log("StarCount:======"+ StarCount);
		// With three stars the digit is set to '3' and all stars are shown, but only when
		// levelToLoad indexes into the string.
		if(StarCount>=3)
		{
			//set stars
			
			char[] _starChars =PlayerPrefs.GetString(StoreManager .LevelStarsData[SelectWorld_BM.selectedWorld-1]).ToCharArray();
			if(LevelsManager.levelToLoad>=0 && _starChars.Length>LevelsManager.levelToLoad)
			{
				{
					_starChars[LevelsManager.levelToLoad]= '3';
					
					for (int j=0;j<3;j++)
						Lv_stars[j].SetActive(true);
				}			
			}
			
			_starData = string.Empty;				
			
			// The char array is joined back into a string and written back unchanged except for
			// the one digit.
			for(int i=0;i<_starChars.Length;i++)
			{
				_starData = _starData + _starChars[i] ;
			}		
			PlayerPrefs.SetString(StoreManager .LevelStarsData[SelectWorld_BM.selectedWorld-1],_starData);
		}
		else if(StarCount>=2)
		{
			char[] _starChars =PlayerPrefs.GetString(StoreManager .LevelStarsData[SelectWorld_BM.selectedWorld-1]).ToCharArray();
			// Example: a stored "3210" with levelToLoad 2 and StarCount 2 reads '1', which is
			// below 2, so the string becomes "3220".
			int _st = int.Parse(_starChars[LevelsManager.levelToLoad].ToString());
			if(_st<2)
			{
				_starChars[LevelsManager.levelToLoad]= '2';
			}
			for (int j=0;j<2;j++)
				Lv_stars[j].SetActive(true);
			_starData = string.Empty;		
			for(int i=0;i<_starChars.Length;i++)
			{
				_starData = _starData + _starChars[i] ;
			}		
			PlayerPrefs.SetString(StoreManager .LevelStarsData[SelectWorld_BM.selectedWorld-1],_starData);
		}
		else 
		{			
			char[] _starChars =PlayerPrefs.GetString(StoreManager .LevelStarsData[SelectWorld_BM.selectedWorld-1]).ToCharArray();
			// The else branch covers StarCount below 2. One star is shown whether or not the index
			// is within the string.
			if(_starChars.Length>LevelsManager.levelToLoad)
			{
				int _st = int.Parse(_starChars[LevelsManager.levelToLoad].ToString());
				if(_st<1)
				{
					_starChars[LevelsManager.levelToLoad]= '1';			
				}
			}
			_starData = string.Empty;		
			for(int i=0;i<_starChars.Length;i++)
			{
				_starData = _starData + _starChars[i] ;
			}				
			
			for (int j=0;j<1;j++)
				Lv_stars[j].SetActive(true);
			
			PlayerPrefs.SetString(StoreManager .LevelStarsData[SelectWorld_BM.selectedWorld-1],_starData);
		}
	}
	
}
