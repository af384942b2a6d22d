/*
 * Drives the in-level HUD on GUITexture and OnGUI: it publishes the level's target time and score
 * through static fields, rescales GUITextures against a 1280x720 layout, steps the tutorial
 * prompts in scene suffix 1, draws the pause button and countdown, and routes clicks on the
 * replay, home, pause-menu and continue textures. Pausing has two phases: OnGUI tweens the pause
 * panel in and invokes Pause a second later to zero timeScale and volume, while Pausecontinue
 * cancels that invoke and tweens the panel out. Reload paths restore timeScale to 1.
 */
using UnityEngine;
using System;

public class Leveltarget: MonoBehaviour
{
	/// <summary>
	/// Static flags survive Application.LoadLevel; isreset, set by Pausereplay, makes the next
	/// Awake restart the timer.
	/// </summary>
	public static bool isreset;
	public static bool ispaused;
    public Transform Pausesetup;
    public int Score;
	public static int Scoretoassign;
	public static bool isboost;
	public static int count;

    public int Targettime;
	public static int Timetoassign;
	private GameObject helpobj;
	/// <summary>
	/// Starts at -1 so the first comparison with count 0 differs and the first help step runs.
	/// </summary>
	private int shownhelp = -1;
    public static int levelcount;

    public AudioClip[] Audiosounds;

    RaycastHit hit;
    Ray ray;

    public static bool skipIt=false;


	private Texture2D pausetex;

	private GUIStyle style = new GUIStyle();
	private GUIStyle myStyle = new GUIStyle();

	public static GameObject Levelfailobj = null;
	private int targetseconds;
	/// <summary>
	/// The countdown measures elapsed time as Time.time minus this value; ResetTimer sets it.
	/// </summary>
	public static float startTime;

	public static float restSeconds;
	public static int roundedRestSeconds;

	private int displaySeconds;
	private int displayMinutes;

	private float countDownSeconds;

	private string text;

	private Font myFont;

	void Awake ()
	{
		// A GameObject named Levelfail must exist, or GetComponent on the null result throws; its
		// script stays disabled until something enables it.
		Levelfailobj = GameObject.Find ("Levelfail");
		Levelfailobj.GetComponent <Levelfail>().enabled = false;

		if (isreset) {
			ResetTimer ();
		}
	}
	void Start ()
	{

		myFont =Resources.Load("calibrib") as Font;

			isboost = false;
				count = 0;

		GetComponent<AudioSource>().Play ();

		// Copies the inspector values into statics so other scripts can read this level's target
		// time and score.
		Timetoassign = Targettime;
		Scoretoassign = Score;

		ispaused = false;



		pausetex =Resources.Load ("Pause") as Texture2D;



		// Substring(5) takes the scene name from its sixth character on; a name shorter than five
		// characters makes it throw.
		if (Application.loadedLevelName.Substring(5)=="1") {
			helpobj = GameObject.Find ("Helptextures");
			
			
			foreach (Transform helpobjs in helpobj.transform) {

				
				
				// buttoncalculations works from the texture's current size against a 1280x720
				// reference; the new inset divides Screen.width by ydashval and zval, so both
				// sides scale with screen width only.
				Guitexscale.buttoncalculations (helpobjs.GetComponent<GUITexture>().pixelInset.width, helpobjs.GetComponent<GUITexture>().pixelInset.height, 1280, 720);
				
				helpobjs.GetComponent<GUITexture>().pixelInset = new Rect (0, 0, Screen.width / Guitexscale.ydashval, Screen.width / Guitexscale.zval);
			}
			
			
		}


		foreach (Transform pausesetups in Pausesetup) {
			
			
			
			
			Guitexscale.buttoncalculations (pausesetups.GetComponent<GUITexture>().pixelInset.width, pausesetups.GetComponent<GUITexture>().pixelInset.height, 1280, 720);
			
			pausesetups.GetComponent<GUITexture>().pixelInset = new Rect (0, 0, Screen.width / Guitexscale.ydashval, Screen.width / Guitexscale.zval);
			
			
			
			
		}

		foreach (Transform controls in GameObject.Find("Controls").transform) {
			
			
			
			
			Guitexscale.buttoncalculations (controls.GetComponent<GUITexture>().pixelInset.width, controls.GetComponent<GUITexture>().pixelInset.height, 1280, 720);
			
			controls.GetComponent<GUITexture>().pixelInset = new Rect (0, 0, Screen.width / Guitexscale.ydashval, Screen.width / Guitexscale.zval);
			
			
			
			
		}








		
	}
	void Update ()
	{


		if (Application.loadedLevelName.Substring(5)=="1"&&Introcam.isskiped) {
			// Runs once per change of count: shownhelp records the step already animated so the
			// tweens are not restarted every frame.
			if (count != shownhelp) {
				shownhelp = count;
				if (count == 0) {
						iTween.MoveTo (GameObject.Find ("Accelhelp"), iTween.Hash ("y", 0.25, "time", 0.5f, "delay", 2, "easeType", "easeOutExpo"));
				}
				if (count == 1) {
						iTween.MoveTo (GameObject.Find ("Accelhelp"), iTween.Hash ("y", -1.5f, "time", 0.5f, "delay", 0.5f, "easeType", "easeInExpo"));
						iTween.MoveTo (GameObject.Find ("Brakehelp"), iTween.Hash ("y", 0.05, "time", 0.5f, "delay", 1, "easeType", "easeOutExpo"));
				}
				if (count == 2) {
						iTween.MoveTo (GameObject.Find ("Brakehelp"), iTween.Hash ("y", -1.5f, "time", 0.5f, "delay", 0.5, "easeType", "easeInExpo"));
						iTween.MoveTo (GameObject.Find ("Righthelp"), iTween.Hash ("y", 0.25, "time", 0.5f, "delay", 1, "easeType", "easeOutExpo"));
				}
				if (count == 3) {
						iTween.MoveTo (GameObject.Find ("Righthelp"), iTween.Hash ("y", -1.5f, "time", 0.5f, "delay", 0.5, "easeType", "easeInExpo"));
						iTween.MoveTo (GameObject.Find ("Lefthelp"), iTween.Hash ("y", 0.05, "time", 0.5f, "delay", 1, "easeType", "easeOutExpo"));
				
				}
				if (count == 4) {
						iTween.MoveTo (GameObject.Find ("Lefthelp"), iTween.Hash ("y", -1.5, "time", 0.5f, "delay", 0.5, "easeType", "easeInExpo"));
				}
			}
				// One-shot: shows the boost prompt, slides it away after a 4.5 s delay, then
				// clears the flag.
				if (isboost == true) {
						iTween.MoveTo (GameObject.Find ("Boosthelp"), iTween.Hash ("y", 0.25f, "time", 0.5f, "delay", 0.5, "easeType", "easeOutExpo"));
						iTween.MoveTo (GameObject.Find ("Boosthelp"), iTween.Hash ("y", -1.5f, "time", 0.5f, "delay", 4.5, "easeType", "easeInExpo"));
				
						isboost = false;
				}
		

		// Help textures are hidden while paused and shown otherwise, rechecked every frame.
		if (ispaused == false) {
						foreach (Transform helpobjs in GameObject.Find("Helptextures").transform) {
								
								helpobjs.GetComponent<GUITexture> ().enabled = true;

						}
				}
				if (ispaused == true) {
						foreach (Transform helpobjs in GameObject.Find("Helptextures").transform) {
								
								helpobjs.GetComponent<GUITexture> ().enabled = false;
							
						}
				}

		}
		
		// Clicks are ignored while the more-games screen is up.
		if (Input.GetMouseButtonDown(0) && !gameConfigs.ismoreGamesShowing) 
		{
			clickcontrol (Input.mousePosition);
		}

		
	}

	void Changeclip ()
	{
		print ("executing");
		GetComponent<AudioSource>().enabled = true;
		GetComponent<AudioSource>().clip = Audiosounds [1];
		GetComponent<AudioSource>().Play ();
	}



    
    
    private void clickcontrol(Vector2 pos)
    {
        // Every button is found by name on each click, so all five textures must exist or Find
        // returns null and the call throws.
        if (GameObject.Find("LevelReplay").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
        {
                Application.LoadLevel(Application.loadedLevelName);
                // timeScale is global and Pause set it to 0, so it must be restored or it stays 0
                // after the reload.
                Time.timeScale = 1f;
                skipIt = true;
                // Volume is restored only when not muted, since Pause set it to 0.
                if (!MuteMusic.IsMute)
                {
                    AudioListener.volume = 1f;
                }
        }
        if (GameObject.Find("LevelHome").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
        {
            Application.LoadLevel("Menu");

            Time.timeScale = 1f;
            if (!MuteMusic.IsMute)
            {
                AudioListener.volume = 1f;
            }
        }
        if (GameObject.Find("Pausehome").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
        {
                        Application.LoadLevel("Menu");

             Time.timeScale = 1f;
             if (!MuteMusic.IsMute)
             {
                 AudioListener.volume = 1f;
             }

        }
        if (GameObject.Find("Pausereplay").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
        {

                // The flag and saved player position are left for the reloaded scene to pick up.
                isreset = true;
                triggercheck.savepos = GameObject.Find("Playerpos").transform.position;
               
                Application.LoadLevel(Application.loadedLevelName);
                ResetTimer ();
                
                Time.timeScale = 1f;
                if (!MuteMusic.IsMute)
                {
                    AudioListener.volume = 1f;
                }

             
        }
        if (GameObject.Find("Pausecontinue").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
        {

            Time.timeScale = 1f;
            ispaused = false;
            // Cancels a Pause still pending from the pause button, so continuing within the first
            // second leaves timeScale at 1.
            CancelInvoke("Pause");
            GameObject.Find("Pausebg").GetComponent<GUITexture>().pixelInset = new Rect (0, 0, Screen.width, Screen.height);
            iTween.FadeTo(GameObject.Find("Pausebg"), iTween.Hash("alpha", 0, "time", 0.1, "delay", 0.1, "easetype", "easeOutExpo"));
            iTween.FadeTo(GameObject.Find("Pausebox"), iTween.Hash("alpha", 0, "time", 0.1, "delay", 0.1, "easetype", "easeOutExpo"));
            
            iTween.MoveTo(GameObject.Find("Pausehome"), iTween.Hash("x", 1.5, "time", 0.1, "delay", 0.1, "easetype", "easeOutExpo"));
            iTween.MoveTo(GameObject.Find("Pausemoregames"), iTween.Hash("x", 1.5, "time", 0.1, "delay", 0.1, "easetype", "easeOutExpo"));
            iTween.MoveTo(GameObject.Find("Pausereplay"), iTween.Hash("x", 1.5, "time", 0.1, "delay", 0.1, "easetype", "easeOutExpo"));
            iTween.MoveTo(GameObject.Find("Pausesound"), iTween.Hash("x", 1.5, "time", 0.1, "delay", 0.1, "easetype", "easeOutExpo"));
            iTween.MoveTo(GameObject.Find("Pausecontinue"), iTween.Hash("x", 1.5, "time", 0.1, "delay", 0.1, "easetype", "easeOutExpo"));
            
            // Brings back the controls that the pause button moved out to x 10.
            GameObject.Find("Controls").transform.position = new Vector3(0, 0, 0);
            if (!MuteMusic.IsMute)
            {
                AudioListener.volume = 1f;
            }
        }
    }

    void OnGUI(){
	
		
		
		// Shown only while playing and not crashed; Controls is moved to x 10, outside the 0 to 1
		// viewport range GUITextures are placed in.
		if (ispaused == false &&Motorcycle_Controller.crash==false && GUI.Button (new Rect (Screen.width / 1.06f, Screen.width / 96, Screen.width / 20, Screen.width / 20), pausetex, style)) {
			ispaused = true;
			
			
			GameObject.Find("Controls").transform.position =new Vector3(10 , 0 , 0 );
			
			
			
			
			
			iTween.FadeTo(GameObject.Find("Pausebg"), iTween.Hash("alpha", 0.25, "time", 0.5f, "delay", 0.2,"easetype","easeInExpo"));
			iTween.FadeTo(GameObject.Find("Pausebox"), iTween.Hash("alpha", 0.5, "time", 0.5f, "delay", 0.2,"easetype","easeInExpo"));
			
			iTween.MoveTo(GameObject.Find("Pausehome"), iTween.Hash("x", 0.30, "time", 0.5f, "delay", 0.2,"easetype","easeInExpo"));
			iTween.MoveTo(GameObject.Find("Pausemoregames"), iTween.Hash("x", 0.66, "time", 0.5f, "delay", 0.2,"easetype","easeInExpo"));
			iTween.MoveTo(GameObject.Find("Pausereplay"), iTween.Hash("x", 0.41, "time", 0.5f, "delay", 0.2,"easetype","easeInExpo"));
			iTween.MoveTo(GameObject.Find("Pausesound"), iTween.Hash("x", 0.54, "time", 0.5f, "delay", 0.2,"easetype","easeInExpo"));
			iTween.MoveTo(GameObject.Find("Pausecontinue"), iTween.Hash("x", 0.28, "time", 0.5f, "delay", 0.2,"easetype","easeInExpo"));
				
			// The delay lets the panel tweens (0.2 s delay plus 0.5 s) finish before Pause sets
			// timeScale to 0.
			Invoke("Pause",1f);
		}



		
		
		
		

		myStyle.font = myFont;
		myStyle.normal.textColor = Color.yellow;
		myStyle.fontSize = Screen.width / 30;
		
		// The timer is drawn only while the level is unfinished, outside scene suffix 0, unpaused,
		// and after the intro has started.
		if (Finishblast.isfinished == false && Application.loadedLevelName.Substring(5)!="0" && ispaused == false && Introcam.nowstart) {

            float guiTime = Time.time - startTime;
            restSeconds = countDownSeconds - guiTime;
            
            roundedRestSeconds = Mathf.CeilToInt(restSeconds);

            // Math.Abs keeps both parts positive once restSeconds is below zero: -75.3 ceils to
            // -75, giving 15 seconds and 1 minute, shown as 01:15.
            displaySeconds = Math.Abs(roundedRestSeconds % 60);
            displayMinutes = Math.Abs(roundedRestSeconds / 60);

            text = string.Format("{0:00}:{1:00}", (displayMinutes), (displaySeconds));

            GUI.Label(new Rect(Screen.width / 1.18f, Screen.width / 48, Screen.width / 3.5f, Screen.width / 3.5f), text, myStyle);

        }



	}

	/// <summary>
	/// Static so the pause replay path can call it without an instance.
	/// </summary>
	public static void ResetTimer ()
	{
		startTime = Time.time;
	}

	/// <summary>
	/// Invoked one second after the pause button is pressed; freezes time and silences audio.
	/// </summary>
	void Pause ()
	{
		AudioListener.volume = 0f;
		Time.timeScale = 0f;
	}
}
