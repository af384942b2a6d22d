/*
 * Uses the rider's trigger collider to decide three outcomes: touching an end marker completes the
 * level, touching a "Finish" tag ends rider control, and touching anything outside a set of
 * allowed names and tags counts as a crash. After three seconds, completion runs one of three
 * result handlers, chosen by the scene name and by Menu.Isdialymode. State is shared with other
 * scripts through static flags, and Start resets part of it. Update sends taps to clickcontrol,
 * which handles the "create level" button at the end of the tutorial.
 */
using UnityEngine;

public class BodyTriggerCs : MonoBehaviour {
	public static bool finish;
	private bool nextLevel;
    public static BodyTriggerCs mee;
	/// <summary>
	/// Static flags keep their values across scene loads, so Start clears Islevelcompleted,
	/// finish and EditorlevelComplete for each new scene.
	/// </summary>
	public static bool UserCreatedLevelComple, Islevelcompleted;
	private GameObject coinEffectObject;
    /// <summary>
    /// Set on completion in any scene except LEVEL_USERS, and from then on stops crash detection
    /// until Start, the tutorial button in clickcontrol or the result screen's buttons clear it.
    /// </summary>
    public static bool EditorlevelComplete = false;



    void  Start (){
		Islevelcompleted = false;
		finish = false;
		EditorlevelComplete = false;
        mee = this;
       
		coinEffectObject=GameObject.Find("coinParticlesEffect");



    }
#region OnTriggerEnter
	void  OnTriggerEnter ( Collider obj  ){
        
		print(obj.name + "  +++ lvl complete??");
		if (obj.name == "LevelComplete_End" || obj.name == "LevelComplete_End1"){
			print ("lvl complete??");
			Islevelcompleted=true;
			// Built-in and tutorial levels show the completion view. User levels go to either the
			// daily-challenge result or the downloaded-level result.
			if (Application.loadedLevelName != "LEVEL_USERS"){


				print ("LevelCompleted");
				EditorlevelComplete = true;
			
				Invoke ("Levelcomplete",3);
			}
			else
			{
			
				UserCreatedLevelComple=true;
				print(Menu.Isdialymode+" is dailymode");
				if(Menu.Isdialymode)
				{
				
					Invoke ("Dailymodecompleted",3);
				}
				else
				{
		
					Invoke("Downloadedlevel",3);
				}
				
				
			}
		}

		// The "Finish" tag counts only if the rider has not crashed; touching it takes control
		// away from the player.
		if (obj.gameObject.tag == "Finish" && !Motorcycle_Controller.crash){
			finish = true;
			Motorcycle_Controller.isControllable = false;
		}
		else if (!Motorcycle_Controller.crash&&!EditorlevelComplete){

			// Coins, the rider's own limbs and spine, save points and inventory items never count
			// as crashes. Anything else sets crash once and adds to Leveltarget.count; later
			// contacts are skipped until crash is cleared again.
			if (obj.gameObject.tag !="Coin" && obj.name !="Head001"&& obj.name!="Spine003"&&obj.name !="LeftArm001" && obj.name !="Savepoint1"&& obj.name !="RightArm001"&&  obj.tag!="Inventory" && obj.tag!="Savepoint1" ){
			

				Motorcycle_Controller.crash = true;
				Leveltarget.count++;
				print ("Now Crash :: " + obj.name);
			}
		}
	}
#endregion

	public void Levelcomplete()
	{
     


		print ("tut completed 111  "+TutorialCheck.inTutorialMoode);

		// In tutorial mode the completion panel is replaced by animations: the image and button
		// slide in over 1 second after a 0.5 second delay, and an overlay fades to 0.3 alpha.
		if(!TutorialCheck.inTutorialMoode)
		{
			MainView.mee.NewlevelCompletesetup.SetActive (true);
			
			foreach (Transform items in (MainView.mee.NewlevelCompletesetup.transform))
			{
				items.GetComponent<GUITexture>().enabled=true;
				
			}
			
			
			foreach (Transform items in (GameObject.Find("Controls").transform))
			{
				items.GetComponent<GUITexture>().enabled=false;
				
			}

		}
		else
		{
		
			iTween.MoveTo(GameObject.Find ("tutorcompleteimage").gameObject,iTween.Hash("y", 0.352613, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find ("createlvlyes").gameObject,iTween.Hash("y", 0.26, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
			iTween.FadeTo(GameObject.Find ("createAlpha").gameObject,iTween.Hash("alpha", 0.3, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));

		
		}

	}


	void Update()
	{
				if(Input.GetMouseButtonDown(0))
				{
					clickcontrol(Input.mousePosition);
				}




	}


void clickcontrol(Vector2 pos)
{

      

         // Only the TutorialScene responds. A tap inside the createlvlyes rectangle clears the
         // tutorial, test and completion flags, then loads the Loading scene with LevelEditor as
         // its target.
         if(Application.loadedLevelName == "TutorialScene")
         {

            if(GameObject.Find ("createlvlyes"))
            {

			    if(GameObject.Find ("createlvlyes").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
			       {
						TutorialCheck.inTutorialMoode=false;
				        MainView.nowinTestMode=false;
					    EditorlevelComplete = false;
						loading.levelname="LevelEditor";
						Application.LoadLevel("Loading");

                     }
                }


          }
}




	public void Dailymodecompleted()
	{
     
		Level_User.Isdailychallenge=true;
		Application.LoadLevel("Userlevelcomplete");


	}

	public void Downloadedlevel()
	{
     
		print("BodyTrigger Downloadedlevel existing complete");


		// Shows the completion panel, stops the camera from following the rider, moves the camera
		// to the origin and hides the on-screen controls.
		Crashsetup.mee.NewlevelCompletesetup.SetActive (true);
		
		GameObject.Find("Main Camera").GetComponent<SmoothFollowCs>().enabled=false;
		
		GameObject.Find("Main Camera").transform.position = Vector3.zero;
		
		foreach (Transform items in (GameObject.Find("Controls").transform))
		{
			
			items.GetComponent<GUITexture>().enabled=false;
			
		}
		
		
	}

}
