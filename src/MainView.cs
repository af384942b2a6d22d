/*
 * Runs the play-area camera and moves the scene between edit mode and test mode. For 3.5 s after
 * Start the editor is paused and the camera eases toward a fixed framing point. stopcamera then
 * unpauses and refreshes the buttons. gotoTestScene spawns a bike clone and swaps camera
 * controllers, and EditMode reverses this. Crashes are picked up in Update and handled by
 * resetBike. Zoom calls take effect only while the matching Starts/Ends pair has enabled them.
 */
using UnityEngine;
using System.Collections;

public class MainView : MonoBehaviour {

	public static MainView mee;
	private GameObject dummyBike;
	public GameObject originalBike;
	public GameObject originalBikeRef;
	
	private Vector3 camStartPos;
	private Vector3 Startposition;
	public Camera camref;
	public bool isloaded;
	public GameObject NewlevelCompletesetup;

	public GameObject testSceneBtn;
	public GameObject editSceneBtn;
	public GameObject startPointBtn;
	public GameObject endPointBtn;
	bool isStart;
	bool isEnd;
	bool canZoomOut;
	bool canZoomIn;
	/// <summary>
	/// Used with Makefalse: these flags make Update ease the camera toward the start point or end
	/// point for 0.5 s.
	/// </summary>
	public static GameObject windowobj;
	public AudioClip[] playareaSound;

	public delegate void EditorMode();
	public delegate void TestingMode();

	public static System.Collections.Generic.List<GameObject> allobjs = new System.Collections.Generic.List<GameObject>();
	
	public static event EditorMode IsEditorModeEvent;
	public static event TestingMode IsTestingModeEvent;

	string lv1 = string.Empty;
	string lv2 = string.Empty;
	string lv3 = string.Empty;
	string lv4 = string.Empty;

	public static bool OjbDragging = false;
	public static bool selctedoneobj = false;
	public GUIStyle deleteStyl;
	public GameObject deleteBtn;

	public static bool nowinTestMode = false;
	/// <summary>
	/// Starts 150 px from the top edge (Screen.height - Screen.height + 150). OnGUI rebuilds it
	/// each frame while an object is selected.
	/// </summary>
	public static Rect closeBtnBox = new Rect(Screen.width-60, Screen.height - Screen.height + 150, 50, 50);

	bool iscrashed;

	/// <summary>
	/// True until stopcamera runs. While true, Update eases the camera toward the intro framing
	/// point.
	/// </summary>
	bool makeCameMove = true;

	/// <summary>
	/// Floor used by LowestValue: only Inventory objects below -6 can lower it.
	/// </summary>
	float Lowestvaluey = -6;	

	void Awake()
	{
		nowinTestMode = false;
		// A loaded level turns off the completion camera and moves the finish marker to the
		// Endpoint object whose name ends with Menu.lvldistance. In help mode the marker is placed
		// at fixed coordinates instead.
		if(isloaded)
		{
			GameObject.Find("Completecamera").GetComponent<Loopmove>().enabled = false;
			GameObject.Find("Completecamera").GetComponent<Camera>().enabled = false;
			
			GameObject.Find("LevelComplete_End").transform.position = GameObject.Find("Endpoint"+Menu.lvldistance).transform.position;
			
			if(Tutorialhelp.Obj && Tutorialhelp.HelpMode)
			{
				GameObject.Find("LevelComplete_End").transform.position = new Vector3(48.5f,-4.03f,0f);
			}
		
		}

		

		if(gameConfigs.mee)
			gameConfigs.mee.runActions(gameConfigs.INGAME_page);
	}

	void Start () 
	{
        Editortarget.ispaused = true;
        
        // Editor stays paused until stopcamera runs 3.5 s later, so zoom and point navigation are
        // blocked during the intro move.
        Invoke("stopcamera",3.5f);
        
		Startposition = GameObject.Find("Startpoint").transform.position;
		
		foreach(Transform trans in GameObject.Find("Playarecontrols").transform)
		{
			// buttoncalculations takes each texture's current inset size against a 1280×720
			// reference. The new inset is then sized from Screen.width using ydashval and zval.
			Guitexscale.buttoncalculations(trans.GetComponent<GUITexture>().pixelInset.width,trans.GetComponent<GUITexture>().pixelInset.height,1280,720);
			trans.GetComponent<GUITexture>().pixelInset = new Rect(0,0,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}

		if(prevCreated.lvledit)
		{
			Debug.Log(" main menu level editor");
			LevelParser.loadMyObjectsAfterSceneLoad();
		}
		mee = this;

		checkLevels();
		gameObject.GetComponent<SmoothFollowCs>().enabled = false;
		dummyBike = GameObject.Find("Playerpos");
		GameObject.Find("spublish").GetComponent<GUITexture>().enabled = false;

		camStartPos = Camera.main.transform.position;

		windowobj = GameObject.Find("Window");
		// At the 1 s mark the editor is still paused, so this call hides both buttons. stopcamera
		// calls switchButtons again once the pause ends.
		Invoke("switchButtons",1);
	}

	void OnDisable()
	{
	}

	void switchButtons()
	{
		// The test button shows only when nothing forces testing, the scene is not in test mode
		// and the editor is not paused. Otherwise the edit button shows only if no object is
		// selected and the scene is not in tutorial, crashed, paused or finished state.
		if(!Inventory.IsTestingModeEnabled && ! MainView.nowinTestMode && !Editortarget.ispaused)
		{
			testSceneBtn.SetActive(true);
			editSceneBtn.SetActive(false);
		}
		else
		{
			testSceneBtn.SetActive(false);
			if(!selctedoneobj && !TutorialCheck.inTutorialMoode && !iscrashed && !Editortarget.ispaused && !Finishblast.isfinished)
				editSceneBtn.SetActive(true);
			else
				editSceneBtn.SetActive(false);

		}
	}

	/// <summary>
	/// Finds the lowest y among objects tagged Inventory and places the Crash object 30 units below
	/// it. Example: objects at y -10 and -20 give -20, so Crash goes to y -50. If none lies below
	/// -6, Crash ends up at -36.
	/// </summary>
	void LowestValue()
	{
		GameObject[] allObjects =(GameObject[]) GameObject.FindObjectsOfType(typeof(GameObject));

		Lowestvaluey = -6;

		print(" coming after save??? ");
		for(int i =0; i < allObjects.Length; i++)
		{
			if(allObjects[i].gameObject.tag == "Inventory")
			{
				if(allObjects[i].gameObject.transform.position.y<-6)
				{
					if(allObjects[i].gameObject.transform.position.y<0)
					{
						if(Lowestvaluey > allObjects[i].gameObject.transform.position.y)
						{
							Lowestvaluey = allObjects[i].gameObject.transform.position.y;
						}
						
					}
				}
			}

		}

		print("lowesvalue is :: " + Lowestvaluey);

	
		GameObject.Find("Crash").transform.position = new Vector3(GameObject.Find("Crash").transform.position.x,(Lowestvaluey - 30),GameObject.Find("Crash").transform.position.z);
	}

	void stopcamera()
	{
		makeCameMove = false;
        Editortarget.ispaused = false;
		switchButtons();
	}

	void Update () 
	{
		// iscrashed makes sure the reset coroutine starts once per crash. resetBike clears both
		// flags after 1 s.
		if(Motorcycle_Controller.crash && !iscrashed)
		{
			iscrashed = true;
			StartCoroutine("resetBike");		
		}
		if(makeCameMove)
		{
			if(!TutorialCheck.inTutorialMoode){
			// A Lerp with a factor of deltaTime*2 each frame covers a share of the remaining
			// distance, so the camera slows as it nears the target.
			transform.position = Vector3.Lerp(transform.position,new Vector3(22,10,-20),Time.deltaTime*2);
		}else{
			transform.position = Vector3.Lerp(transform.position,new Vector3(-3.8f,-2.9f,-14.6f),Time.deltaTime*2);
		}
		}
		if(isStart)
		{
			// z stays as it is, so only the horizontal and vertical framing shifts to the start
			// point.
			Vector3 targetFinalPos = new Vector3(Startposition.x,Startposition.y,transform.position.z);
			transform.position= Vector3.Lerp(transform.position, targetFinalPos,10 * Time.deltaTime);
		}

		if(isEnd)
		{
			// Frames the finish point 20 units to its left and 10 above it.
			Vector3 targetFinalPos = new Vector3(GameObject.Find("Finishingpoint").transform.position.x - 20,GameObject.Find("Finishingpoint").transform.position.y + 10,transform.position.z);
			transform.position= Vector3.Lerp(transform.position, targetFinalPos,10 * Time.deltaTime);
		}
	}

	void gotoEndPoint()
	{
		// Navigation is ignored while the editor is paused in test mode.
		if(Editortarget.ispaused && MainView.nowinTestMode)
			return;
		
		isEnd = true;

		// The button for the other end becomes visible, so the two act as a toggle.
		startPointBtn.SetActive(isEnd);
		endPointBtn.SetActive(!isEnd);

		Invoke("Makefalse",0.5f);

		if(Tutorialhelp.Obj && Tutorialhelp.HelpMode)
		{
			Tutorialhelp.Helpcount = 5;
			Tutorialhelp.Obj.Nexthelp();
		}
	}

	void gotoStartPoint()
	{

		if(Editortarget.ispaused && MainView.nowinTestMode)
            return;
        
		isStart = true;
		startPointBtn.SetActive(!isStart);
		endPointBtn.SetActive(isStart);

		Invoke("Makefalse",0.5f);

		if(Tutorialhelp.Obj && Tutorialhelp.HelpMode)
		{
			Tutorialhelp.Helpcount = 6;
			Tutorialhelp.Obj.Nexthelp();
			Tutorialhelp.Obj.Testlevelbtn.GetComponent<UnityEngine.UI.Button>().enabled = true;
		}
		
	}

	void Makefalse()
	{
		isEnd = false;
		isStart = false;
		// gotoStartPoint and gotoEndPoint both queue this call. Cancelling clears any extra
		// pending call so a later navigation is not cut short.
		CancelInvoke("Makefalse");
	}

	public void ZoomIn()
	{
		
		// canZoomIn is set between ZoomInStarts and ZoomInEnds, so zoom only works while a hold is
		// active. A call that clamps the field of view does nothing else.
		if(IsSizeLimitsCrossed() || Editortarget.ispaused || !canZoomIn) return;

		if(TutorialCheck.inTutorialMoode)
		{
			
			// In the tutorial, zooming unlocks at step 9. Reaching step 9 advances the help popup,
			// arrow and plane once.
			if(TutorialCheck.HelpCount < 9)
				return;

			if(transform.position.z > -60)
			{
				if(TutorialCheck.HelpCount == 9)
				{
					
					TutorialCheck.mee.helpArrow.gameObject.transform.position = new Vector3(0.71f, -0.01f, 0f);
					TutorialCheck.mee.helpArrow.GetComponent<GUITexture>().texture = TutorialCheck.mee.Arrowdirection[1];
					TutorialCheck.mee.planess[2].SetActive(false);
					TutorialCheck.HelpCount++;
					TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
				
				}

				// Both values change so the zoom works for perspective and orthographic
				// projection.
				camref.fieldOfView -= 0.2f;
				camref.orthographicSize -= 0.1f;
			}
		}
		else
		{
			if(transform.position.z > -60)
			{
				camref.fieldOfView -= 0.2f;
				camref.orthographicSize -= 0.1f;	
			}
		}

		isStart = false;
		isEnd = false;
		
	}
	
	bool IsSizeLimitsCrossed() 
	{
		// Clamps the field of view to 50–70 and reports when it clamped. Example: 49.9 becomes 50
		// and returns true. The next call sees 50, is not clamped and can zoom to 49.8, so the
		// limit can be overshot by one step.
		if(camref.fieldOfView < 50)
		{
			camref.fieldOfView = 50;
			return true;
		}
		else if(camref.fieldOfView > 70)
		{
			camref.fieldOfView = 70;
			return true;
		}
		else
		{
			return false;
		}
		
	}

	void FitToScreen()
	{
		if(Editortarget.ispaused)
			return;
		
		// 60 is the midpoint of the 50–70 zoom range.
		camref.fieldOfView = 60;
	}

	public void ZoomInStarts()
	{
		canZoomIn = true;
	}

	public void ZoomInEnds()
	{
		canZoomIn = false;
	}

	public void ZoomOutStarts()
	{
		canZoomOut = true;
	}

	public void ZoomOutEnds()
	{
		canZoomOut = false;
	}

	public void ZoomOut()
	{

		if(IsSizeLimitsCrossed()|| Editortarget.ispaused || !canZoomOut) return;

		isStart = false;
		isEnd = false;

		if(TutorialCheck.inTutorialMoode)
		{
			
			if(TutorialCheck.HelpCount < 9)
				return;

			// In the tutorial, zoom-out works only while the camera z is below -14.6.
			if(transform.position.z < -14.6)	
			{
				camref.orthographicSize += 0.1f;
				camref.fieldOfView += 0.2f;
			}
		}
		else
		{
			camref.orthographicSize += 0.1f;
			camref.fieldOfView += 0.2f;
		}
		
	}

	void OnGUI()
	{
		if(RTController.selectedObject != null)
		{			
			// Sized at 7% of the screen width and drawn at the right edge, halfway down.
			closeBtnBox = new Rect(Screen.width * 0.93f, Screen.height * 0.5f, Screen.width * 0.07f, Screen.width * 0.07f);				

			if(GUI.Button(closeBtnBox, string.Empty, deleteStyl))
			{
				print("Deleted");
			}
			selctedoneobj = true;
			// Setting this while an object is selected makes switchButtons treat the scene as
			// testing and hide the test button.
			Inventory.IsTestingModeEnabled = true;
			
		}
		else
		if(!nowinTestMode)
		{
			Inventory.IsTestingModeEnabled = false;
			selctedoneobj = false;
		}
			
		
	}
	
	public void gotoTestScene()
	{
	
		GetComponent<MainCamera>().enabled = false;
		GetComponent<SmoothFollowCs>().enabled = true;
		
		Inventory.IsTestingModeEnabled = true;
		
		// The clone is placed on the Playerpos marker, and dummyBike stays as the edit-mode
		// placeholder.
		originalBike = Instantiate(originalBikeRef);
		print("bike got Initialized when Test mode enabled");
		originalBike.SetActive(true);
		originalBike.transform.position = dummyBike.transform.position;
		camref.orthographic = false;

		testSceneBtn.SetActive(false);
		editSceneBtn.SetActive(true);
		
		startPointBtn.SetActive(false);
		endPointBtn.SetActive(false);
		
		print("TestMode");

		// The event is raised without a null check, so at least one listener must be subscribed
		// before this runs.
		IsTestingModeEvent();

		// playareaSound needs at least two clips.
		gameObject.GetComponent<AudioSource>().clip = playareaSound[1];
		gameObject.GetComponent<AudioSource>().Play();
		
		nowinTestMode = true;
		Leveltarget.ResetTimer();
		
		RTController.selectedObject = null;
		Finishblast.isfinished  = false;

		GetComponent<AudioSource>().Play();
		
		Setfalling();

		if(Tutorialhelp.Obj && Tutorialhelp.HelpMode)
		{
			Tutorialhelp.Helpcount ++;
			Tutorialhelp.Obj.Nexthelp();
		}
	}
	
	public void gotoEditScene()
	{
		EditMode();
		GetComponent<AudioSource>().Stop();
		
		// This position becomes the respawn point resetBike uses.
		triggercheck.savepos = GameObject.Find("Playerpos").transform.position;
	}
	
	public void EditMode()
	{

		print(" aa hiding ??");
		Inventory.IsTestingModeEnabled = false;
		GetComponent<MainCamera>().enabled = true;
		GetComponent<SmoothFollowCs>().enabled = false;
		
		// Restores the fixed edit-mode camera pose, tilted 20° down.
		gameObject.transform.position = new Vector3(20f,10f,-20f);
		gameObject.transform.rotation  = Quaternion.Euler(20,0,0);
		
		Destroy(originalBike);
		dummyBike.SetActive(true);
		
		nowinTestMode = false;
		
		print("EditMode");

		editSceneBtn.SetActive(false);
		testSceneBtn.SetActive(true);
		startPointBtn.SetActive(false);
		endPointBtn.SetActive(true);
		if(RBike.obj)
		{
			// Removes the UI camera that belongs to RBike.obj.
			Destroy(RBike.obj.UICamera.gameObject);
		}
		Leveltarget.ResetTimer();

		IsEditorModeEvent();
		
		Resetfalling();
		
		// The Google+ buttons are hidden 2 s after leaving test mode.
		Invoke("StopGPlus",2);
    }
    
    void StopGPlus()
    {
        if(PlusButtonsAPIExample.mee)
            PlusButtonsAPIExample.mee.HideButtons();
    }
	
	
    public IEnumerator resetBike() 
	{
		yield return new WaitForSeconds(1f);

		// Clearing both crash flags lets Update detect the next crash.
		Motorcycle_Controller.crash = false;

		iscrashed = false;
		if(Inventory.IsTestingModeEnabled)
		{
			Destroy(originalBike);
			print("bike got Initialized when Reset");
			// A saved position of exactly the origin counts as unset, and the bike then respawns
			// on Playerpos.
			if(triggercheck.savepos != Vector3.zero)
			{
				originalBike = Instantiate(Resources.Load("modified_arj5_3_orgnew"),triggercheck.savepos,GameObject.Find("Playerpos").transform.rotation) as GameObject;
			}
			else
			{
				originalBike = Instantiate(Resources.Load("modified_arj5_3_orgnew"),GameObject.Find("Playerpos").transform.position,GameObject.Find("Playerpos").transform.rotation) as GameObject;
			}

		}
		
	}

	public void checkLevels()
	{

		// Reads the underscore-separated "lastlevel" value from the end. Example: "a_b_c" gives
		// lv1 "c", lv2 "b", lv3 "a", and lv4 keeps its old value.
		string tmpLast = PlayerPrefs.GetString("lastlevel");
		char[] spliter = {'_'};
		string[] tmpLasts = tmpLast.Split(spliter);
		if(tmpLasts.Length > 0){
			lv1=tmpLasts[tmpLasts.Length-1];
		}if(tmpLasts.Length > 1){
			lv2=tmpLasts[tmpLasts.Length-2];
		}if(tmpLasts.Length > 2){
			lv3=tmpLasts[tmpLasts.Length-3];
		}if(tmpLasts.Length > 3){
			lv4=tmpLasts[tmpLasts.Length-4];
		}
		
	}

	void Resetfalling()
	{
		for(int i=0;i < allobjs.Count;i++)
		{
		}
	}


	void Setfalling()
	{
		for(int i=0;i < allobjs.Count;i++)
		{
		}	
	}
}
