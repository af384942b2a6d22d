/*
 * Drives an on-screen move/rotate controller for placed objects, handling all input in Update. A
 * left-button press casts a ray from cameraUsing. A hit on an object in InventortList selects it,
 * a hit on the controller's RotatingPlane starts rotation, and a hit on the object or on
 * TranslatingPlane starts a drag. A miss, or a hit on Plane003 or Crash, parks the controller at x
 * -200 and gives control back to the camera slider. While a drag or rotation flag is set, each
 * frame moves or turns highLightedObject and keeps the controller on it, and a release clears the
 * flags and resets plane transparency; two tutorial systems limit which objects may be picked and
 * advance their steps on release.
 */
using UnityEngine;
using System.Collections.Generic;
public class RTController : MonoBehaviour {
	/// <summary>
	/// Only objects in this list can be picked by the mouse-down raycast; a hit on anything else
	/// never becomes the selection.
	/// </summary>
	public static List<GameObject> InventortList = new List<GameObject>();
	public static GameObject currentSelectedObject=null;
	/// <summary>
	/// The object the controller moves and rotates. Nothing here ever clears it, so a later click
	/// on the controller's planes still acts on the last object picked.
	/// </summary>
	public static GameObject highLightedObject = null;
	/// <summary>
	/// True while the controller is shown on an object; every place that parks the controller at x
	/// -200 sets it false.
	/// </summary>
	public static bool ControllerOnScreen=false;
	
	GameObject RTcontrollers;
	bool isVisible;
	
	/// <summary>
	/// Set on mouse down and cleared on mouse up; while one is set, Update turns or moves
	/// highLightedObject every frame.
	/// </summary>
	bool isRotating, isTranslating;
	/// <summary>
	/// Gap between the object's z angle and the mouse angle when a rotation starts, so the object
	/// turns by how far the mouse travels around the controller rather than jumping to the mouse's
	/// absolute angle.
	/// </summary>
	float rotoffset =0f;	
	
	/// <summary>
	/// Object used by DeleteObject and by the tutorial name checks; each mouse down clears it,
	/// except in the tutorial steps that keep the earlier pick.
	/// </summary>
	public static GameObject selectedObject=null;
	
	/// <summary>
	/// World-space gap from the pointer to the object at grab time, added back while dragging so
	/// the object does not jump onto the pointer.
	/// </summary>
	Vector2 transOffset;
	bool thisSelected = false;
	/// <summary>
	/// These are only ever 0, so rotation changes just the z axis.
	/// </summary>
	float rotX =0f, rotY=0f;
	Ray ray;
	RaycastHit rayinfo;
	Vector3 angleVector;
	GameObject clsoobtn;
	public Camera cameraUsing;
		
	void Start(){
	
		// Publishes this component through the static instance field.
		instance = this;
		// Starts parked at x -200, the position used throughout this class to hide the controller.
		gameObject.transform.position = new Vector3(-200,0,0);
		ControllerOnScreen = false;
			
	}
	
	
	Vector3 prevPosition;
	public static bool SnapOn=false;
	
	
	float objMinY =-5.2f;
	 public static bool MouseRealsedNow=false;//tutorial
	 
	 
	void Update ()
	{
		//to restrict multitouch...
		if (Input.touchCount > 1) return;
		
	// Poslock and Rotlock become "Locked" when the Tutorialhelp move and rotate goals below are
	// met. Once both are locked, the help advances and this component disables itself, so no
	// further input is handled.
	if (Poslock == "Locked" && Rotlock == "Locked")
	{
	        if(Tutorialhelp.Obj&& Tutorialhelp.HelpMode){
				 Tutorialhelp.Obj.HideRTController();
				 Tutorialhelp.Helpcount++;
				 Tutorialhelp.Obj.Nexthelp();
					
				}
		     GetComponent<RTController>().enabled=false;
			return;
	}
		
		
		//snapping vertexes etc 
		if(SnapOn && selectedObject)
			prevPosition = selectedObject.transform.position;
			
		//if intest mode then nothing...
		if(MainView.nowinTestMode)
		{
			// In test mode the controller is parked and all input is ignored on every frame.
			gameObject.transform.position = new Vector3(-200,0,-3);
			ControllerOnScreen = false;
			return;
		}
		
	   // A release ends any drag or rotation and sets thisSelected if a drag was running. Both
	   // planes go back to alpha 0.3 from the 0.8 they show while in use.
	   if(Input.GetMouseButtonUp(0))
	   {
			GameObject.Find("Soundmanager").SendMessage("Stopsound");
	
			 if(isTranslating)
				thisSelected=true;
			isRotating = false;
			isTranslating = false;
			rotoffset = 0;
			//restoring plane colors
			GameObject tplane= GameObject.Find("TranslatingPlane");
			Color temp = tplane.transform.gameObject.GetComponent<Renderer>().material.color;
			temp.a = 0.3f;
			tplane.transform.gameObject.GetComponent<Renderer>().material.color = temp;
			
			tplane= GameObject.Find("RotatingPlane");
			temp = tplane.transform.gameObject.GetComponent<Renderer>().material.color;
			temp.a = 0.3f;
			tplane.transform.gameObject.GetComponent<Renderer>().material.color = temp;
			MouseRealsedNow=true;//tutorial
			
			if(selectedObject!=null)
			{
				// If the object is left below the current kill height, that height is lowered to 5
				// units under it. For example, a Deadpoint of -10 with the object at -12 becomes
				// -17.
				if(selectedObject.transform.position.y<TutorialCheck.Deadpoint)
				{
					TutorialCheck.Deadpoint =selectedObject.transform.position.y-5f;
					print(selectedObject.transform.position.y+" kill point");
				}
			
			
			}
			
			
		 //  tutorial
			if(Tutorialhelp.Obj && Tutorialhelp.HelpMode)
					{
						// Tutorialhelp move goal: a release with the controller inside x 20 to 30
						// and y -5 to -2 sets help step 3 and locks position.
						if (gameObject.transform.position.x>=20 && gameObject.transform.position.x<=30 &&
						    gameObject.transform.position.y<=-2 &&  gameObject.transform.position.y>=-5 
							)
						{
							Tutorialhelp.Helpcount=3;
							Poslock = "Locked";
												
						   print(" objectmatched  ");
						}
					}
			
			// TutorialCheck steps advance on release. Step 1 needs the controller inside x 4.5 to
			// 6.6 and y -5.7 to -4.5, and step 2 advances on any release. Step 5 needs x at least
			// 16, y at most -3.2 and a z angle over 16, and step 7 needs x at least 6.5 and y at
			// most 0. Each advance shows allTextures[HelpCount].
			if(TutorialCheck.inTutorialMoode)
			{
				if(TutorialCheck.HelpCount==1)
				{
					if (gameObject.transform.position.x>=4.5f && gameObject.transform.position.x<=6.6f &&
						gameObject.transform.position.y<=-4.5f && gameObject.transform.position.y>=-5.7f)
					{
						TutorialCheck.HelpCount++;
						TutorialCheck.mee.MainPopUp.texture =TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
						 TutorialCheck.mee.helpArrow.GetComponent<GUITexture>().enabled =true;
						 TutorialCheck.mee.helpArrow.GetComponent<GUITexture>().texture = TutorialCheck.mee.Arrowdirection[0];
						 TutorialCheck.mee.helpArrow.gameObject.transform.position = new Vector3(0.67f,0.62f,0);
						
						print(" objectmatched  ");
					}
				}
				else if(TutorialCheck.HelpCount==2)
				{
					TutorialCheck.mee.helpArrow.GetComponent<GUITexture>().enabled =false;
					TutorialCheck.HelpCount++;
					TutorialCheck.mee.MainPopUp.texture =TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
				}
				else if(TutorialCheck.HelpCount==5)
				{
					if (gameObject.transform.position.x>=16f && gameObject.transform.position.y<=-3.2f)
					{
						if(gameObject.transform.localEulerAngles.z >16f)
						{
						print("entering  ");
						 TutorialCheck.HelpCount++;
						TutorialCheck.mee.MainPopUp.texture =TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
						}
					}
				}
				else if(TutorialCheck.HelpCount==6)
				{
					 TutorialCheck.mee.helpArrow.GetComponent<GUITexture>().enabled =true;
					 TutorialCheck.mee.helpArrow.gameObject.transform.position = new Vector3(0.05f,0.71f,0);
					 TutorialCheck.mee.helpArrow.gameObject.transform.position = new Vector3(0.3f,-0.01f,0);
					 TutorialCheck.mee.helpArrow.GetComponent<GUITexture>().texture = TutorialCheck.mee.Arrowdirection[1];
					// Step 6 jumps straight to step 9 and destroys the selected object after
					// removing it from MainView.allobjs.
					TutorialCheck.HelpCount =9;
					TutorialCheck.mee.MainPopUp.texture =TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
					
					TutorialCheck.mee.planess[2].SetActive(false);
						
					
					MainView.allobjs.Remove(selectedObject);
					Destroy(selectedObject);
					selectedObject =null;
					currentSelectedObject = null;
					TutorialCheck.mee.MainPopUp.texture =TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
				}
				else if(TutorialCheck.HelpCount==7)
				{
					if (gameObject.transform.position.x>=6.5f && gameObject.transform.position.y<=0f)
					{
						 TutorialCheck.mee.helpArrow.GetComponent<GUITexture>().enabled =true;
						 TutorialCheck.mee.helpArrow.GetComponent<GUITexture>().texture = TutorialCheck.mee.Arrowdirection[0];
						 TutorialCheck.mee.helpArrow.gameObject.transform.position = new Vector3(0.9f,0.5f,0);
							
							 TutorialCheck.HelpCount++;
						TutorialCheck.mee.MainPopUp.texture =TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
				
					}
				}
			}
	   }
	if(Input.GetMouseButtonDown(0))
	{
	
	// Ignores presses in a strip at the bottom of the screen, since mouse y counts up from the
	// bottom. On a 1000 px tall screen the limit is 1000 - 1000/1.05 ≈ 47.6 px.
	if (Input.mousePosition.y < Screen.height - Screen.height/1.05f)
			return;
	
	MouseRealsedNow = false;//tutorial
			//compute closebtnbox points...
			float maxY = MainView.closeBtnBox.y + Screen.height*0.15f;
			float maxX = MainView.closeBtnBox.x + Screen.width*0.2f;
		Vector2 MousePos1 = new Vector2(Input.mousePosition.x,Screen.height-Input.mousePosition.y);
		if(Input.mousePosition.x >= MainView.closeBtnBox.x && Input.mousePosition.x <= maxX 
				&& MousePos1.y >= MainView.closeBtnBox.y && MousePos1.y <= maxY)
		{
			// This runs before the selection is cleared below, so it deletes the object selected
			// before this press, and the press is still processed afterwards.
			DeleteObject();
		}
				
			ray = cameraUsing.ScreenPointToRay(Input.mousePosition);
			
			// Selection is cleared on every press except in tutorial steps 1, 5, 7 and 8, which
			// keep the earlier pick.
			if (TutorialCheck.inTutorialMoode && TutorialCheck.HelpCount !=1 && TutorialCheck.HelpCount !=5 && TutorialCheck.HelpCount !=7 && TutorialCheck.HelpCount !=8)
			{
			currentSelectedObject=null;
			selectedObject=null;
			Inventory.point = new Vector2(0,0);
			}
			else if (!TutorialCheck.inTutorialMoode){
           
				currentSelectedObject=null;
				selectedObject=null;
				Inventory.point = new Vector2(0,0);
			}
				
			// A hit counts as a pick only if the hit object is in InventortList; that object then
			// becomes current, highlighted and selected.
			if(Physics.Raycast(ray,out rayinfo,Mathf.Infinity) )
            {
				for(int i=0;i<InventortList.Count;i++)
				{
					if(InventortList[i] == rayinfo.transform.gameObject)
					{
						
						currentSelectedObject =InventortList[i];
						
						highLightedObject=currentSelectedObject;
							selectedObject=currentSelectedObject;
					
						break;
					}
				}
			}
			// A miss, or a hit on Plane003 or Crash, deselects: the controller is parked, drags
			// stop, the camera slider turns back on and the GUITextures under Playarecontrols are
			// enabled. Tutorial steps 1, 5, 7 and 8 skip all of this.
			if(rayinfo.transform==null || rayinfo.transform.name =="Plane003" || rayinfo.transform.name =="Crash")
			{
			   
				if(TutorialCheck.inTutorialMoode)
					{
						if(TutorialCheck.HelpCount==1 || TutorialCheck.HelpCount==5 || TutorialCheck.HelpCount==8 || TutorialCheck.HelpCount==7)
						{
							return;
						}
					}
				gameObject.transform.position = new Vector3(-200,0,-3);
				ControllerOnScreen = false;
				isRotating = false;
				isTranslating = false;
				RTCameraController.me.cameraSliderOnn = true;
	 
		 foreach (Transform playbackbuttonChild in GameObject.Find("Playarecontrols").transform) {
						 	playbackbuttonChild.GetComponent<GUITexture>().enabled =true;
				}
				
			}
			else{
				
				// Tutorial steps limit which object may be picked: Curve90 at step 1,
				// One4CircleSmall at step 5 and BoxBiglThin at step 7. Step 8 ignores the press,
				// and any other step above 1 clears the selection and returns.
				if(TutorialCheck.inTutorialMoode){
					
					if(TutorialCheck.HelpCount==1)
					{
						if(!selectedObject || selectedObject.name != "Curve90")
							return;
					}
					else if(TutorialCheck.HelpCount==5)
					{
						if(!selectedObject)
							return;
					print(selectedObject.name + " aaaaaaaaaa");
						if(selectedObject.name != "One4CircleSmall")
							return;
					}
					
					else if(TutorialCheck.HelpCount==7)
					{
						if(!selectedObject || selectedObject.name != "BoxBiglThin")
						{
						 currentSelectedObject=null;
						selectedObject=null;
							return;
						}
					}	
					else if(TutorialCheck.HelpCount==8)
					{
					
					return;
					}
					else if (TutorialCheck.HelpCount >1)
					{
						 currentSelectedObject=null;
						selectedObject=null;
							return;
						
					}
					
				}
				// The camera slider is turned off while the controller handles this press.
				RTCameraController.me.cameraSliderOnn = false;
				if(highLightedObject && rayinfo.transform.name=="RotatingPlane")
				{
				selectedObject=highLightedObject;
				Color temp = rayinfo.transform.gameObject.GetComponent<Renderer>().material.color;
				temp.a = 0.8f;
				rayinfo.transform.gameObject.GetComponent<Renderer>().material.color = temp;
				
				Vector2 v1;
				Vector3 screenPointOfObj = cameraUsing.WorldToScreenPoint(this.gameObject.transform.position);
				v1 = Input.mousePosition;
				// Atan2 gives the mouse direction around the controller in degrees from -180 to
				// 180. angle2 is that direction negated and wrapped into 0 to 360, so 90 gives 270
				// and -90 gives 90.
				float angle = Mathf.Atan2(v1.y-screenPointOfObj.y, v1.x-screenPointOfObj.x);
		        angle*=Mathf.Rad2Deg;
		        
				float angle2 =0;
		        if(angle<0)
		        {
		            angle2 = angle*-1;
		        }
		        else
		        {
		            angle2 = 360f-angle;
		        }
		        
				// Adding the object's z angle makes later frames set z to the start angle plus the
				// mouse's travel. With the mouse at 90 and z at 30, the offset is 300; moving the
				// mouse to 120 then gives 420, which is 60 degrees.
				rotoffset = angle2+ highLightedObject.transform.eulerAngles.z;
				
				ControllerOnScreen = true;	
				isRotating = true;
				
				
				}
				else{
					if(highLightedObject)
					{
						if(rayinfo.transform==highLightedObject.transform || rayinfo.transform.name=="TranslatingPlane")
						{
							GameObject.Find("Soundmanager").SendMessage("Checksoundloop",2);
							
						selectedObject=highLightedObject;
						// The object's z distance from the camera is used as the screen depth, so
						// the pointer is converted at the object's own distance.
						float depth = highLightedObject.transform.position.z - cameraUsing.transform.position.z;
						   Vector3 pos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, depth);
							   Vector3 mouseWorld = cameraUsing.ScreenToWorldPoint(pos);
							   
						transOffset.x =highLightedObject.transform.position.x - mouseWorld.x;
						transOffset.y =highLightedObject.transform.position.y - mouseWorld.y;
						
						prepos=pos;
						isTranslating = true;
						// The controller's angles are the object's plus the camera's, the same sum
						// the rotation code uses.
						gameObject.transform.eulerAngles = highLightedObject.transform.eulerAngles + cameraUsing.transform.eulerAngles;
						
						Transform temp = gameObject.transform.Find("TranslatingPlane");
						Color tempcol = temp.gameObject.GetComponent<Renderer>().material.color;
						tempcol.a = 0.8f;
						temp.gameObject.GetComponent<Renderer>().material.color = tempcol;
						
						
						ControllerOnScreen = true;	
						}
						else
						{
							// A press that hits neither the object nor a plane hides the
							// controller if it is shown.
							if(ControllerOnScreen)
							{
							gameObject.transform.position=new Vector3(-200,0,-3);
							ControllerOnScreen = false;
							isRotating = false;
							isTranslating = false;
							RTCameraController.me.cameraSliderOnn = true;
							
							}
						}
					}
					else
					{
						if(ControllerOnScreen)
						{
							gameObject.transform.position=new Vector3(-200,0,-3);
							ControllerOnScreen = false;
							isRotating = false;
							isTranslating = false;
							RTCameraController.me.cameraSliderOnn = true;
						}
					}
				}
			
				}
			}
		
		
		// Each frame the current mouse angle is put into 0 to 360 and added to rotoffset. The
		// controller gets that angle plus the camera's angles, while the object gets it as its
		// local angles.
		if(isRotating)
		{
			GameObject.Find("Soundmanager").SendMessage("Checksoundloop",3);
			Vector2 v1;
			Vector3 screenPointOfObj = cameraUsing.WorldToScreenPoint(this.gameObject.transform.position);
			v1 = Input.mousePosition;
			float angle = Mathf.Atan2(v1.y-screenPointOfObj.y, v1.x-screenPointOfObj.x);
			angle*=Mathf.Rad2Deg;
			
			float angle2 =0;
			if(angle<0)
			{
				angle2 = angle*-1;
				angle = 360f-angle2;
			}
			
			angleVector = new Vector3(rotX,rotY,angle);
			angleVector.z+=rotoffset;
			gameObject.transform.eulerAngles = angleVector + cameraUsing.transform.eulerAngles;
			highLightedObject.transform.localEulerAngles = angleVector;
	
	
	  //tut
	   
		if(Tutorialhelp.Obj && Tutorialhelp.HelpMode)
		{
		// Tutorialhelp rotate goal: a controller z angle between 20 and 25 locks rotation and sets
		// help step 2.
		Vector3 tutrot =transform.eulerAngles;
			
		
		if(tutrot.z >20 && tutrot.z <25)  
		{
		  Rotlock = "Locked";
		  Tutorialhelp.Helpcount =2;
		}
			}
		
		}
		if(isTranslating)
		{
		
			if(TutorialCheck.inTutorialMoode)
			{
				TutorialCheck.mee.helpArrow.enabled =false;
			}
			
			// Drags stop at y -2205; below that, the controller and the object are held at that
			// height.
			if(gameObject.transform.position.y < -2205)
			{
				gameObject.transform.position = new Vector3(gameObject.transform.position.x,-2205,gameObject.transform.position.z);
				highLightedObject.transform.position = gameObject.transform.position;
			}
			else{
			
				try{     
					float depth = highLightedObject.transform.position.z - Camera.main.transform.position.z;
						   Vector3 pos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, depth);
						   // Without snapping, the object follows the pointer plus transOffset
						   // with z forced to 0, and the controller follows the object.
						   if(!SnapOn) 
						  {
					   		Vector3 mouseWorld = cameraUsing.ScreenToWorldPoint(pos);
							highLightedObject.transform.position = new Vector3(transOffset.x+ mouseWorld.x, transOffset.y + mouseWorld.y, 0);
							gameObject.transform.position = highLightedObject.transform.position;
					
						
						   }
						  else
				         
							{
							// With snapping on, a pointer that has not moved ends Update early.
							if(prepos == pos) return;
							
								// The snapped point adds screenPoint and offset from OnMouseDown
								// plus transOffset, then rounds x and y. With gridSize 1, an x of
								// 3.6 becomes 4.
								curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z - cameraUsing.transform.position.z);				
								curPosition = cameraUsing.ScreenToWorldPoint(curScreenPoint) + offset + (Vector3)transOffset;
								curPosition.x = Mathf.Round (curPosition.x)*gridSize;
								curPosition.y = Mathf.Round (curPosition.y)*gridSize;
								
							highLightedObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
							gameObject.transform.position = highLightedObject.transform.position;
					
							prepos=pos;
							}
				}
				
				catch(MissingReferenceException)
				{
					// Reading a destroyed object's transform throws MissingReferenceException, for
					// example after DeleteObject; this parks the controller and ends the drag.
					gameObject.transform.position=new Vector3(-200,0,-3);
					ControllerOnScreen = false;
					isRotating = false;
					isTranslating = false;
					RTCameraController.me.cameraSliderOnn = true;
				}
			}
		}
	
	}
	
	
	/// <summary>
	/// Plays a sound, then deletes in the tutorial only at step 8, advancing to step 9; other
	/// tutorial steps delete nothing. Outside the tutorial it removes selectedObject from
	/// MainView.allobjs, destroys it and clears selectedObject.
	/// </summary>
	public void DeleteObject()
	{
		GameObject.Find("Soundmanager").SendMessage("Checksound",1);
		
		if(TutorialCheck.inTutorialMoode)
		{
			if(TutorialCheck.HelpCount==8)
			{
						
						TutorialCheck.mee.helpArrow.gameObject.transform.position = new Vector3(0.29f,-0.01f,0);
						 TutorialCheck.mee.helpArrow.GetComponent<GUITexture>().texture = TutorialCheck.mee.Arrowdirection[1];
						TutorialCheck.HelpCount++;
						TutorialCheck.mee.MainPopUp.texture =TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
					
						TutorialCheck.mee.planess[2].SetActive(false);
						
					
					MainView.allobjs.Remove(selectedObject);
					Destroy(selectedObject);
					selectedObject =null;
					currentSelectedObject = null;
			}
		}
		else
		{
			MainView.allobjs.Remove(selectedObject);
			Destroy(selectedObject);
			selectedObject =null;
		}
	}
	
	
	
	/// <summary>
	/// Unity calls this when the mouse is pressed over this object's collider. It stores the
	/// controller's screen position and the world offset from the pointer, which the snapping drag
	/// reads.
	/// </summary>
	private void OnMouseDown() {
		scanPos = gameObject.transform.position;
		

        //Convert the current position to screen space
        screenPoint = cameraUsing.WorldToScreenPoint(scanPos);

        //The offset between mouse position and object position in 3d space
        offset = scanPos
            - cameraUsing.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z - cameraUsing.transform.position.z));
    }
	Vector3 screenPoint;
	Vector3 offset;
    Vector3[] SelectedObjectVertices;

    Vector3 currentObjectVertices;
		
	Vector3 scanPos;
			 /// <summary>
			 /// Snap step; positions are rounded to whole units before being multiplied by it.
			 /// </summary>
			 float gridSize =1;
			Vector3 curPosition;
			Vector3 curScreenPoint;
	public static RTController instance;
	    /// <summary>
	    /// Pointer screen position from the last drag update, used to skip snapping when the
	    /// pointer has not moved.
	    /// </summary>
	    Vector3 prepos;
	 string Poslock;
	 string Rotlock;
	
	
	
	GameObject prevObject;

}
