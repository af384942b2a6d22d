/*
 * Pans the main camera by single-pointer drag with inertia, keeping it between XLimit and the x of
 * "LevelComplete_End", and above YLimit. While pressed, each frame's pointer delta times 0.03
 * moves the camera against the drag; on release that delta becomes a speed that decays by a tenth
 * per frame. CamSlide reports a drag of over 60 pixels in one frame.
 */
using UnityEngine;

public class RTCameraController : MonoBehaviour
{
	public static RTCameraController me = null;
	
	bool mouseDown;
	float initx=0 , currentx , currenty , inity = 0;
	float xdiff,ydiff;
	
	float XoutSpeed,YoutSpeed;
	
	public float XLimit;
	public float YLimit=-10;
	
	float XMaxLimt;
	float YMaxLimt=80;
	
	/// <summary>
	/// Resets speeds and re-anchors to the current pointer so toggling never leaves a jump or
	/// leftover coasting.
	/// </summary>
	public bool cameraSliderOnn{
		set{
			XoutSpeed = YoutSpeed = 0;
			xdiff = ydiff = 0;
			initx = inity = 0;
			initx = currentx = Input.mousePosition.x;
			inity = currenty = Input.mousePosition.y;
			 cameraSliderOn=value;
		}
	}
	
	private bool cameraSliderOn = true;
	
	private float moveOffset = 0.03f;
	
	public float perspectiveZoomSpeed = 0.5f;
	public float orthoZoomSpeed = 0.5f;
	
	Camera camera;
	public static bool CamSlide;
	void Start ()
	{
		me = this;
		Invoke ("SetXMaxLimit", 1f);
	}
	
	void SetXMaxLimit ()
	{
		XMaxLimt = GameObject.Find ("LevelComplete_End").transform.position.x;
	}
	void swipedit(){
		TutorialCheck.mee.MainPopUp.texture =TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
		print (TutorialCheck.HelpCount + " count num");
	}
	void Update ()
	{
		
		// Multi-touch is ignored so pinches don't pan.
		if (Input.touchCount > 1)	
			return;
		
	
		// Presses are ignored in test mode or while paused, but a release always ends the drag.
		if (!MainView.nowinTestMode  && !Editortarget.ispaused && Input.GetMouseButtonDown(0)) {
		mouseDown=true;
			initx = Input.mousePosition.x;
			inity = Input.mousePosition.y;
		}
		if (Input.GetMouseButtonUp (0)) {
			// The last frame's delta becomes coasting speed: a 50 px delta gives 1.5 units per
			// frame.
			XoutSpeed = xdiff * moveOffset;
			YoutSpeed = ydiff * moveOffset;
			mouseDown = false;
            CamSlide = false;
		}
		
		if (cameraSliderOn) {
			if (mouseDown) {
				currentx = Input.mousePosition.x;
				currenty = Input.mousePosition.y;

				xdiff = currentx - initx;
				ydiff = currenty - inity;
				
				initx = currentx;
				inity = currenty;
			    if(xdiff>60||xdiff<-60||ydiff>60||ydiff<-60) {
              CamSlide=true;
              }	
				// With the pointer in the left tenth of the screen, or the top quarter while the
				// inventory is open, the camera does not move that frame.
				if (initx < Screen.width * 0.1f || (InventoryList.isOpen && inity > Screen.height - Screen.height * 0.25f))
					return;

				// Camx is the x the camera would reach; past XLimit the move applies, otherwise it
				// snaps to XLimit, and the first pan at tutorial step 3 advances the tutorial.
				float Camx = Camera.main.transform.position.x - xdiff * moveOffset;
				if (Camx > XLimit) {
					Camera.main.transform.position -= new Vector3 (xdiff * moveOffset, 0, 0);
					if(TutorialCheck.inTutorialMoode &&  TutorialCheck.HelpCount==3){
						TutorialCheck.mee.helpArrow.GetComponent<GUITexture>().enabled=true;
						TutorialCheck.mee.helpArrow.gameObject.transform.position=new Vector3(0.270f,0.71f,0f);
						TutorialCheck.HelpCount++;
						Invoke("swipedit",1f);
					}
				}
				else
					Camera.main.transform.position = new Vector3 (XLimit, Camera.main.transform.position.y, Camera.main.transform.position.z);
				
				if (Camx > XMaxLimt) {
					Camera.main.transform.position = new Vector3 (XMaxLimt, Camera.main.transform.position.y, Camera.main.transform.position.z);
				}
				
				// Dragging bounds y only from below; the cap of 80 applies while coasting outside
				// test mode.
				float Camy = Camera.main.transform.position.y - ydiff * moveOffset;
				if (Camy > YLimit) {
					Camera.main.transform.position -= new Vector3 (0, ydiff * moveOffset, 0);	
				}
				else
					Camera.main.transform.position = new Vector3(Camera.main.transform.position.x,YLimit,Camera.main.transform.position.z);					
			} else {
				if (initx < Screen.width * 0.1f || (InventoryList.isOpen && inity > Screen.height - Screen.height * 0.25f))
					return;
				
				Camera.main.transform.position -= new Vector3 (XoutSpeed, 0, 0);
				// Speed shrinks by a tenth each frame: 1.5, 1.35, 1.215.
				XoutSpeed *= 0.9f;
				Camera.main.transform.position -= new Vector3 (0, YoutSpeed, 0);	
				YoutSpeed*=0.9f;
				
				if (Camera.main.transform.position.y < YLimit && !MainView.nowinTestMode) 
				{
							Camera.main.transform.position = new Vector3 (Camera.main.transform.position.x, YLimit, Camera.main.transform.position.z);
							YoutSpeed = 0;
				} 
				if (Camera.main.transform.position.y > YMaxLimt && !MainView.nowinTestMode) 
				{
					Camera.main.transform.position = new Vector3 (Camera.main.transform.position.x, YMaxLimt , Camera.main.transform.position.z);
					YoutSpeed = 0;
				}
			
				// Hitting an x bound zeroes that speed so coasting stops at the edge.
				if (Camera.main.transform.position.x < XLimit) {
					Camera.main.transform.position = new Vector3 (XLimit, Camera.main.transform.position.y, Camera.main.transform.position.z);
					XoutSpeed = 0;
				}
				
				if (Camera.main.transform.position.x > XMaxLimt) {
					Camera.main.transform.position = new Vector3 (XMaxLimt, Camera.main.transform.position.y, Camera.main.transform.position.z);
					XoutSpeed = 0;
				}
			}
		}
	}
	
	
}
