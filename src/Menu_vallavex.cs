/*
 * Runs a menu screen made of GUITexture pages. Start collects the textures, scales each to the
 * screen width, puts the saved cash on a coin button, checks the daily challenge, and after a
 * short delay brings in either the main menu or the level-select page. Pages are shown and hidden
 * by static Up/Down methods. Each one finds a scene object by name, tweens it to an on-screen or
 * off-screen position, and sets static flags. The shared static morecoinposs decides whether the
 * coin button drawn in OnGUI is on screen. PlayerPrefs keys written by StoreTheTimings drive the
 * daily challenge check.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class Menu_Vallavex : MonoBehaviour {
				
						/// <summary>
						/// Page roots set in the inspector. Start reads every GUITexture under each
						/// of them, so all must be assigned before the scene starts.
						/// </summary>
						public GameObject menu, settings, userlvlpage, menubg, levelSelectionPage, storePage, settingsPage, upgradePage, downloadpage, dailychallange, createlvl1, selectthemepage;
						GUITexture[] menutextures, menubgtexture, settingstextures, userlvltexture, allscreens, levelSelTextures, 
storePageTextures, settingsPageTextures, upgradePageTextures, downloadpagetexture, dailychallangetextures, createlvl1textures,
selectthemetexture;
   
						/// <summary>
						/// Results of buttoncalculations, kept in fields. xval, xdashval and
						/// ydashval are each overwritten for every texture before zval is derived
						/// from them.
						/// </summary>
						float xval, xdashval, ydashval, zval;
			    	/// <summary>
			    	/// Sets the coin button's y as Screen.height / morecoinposs, done in integer
			    	/// division. At 480 high, -10 gives -48, which puts the button above the
			    	/// screen. Screen.width, say 800, gives 480/800 = 0, which puts it at the top
			    	/// edge.
			    	/// </summary>
			    	static int morecoinposs;
						/// <summary>
						/// Static flags that record which page is currently up. The matching
						/// Up/Down methods set them.
						/// </summary>
						public static bool InMenuActive, InOptionsActive, InUserlvlActive, Inselectthemeactive, downloadlvlactive;
   
						public GUIStyle moreCoins;
						/// <summary>
						/// Label of the coin button, loaded from saved cash in Start.
						/// </summary>
						public static string coinsformenu;
   
						/// <summary>
						/// Static handle to the running instance, set first thing in Start.
						/// </summary>
						public static Menu_Vallavex mee;
			   	  /// <summary>
			   	  /// Cached so that userlvlUp can reactivate the slider after userlvlDown turns it
			   	  /// off. GameObject.Find cannot locate an inactive object.
			   	  /// </summary>
			   	  static GameObject Slidercontrol;
    
// new daily chllange implementation :: remaining time 		
	  int remainingTime = 23;
	  /// <summary>
	  /// These starting values are overwritten by calculateRemainingTime whenever the challenge is
	  /// not yet playable.
	  /// </summary>
	  int remainingMinutes = 60;
	  /// <summary>
	  /// The hour saved under the "dailyTime" key.
	  /// </summary>
	  int dailyTime;
		int remainingDay = 1;
		GUIText dailyTimerText;
	  /// <summary>
	  /// Set by validateDailyChallange: true once enough time has passed since the last stored
	  /// start.
	  /// </summary>
	  public  static bool canPlayChallenge;
/*------------------------------------------------------------------------------------------------*/
    
						void Start () {
      
									// mee and Slidercontrol must be set before the delayed
									// Late/Late1/Userlvlout calls, which use the static page
									// methods.
									mee = this;
									Slidercontrol = GameObject.Find("sliderVertical");
									morecoinposs = -10;
									InUserlvlActive = true;
									Inselectthemeactive = false;
									downloadlvlactive = false;
		   					  // Scales with width: 1280 px gives 1280/45 = 28 in integer division.
		   					  moreCoins.fontSize = Screen.width / 45;
								 	menutextures = menu.transform.GetComponentsInChildren<GUITexture>();
						  	 menubgtexture = menubg.transform.GetComponentsInChildren<GUITexture>();
						  	 settingstextures = settings.transform.GetComponentsInChildren<GUITexture>();
						  	 userlvltexture = userlvlpage.transform.GetComponentsInChildren<GUITexture>();
						   		levelSelTextures = levelSelectionPage.transform.GetComponentsInChildren<GUITexture>();
						   		storePageTextures = storePage.transform.GetComponentsInChildren<GUITexture>();
						   		settingsPageTextures = settingsPage.transform.GetComponentsInChildren<GUITexture>();
						   		upgradePageTextures = upgradePage.transform.GetComponentsInChildren<GUITexture>();
						  	 downloadpagetexture = downloadpage.transform.GetComponentsInChildren<GUITexture>();
						  	 dailychallangetextures = dailychallange.transform.GetComponentsInChildren<GUITexture>();
						   		createlvl1textures = createlvl1.transform.GetComponentsInChildren<GUITexture>();
						   		selectthemetexture = selectthemepage.transform.GetComponentsInChildren<GUITexture>();
						   
						  	 // Collects every GUITexture under this object, including those on the
						  	 // page roots above. These are the ones resolutionIndependent resizes.
						  	 allscreens = transform.GetComponentsInChildren<GUITexture>();   	
						   	resolutionIndependent();
       
						 		   	// PlayerPrefs.GetInt returns 0 when the key is absent, so a
						 		   	// new player sees "0".
						 		   	coinsformenu = PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();
          
									// Fades the startblack cover to transparent over 1.2 s.
									iTween.FadeTo(GameObject.Find("startblack").gameObject,iTween.Hash("alpha",0,"time",1.2f,"delay",0.1,"easytype",iTween.EaseType.easeInExpo));
	        
// new daily challenge implemnetation start
						 		 dailyTimerText = GameObject.Find("DailyChallangeTimer").GetComponent<GUIText>();
						  	// At 1280 px wide this gives a font size of 21.
						  	dailyTimerText.fontSize = Screen.width / 60;
									// Must come after dailyTimerText is found, because the check
									// writes to that text.
									validateDailyChallange(); 
								   
// new daily challange ends									
        
									if (Menu.islevelcomplete)
									{
						   		// Path taken after a completed level. Level select slides up, the
						   		// user-level page leaves after 0.1 s, and Late1 fades the overlay
						   		// at 0.6 s.
						   		levelSelectionUp();
								    Invoke("Userlvlout", .1f);
								    // Cleared so that the next load of this scene takes the normal
								    // path.
								    Menu.islevelcomplete = false;
								    Invoke("Late1", .6f);
								    iTween.FadeTo(GameObject.Find("userblack").gameObject, iTween.Hash("alpha", 0.0f, "time",.8f, "delay", .2f, "easetype", iTween.EaseType.easeOutExpo));
   			 	 	} else {
      				// Normal entry. After 0.6 s, Late hides the user-level page, raises the main
      				// menu and fades the overlay.
      				Invoke("Late", .6f);
        
										
   					 	 }
		   
						}

						/// <summary>
						/// Delayed entry used on normal start.
						/// </summary>
						void Late() {
     
									userlvlDown();
									MenuUp();
									iTween.FadeTo(GameObject.Find("userblack").gameObject, iTween.Hash("alpha", 0.0f, "time",.8f, "delay", .2f, "easetype", iTween.EaseType.easeOutExpo));
}

		
						/// <summary>
						/// Delayed entry used after a completed level. It calls userlvlDown again
						/// and leaves the main menu down.
						/// </summary>
						void Late1() {
          
									userlvlDown();
									iTween.FadeTo(GameObject.Find("userblack").gameObject, iTween.Hash("alpha", 0.0f, "time",.8f, "delay", .2f, "easetype", iTween.EaseType.easeOutExpo));
}
  
/////////////////////Update()////////////////////////

						void Update () {
         
   			 
						}

						/// <summary>
						/// Invoked 0.1 s after start by the level-complete path.
						/// </summary>
						void Userlvlout() {
            userlvlDown();
}
				
		
   
/////////////////////OnGui()////////////////////////

						void OnGUI()
						{

       
     
									// The button rectangle is rebuilt every GUI pass, so a change
									// to morecoinposs moves the button on the next frame.
									if (GUI.Button(new Rect(Screen.width / 1.42f, Screen.height / morecoinposs , Screen.width / 3.5f, Screen.width / 18f), coinsformenu, moreCoins))
									{
												// Order matters here. MenuDown hides the button
												// (-10), and storePageUp then shows it again
												// (Screen.width). Swapping the two calls would leave
												// the button hidden.
												MenuDown();
												storePageUp();
     					}
}
   
/////////////////////upgradePageUp()////////////////////////
   
						public static void upgradePageUp() {
     
									// Shows the coin button while the upgrade page is up.
									// upgradePageDown does not hide it again.
									morecoinposs = Screen.width;
									iTween.MoveTo(GameObject.Find("upgradePage").gameObject,iTween.Hash("y",0.3,"time",.6,"delay",.2,"easytype",iTween.EaseType.easeOutExpo));
									print("upgrade");
}
  
/////////////////////upgradePageDown()//////////////////////

						public static void upgradePageDown() {
        
									// Moves the page to y -0.8, back down from the 0.3 it takes
									// when shown.
									iTween.MoveTo(GameObject.Find("upgradePage").gameObject,iTween.Hash("y",-.8,"time",.800,"delay",.2,"easytype",iTween.EaseType.easeOutExpo));
}

////////////////////////storePageUp()/////////////////////////

						public static void storePageUp() {
        
									// Keeps the coin button visible over the store.
									morecoinposs = Screen.width;
         
									iTween.MoveTo(GameObject.Find("StorePage").gameObject, iTween.Hash("y", 0.3, "time", .800,"delay",.2, "easytype", iTween.EaseType.easeOutExpo));
}

////////////////////////storePageDown()/////////////////////////

						public static void storePageDown() {
        
									// The shorter 0.05 s delay makes the page leave sooner than it
									// arrives (0.2 s).
									iTween.MoveTo(GameObject.Find("StorePage").gameObject, iTween.Hash("y",-.8,"time",.800,"delay",.05, "easytype",iTween.EaseType.easeOutExpo));
}

////////////////////settingsPageUp()/////////////////////////
              
						public static void settingsPageUp() {
      
									// Slides the object named SettingsPageBribevia to y 0.3.
									iTween.MoveTo(	GameObject.Find("SettingsPageBribevia").gameObject, iTween.Hash("y",.3,"time",.800,"delay",.2,"easytype",iTween.EaseType.easeOutExpo));
}

////////////////////settingsPageDown()////////////////////////

						public static void settingsPageDown() {
      
									iTween.MoveTo(GameObject.Find("SettingsPageBribevia").gameObject, iTween.Hash("y",-.8,"time",.800,"delay",.05,"easytype",iTween.EaseType.easeOutExpo));
}

//////////////////////levelSelectionUp()/////////////////////
    
						public static void levelSelectionUp() {
        
									// The 0.4 s delay is longer than the other pages use, so this
									// page arrives after them.
									iTween.MoveTo(GameObject.Find("SelectLevelPage").gameObject, iTween.Hash("y", 0.3, "time", .800, "delay", .4, "easytype", iTween.EaseType.easeOutExpo));
}
   
/////////////////////levelSelectionDown()////////////////////

						public static void levelSelectionDown() {
      
									// Returns the level-select page to y -0.8.
									iTween.MoveTo(GameObject.Find("SelectLevelPage").gameObject, iTween.Hash("y", -.8, "time", .800, "delay", .05, "easytype", iTween.EaseType.easeOutExpo));
}
  
//////////////////////userlvlUp()///////////////////////////

						public static void userlvlUp() {
     								// Hides the coin button and reactivates the cached slider
     								// before sliding the page to x 0.
     								InUserlvlActive = true;
									morecoinposs = -10;
									// Throws if Start never found sliderVertical.
									Slidercontrol.SetActive(true);
									iTween.MoveTo(GameObject.Find("UserlvlPage").gameObject,iTween.Hash("x",0,"time",.6,"delay",.05,"easytype",iTween.EaseType.easeOutExpo));
}

////////////////////userlvlDown()/////////////////////////

						public static void userlvlDown() {
      

						 				// Marks the user-level page inactive, then empties
						 				// SliderControlVertical's error text while the slider
						 				// still exists.
						 				InUserlvlActive = false;
										if(Slidercontrol) {
												// Clears the error text so it does not show when the
												// page returns.
												SliderControlVertical.mee.dataErrorText.text = string.Empty;  
									}
										// Deactivated here and reactivated only through the cached
										// reference in userlvlUp.
										Slidercontrol.SetActive(false);
										// Slides the page left to x -2.2 over 1.2 s.
										iTween.MoveTo(GameObject.Find("UserlvlPage").gameObject,iTween.Hash("x",-2.2f,"time",1.2,"delay",.05,"easytype",iTween.EaseType.easeInExpo));
										print("Is exists");
}
  
//////////////////////MenuUp()//////////////////////////////

						public static void MenuUp() {
      
									// Shows the coin button along with the menu.
									InMenuActive = true;
									morecoinposs = Screen.width;
									// Brings MenuPage to y 0.
									iTween.MoveTo(GameObject.Find("MenuPage").gameObject,iTween.Hash("y",0,"time",.800,"delay",.05,"easytype",iTween.EaseType.easeOutExpo));
				
}

/////////////////////MenuDown()////////////////////////////

						public static void MenuDown() {
      
							   		 	// Hides the coin button when the menu leaves.
							   		 	morecoinposs = -10;
					   					InMenuActive = false;
						   				// Slides MenuPage down to y -1.0894.
						   				iTween.MoveTo(GameObject.Find("MenuPage").gameObject,iTween.Hash("y",-1.0894f,"time",.800,"delay",.05,"easytype",iTween.EaseType.easeInExpo));
}

/////////////////////DownloadlvlUp()//////////////////////

						public static void DownloadlvlUp() {
										// The download page sets this to 2.9, and DownloadlvlDown
										// sets it to -1.6.
										Downloadlvlbtn.lvlnametext = 2.9f;
									downloadlvlactive = true;
									iTween.FadeTo(GameObject.Find("Downloadblurbg").gameObject,iTween.Hash("alpha",0.5f,"time",1.8f,"delay",.05,"easetype",iTween.EaseType.easeOutExpo));
									// The background blur fades to 0.5 alpha over 1.8 s while the
									// page rises to y 0.
									iTween.MoveTo(GameObject.Find("DownloadlvPage").gameObject,iTween.Hash("y",0,"time",.8f,"delay",.05,"easetype",iTween.EaseType.easeOutExpo));
       
									// With time 0 and delay 0, the horizontal slider jumps to its
									// spot instead of animating.
									iTween.MoveTo(GameObject.Find("sliderHorizontal").gameObject,iTween.Hash("y",-5.815f,"time",0,"delay",0,"easetype",iTween.EaseType.easeOutExpo));
}
   
////////////////////DownloadlvlDown()/////////////////////

						public void DownloadlvlDown() {
      
							   		 	// Instance method, so it needs an object reference such as
							   		 	// mee.
							   		 	downloadlvlactive = false;
												Downloadlvlbtn.lvlnametext = -1.6f;
									iTween.FadeTo(GameObject.Find("Downloadblurbg").gameObject, iTween.Hash("alpha", 0.0f, "time", .5f,"delay", .01, "easetype", iTween.EaseType.easeOutExpo));
          
									// Moves the page to y -1.083333 and the slider to -5.9, this
									// time over 0.8 s.
									iTween.MoveTo(GameObject.Find("DownloadlvPage").gameObject, iTween.Hash("y", -1.083333, "time", .8f, "delay", .05, "easetype", iTween.EaseType.easeOutExpo));
					   		 iTween.MoveTo(GameObject.Find("sliderHorizontal").gameObject

																		,iTween.Hash("y",-5.9,"time",.8f,"delay",.05,"easetype",iTween.EaseType.easeOutExpo));
}


/////////////////////CreatelvlUp()////////////////////////

						public static void CreatelvlUp() {

     
									// Works like DownloadlvlUp on the create-page objects. The
									// blur fades to 0.5 and the page rises to y 0.
									iTween.FadeTo(GameObject.Find("Creteblurbg").gameObject, iTween.Hash("alpha", 0.5f, "time", 1.8f, "delay", .05, "easetype", iTween.EaseType.easeOutExpo));
									iTween.MoveTo(GameObject.Find("CreatePage1").gameObject, iTween.Hash("y", 0, "time", 0.8f, "delay", .05, "easetype", iTween.EaseType.easeOutExpo));
									// Snaps the create slider to y -9.105 with no animation.
									iTween.MoveTo(GameObject.Find("slidercreateHorizontal").gameObject

																		,iTween.Hash("y",-9.105f,"time",0,"delay",0,"easetype",iTween.EaseType.easeOutExpo));


						}
  
/////////////////////CreatelvlDown()////////////////////

						public static void CreatelvlDown() {

						  // The blur fades out in 0.5 s, faster than the 1.8 s fade-in.
						  iTween.FadeTo(GameObject.Find("Creteblurbg").gameObject, iTween.Hash("alpha", 0.0f, "time", .5f,"delay", .01, "easetype", iTween.EaseType.easeOutExpo));
									// Sends CreatePage1 to y -1.08 and its slider to -10.105.
									iTween.MoveTo(GameObject.Find("CreatePage1").gameObject, iTween.Hash("y", -1.08, "time", .8f, "delay", .05, "easetype", iTween.EaseType.easeOutExpo));
										iTween.MoveTo(GameObject.Find("slidercreateHorizontal").gameObject

																		,iTween.Hash("y",-10.105f,"time",.8f,"delay",.05,"easetype",iTween.EaseType.easeOutExpo));
}

//////////////////////OptionsUp()///////////////

						public static void OptionsUp() {
						 // Sets the flag, then brings SettingsPage to y 0.
						 InOptionsActive = true;
						 iTween.MoveTo(GameObject.Find("SettingsPage").gameObject,iTween.Hash("y",0,"time",.8f,"delay",.05,"easytype",iTween.EaseType.easeOutExpo));
}

//////////////////////OptionsDown()////////////////////

						public static void OptionsDown() {
      
						 InOptionsActive = false;
						 // Moves SettingsPage only to y -0.3972841, a shorter drop than the other
						 // pages make.
						 iTween.MoveTo(GameObject.Find("SettingsPage").gameObject,iTween.Hash("y",-0.3972841f,"time",.8f,"delay",.05,"easytype",iTween.EaseType.easeInExpo));
}

/////////////////////DailychallangeUp//////////////////
						public void DailychallangeUp() {

								  // Hides the coin button while the popup is open.
								  // DailychallangeDown restores it.
								  morecoinposs = -10;
								
        // Scales the popup up to 0.55 by 0.6 with a spring ease over 0.4 s.
        iTween.ScaleTo(GameObject.Find("DialyChallengepopup").gameObject

            , iTween.Hash("x", 0.55f, "y", 0.6, "time", 0.4, "delay", 0.05, "easetype", "spring"));
        
        // Moves the play button to y 0.3428846 and the close button to y 0.7537314.
        iTween.MoveTo(GameObject.Find("DialychallengePlaylvlBtn").gameObject, iTween.Hash("y", 0.3428846f, "time", .5, "delay", .05, "easytype", "easeOutExpo"));
        
        iTween.MoveTo(GameObject.Find("dailypopupclose").gameObject, iTween.Hash("y", 0.7537314f, "time", .5, "delay", 0.05, "easytype", iTween.EaseType.easeOutExpo));



				}

				/////////////////////DailychallangeDown//////////////////
						public static void DailychallangeDown() {
       
								// Brings the coin button back when the popup closes.
								morecoinposs = Screen.width;
     
        // Scaling to 0 by 0 hides the popup again.
        iTween.ScaleTo(GameObject.Find("DialyChallengepopup").gameObject

            , iTween.Hash("x", 0f, "y", 0f, "time", .4, "delay", .01, "easetype", iTween.EaseType.easeInBack));
        
        // Moves the play button to y -0.3083245.
        iTween.MoveTo(GameObject.Find("DialychallengePlaylvlBtn").gameObject, iTween.Hash("y", -.3083245f, "time", .800, "delay", .01, "easytype", "easeinExpo"));
        
        // Moves the close button to y -0.2450356.
        iTween.MoveTo(GameObject.Find("dailypopupclose").gameObject, iTween.Hash("y", -0.2450356f, "time", .8, "delay", 0.01, "easytype", iTween.EaseType.easeInExpo));
        

 }

/////////////////////SelectthemeUp()///////////////
					 public static void SelectthemeUp() {
     
							 // Sets the flag, then slides SelectThemePage to y 0.3.
							 Inselectthemeactive = true;
        iTween.MoveTo(GameObject.Find("SelectThemePage").gameObject, iTween.Hash("y", 0.3f, "time", .8, "delay", .1f, "easytype", iTween.EaseType.easeOutExpo));

 }

/////////////////////SelectthemeDown()/////////////////

					 public static void SelectthemeDown() {

        // Clears the flag, then sends the page to y -1.4.
        Inselectthemeactive = false;
     
        iTween.MoveTo(GameObject.Find("SelectThemePage").gameObject, iTween.Hash("y", -1.4f, "time", .8, "delay", .05, "easytype", iTween.EaseType.easeInExpo));
		
}

/////////////////////screen resoloution////////////////

						private void resolutionIndependent() {
						
						 // Scales every non-bg texture by Screen.width/1280 and keeps its aspect
						 // ratio. The derivation gives width = Screen.width*w/1280 and height =
						 // Screen.width*h/1280. A 200x100 inset on a 1920 px screen becomes
						 // 300x150.
						 foreach (GUITexture element in allscreens) {

              // Textures tagged "bg" skip the scaling and fill the whole screen instead.
              if (element.gameObject.tag != "bg") {


                  // Fills xval, xdashval, ydashval and zval for this texture. 1280 and 480 are the
                  // reference width and the minscreen value.
                  buttoncalculations(element.pixelInset.width, element.pixelInset.height, 1280, 480);

                  // A negative half-size offset centres the rectangle on the texture's position.
                  element.pixelInset = new Rect(-(Screen.width / ydashval) / 2, -(Screen.width / zval) / 2, Screen.width / ydashval, Screen.width / zval);


              } else {

                  // Covers the full screen, centred on the object's position.
                  element.pixelInset = new Rect(-Screen.width / 2, -Screen.height / 2, Screen.width, Screen.height);


              }

          }
			  }
/////////////////////screen resoloution////////////////

  //////////////////////xfun()//////////
            private void xfun(float buttonwidth, float buttonheight) {
          
												// Width-to-height ratio. A zero height makes it
												// infinite, and the scaled height then comes out 0.
												xval = buttonwidth / buttonheight;
   
            }
 //////////////////xdashfun()//////////////////

            private void xdashfun(float buttonwidth, float pageres, float minscreen) {
         
												// Width scaled by 480/1280. For example 200 gives
												// 75.
												xdashval = buttonwidth * minscreen / pageres;
         
            }

 //////////////////////ydashfun()//////////////////

            private void ydashfun(float minscreen, float xdashval) {
         
								     // Here the parameter hides the field, but buttoncalculations
								     // passes the field, so the values are the same.
								     ydashval = minscreen / xdashval;
         
            }

 ////////////////////zfun()////////

  					private void zfun() {
         
										// Needs xval and ydashval from this pass, so it must run
										// last.
										zval = xval * ydashval;
         
            }

 /////////////buttoncalculations()//////////////////
 
  					private void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen) {
      
  				 // The call order is required. Each step reads the fields the previous steps set.
  				 xfun(buttonwidth, buttonheight);
  				 xdashfun(buttonwidth, pageres, minscreen);
  				 ydashfun(minscreen, xdashval);
  				 zfun();
     
     }
  
//////////////////validateTime()///////////////

/* here i'll get the playing time for challenge, so according to that i'll 
 * decide the daily challenge. */
	
		/* new daily challange code start */
		public void validateDailyChallange () {
		 // if key doesnt have a value try creating it
			if(!PlayerPrefs.HasKey("dailyTime"))
				{
				 // Creates missing keys as 0. On a first run the stored day 0 never equals a real
				 // day and every hour is at least 0, so the first branch allows play.
				 PlayerPrefs.SetInt("dailyTime",0);	
				}
					// Creates the stored day-of-month key with 0 if it is missing.
					if(!PlayerPrefs.HasKey("dailyDay"))
				{
				 PlayerPrefs.SetInt("dailyDay",0);	
				}
					// Creates the stored minute key with 0 if it is missing.
					if(!PlayerPrefs.HasKey("dailyMinute"))
				{
				 PlayerPrefs.SetInt("dailyMinute",0);	
				}
			// assigning values from reference to prefrences			
			dailyTime = PlayerPrefs.GetInt("dailyTime");
			// The stored day is a day of the month, 1 to 31, not a full date.
			int currentDay = PlayerPrefs.GetInt("dailyDay");       
		      
		      // Prints the stored hour next to the current hour.
		      print("dailyTimePRef"+dailyTime + "dailyTime"+DateTime.Now.Hour);
		      print("dailyDayPRef"+currentDay+"dailyDay"+DateTime.Now.Day);
		      /* if current day differs from the stored day and current hour is at least the stored hour
		      then playere can play because day is over and hour is mathched.else he has to wait */
		      if(DateTime.Now.Day != currentDay && DateTime.Now.Hour >= dailyTime)
		      {
              /* stored hour is not greater than current hour then play the game*/
               canPlayChallenge = true;
               // First rule: a different day and an hour at or past the stored one. Stored day 3
               // at 15:00 gives play on day 4 at 16:00 but a wait on day 4 at 10:00.
               print("You Can play it");
								 dailyTimerText.text="Proceed";
           }
           else if(DateTime.Now.Day > currentDay + 1)
           {
              // Second rule: two or more days later, whatever the hour, so day 6 at 10:00 allows
              // play. After a month change the current day is smaller, so only the first rule can
              // apply.
              print("You Can play it day is more");
              canPlayChallenge = true;
              dailyTimerText.text="Proceed";
           }
				 else { 
				         /* cant play the game*/
				 				 print("No you cant");
				 				 // Otherwise the player waits, and the timer text shows the hours
				 				 // left.
				 				 canPlayChallenge = false;
				 				 // Sets remainingTime and may rewrite dailyTimerText.
				 				 calculateRemainingTime();
               
             } 
             // Logs remainingMinutes, which is set only when calculateRemainingTime has run.
             print(" remaining minutes :: "+remainingMinutes);
        } 


/*
 *  Method to call all the time the player starts the challenge
 *  save current hour minutes and time for next challenge validation
 */   
  public void StoreTheTimings () {
          
       // Overwrites all three keys with the current hour, day and minute. The next
       // validateDailyChallange compares against these values.
       PlayerPrefs.SetInt("dailyTime", DateTime.Now.Hour);
       PlayerPrefs.SetInt("dailyDay",DateTime.Now.Day);
       PlayerPrefs.SetInt("dailyMinute",DateTime.Now.Minute);
      
    }
/*
  * Method to calculate the remaining hours minutes and days for player to
  * wait to play the challenge
*/    
  
 void calculateRemainingTime()
		{
		    
		     
		     // The change of 0 to 24 affects only the log line below.
		     int currentHour = DateTime.Now.Hour;
		     if(currentHour == 0)
		     {
		        currentHour = 24;
		      }
		     // A stored hour of 0 is treated as 24.
		     dailyTime = PlayerPrefs.GetInt("dailyTime");
		     // For example, stored 0 and now 5 gives dailyTime 24, the second branch, and 24-5-1 =
		     // 18.
		     if(dailyTime == 0 )
		     {
		      dailyTime = 24;
		     }
		     
		    // Stored 15 and now 18 gives 24-3-1 = 20. Stored 20 and now 10 uses the else branch,
		    // giving 20-10-1 = 9.
		    if(dailyTime <= DateTime.Now.Hour)
		     {        
		        remainingTime = (24 -(DateTime.Now.Hour -dailyTime))-1;
		        print("a");
		     }
		     else{
		     remainingTime = ((dailyTime)-(DateTime.Now.Hour))-1;
		      print("b");
		     }
		     print("remainingTime"+remainingTime + " dailyTime" +dailyTime + " curretHour" +currentHour);
		     // With 1 or fewer hours left, the text is not changed and keeps its earlier content.
		     if(remainingTime >1) 
		     dailyTimerText.text ="Wait "+ remainingTime +" Hr's".ToString();
		     // Stored minute minus current minute, which can be negative. Stored 10 and now 40
		     // gives -30.
		     remainingMinutes = (PlayerPrefs.GetInt("dailyMinute"))-DateTime.Now.Minute;
		     // Stored day minus current day, so it is negative or 0 on a later day in the same
		     // month.
		     remainingDay = (PlayerPrefs.GetInt("dailyDay")) -DateTime.Now.Day ;

}
/* daily challange code ends */


}
