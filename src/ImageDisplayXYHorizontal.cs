/*
 * Draws a horizontal, swipeable strip of textures with immediate-mode GUI. A SwipeControlXY turns
 * drags into a smoothed x value that picks the current image. Awake loads the textures and sizes
 * the image rect from the first one. It then sets the swipe control's spacing, range and input
 * area before calling Setup. Each OnGUI applies a translation and rotation matrix shared with the
 * swipe control. It draws either every image as a clickable row or a cross-fade between the
 * current image and its neighbours, then a row of page dots.
 */
using UnityEngine;

public class ImageDisplayXYHorizontal : MonoBehaviour 
{
	public bool centerMatrixOnScreen = true;
	public Vector3 matrixPosition = Vector3.zero;
	private Quaternion quat = Quaternion.identity;
	private Matrix4x4 matrix = Matrix4x4.identity;
	
	private Vector3 prevMatrixPosition;
	
	public float matrixAngle;
	private float previousAngle;
	
	public SwipeControlXY swipeCtrl;
	
	private Texture2D[] img;
	public Rect imgRect;
    public Texture2D[] dot = new Texture2D[2];
	public bool expandInputAreaToFullWidth = false;
	public bool displayAll = false;
	public Vector2 dotRelativeCenterPos;

	public bool debug = false;
	public GUIStyle debugBoxStyle;
	private GameObject tweenObject;

	Rect rect ;
	string str;
	public GUIText tex;
    /// <summary>
    /// Awake fills all 30 slots with the same resource texture, so img.Length is 30 and the swipe
    /// range runs from 0 to 29.
    /// </summary>
    private int totalTextures = 30;

	void Awake () 
	{
		tweenObject = new GameObject();
		img = new Texture2D[totalTextures];
        for (int i = 0; i < totalTextures; i++)
        {
          img[i] = Resources.Load("Inventory/BoxBiglThin") as Texture2D;
        }
		
		
		
		if (!swipeCtrl) swipeCtrl = gameObject.GetComponent(typeof(SwipeControlXY)) as SwipeControlXY;
		
		// An all-zero rect counts as unset. The image is then centred on the matrix origin; for
		// example, a 200×100 texture gives (-100, -50, 200, 100).
		if (imgRect == new Rect (0, 0, 0, 0)) imgRect = new Rect(-img[0].width * 0.5f, -img[0].height * 0.5f, img[0].width, img[0].height);
		
		// One image width of dragging changes the value by one. y is pinned to 0, so swiping is
		// horizontal only.
		swipeCtrl.pxDistBetweenValues.x = img[0].width;
		swipeCtrl.pxDistBetweenValues.y = 0;
		
		swipeCtrl.maxValue.x = img.Length - 1;
		swipeCtrl.maxValue.y = 0;
		
		if (expandInputAreaToFullWidth) swipeCtrl.SetActiveArea ( new Rect(-Screen.width * 0.5f, imgRect.y, Screen.width, imgRect.height) );
		else swipeCtrl.SetActiveArea(imgRect);
		
		swipeCtrl.CalculateEdgeRectsFromActiveArea(imgRect);
		
		swipeCtrl.Setup();
		
		// When left at zero, the dots end up 14 pixels below the image's bottom edge. The next
		// line turns the offset into a position measured from the image centre.
		if (dotRelativeCenterPos == Vector2.zero) dotRelativeCenterPos.y = imgRect.height * 0.5f + 14;
		dotRelativeCenterPos = new Vector2(imgRect.x + imgRect.width * 0.5f + dotRelativeCenterPos.x, imgRect.y + imgRect.height * 0.5f + dotRelativeCenterPos.y);
		
		if (centerMatrixOnScreen) {
			// The screen centre is rounded so drawing lands on whole pixels.
			matrixPosition.x += Mathf.Round(Screen.width * 0.5f);
			matrixPosition.y += Mathf.Round(Screen.height * 0.5f);
		}
	}
	
	void OnGUI ()
	{
		// The matrix is rebuilt only when the angle or position changes, and the result is handed
		// to swipeCtrl.
		if (matrixAngle != previousAngle || matrixPosition != prevMatrixPosition) {
			quat.eulerAngles = new Vector3(0,0,matrixAngle);
			previousAngle = matrixAngle;
			
			matrix = Matrix4x4.TRS(matrixPosition, quat, Vector3.one);
			prevMatrixPosition = matrixPosition;
			
			swipeCtrl.matrix = matrix;
		}
		
		GUI.matrix = matrix;
		
		float tw_x = tweenObject.transform.localPosition.x;
		float tw_y = tweenObject.transform.localPosition.y;
		
		if (displayAll) {
			for (int i = 0; i < img.Length; i++) {
                // Images are drawn at half size and placed width/1.5 apart, and the row shifts one
                // full image width per unit of smoothValue. For example, a 300-pixel image is
                // drawn 150 wide at 200-pixel steps.
                rect = new Rect(tw_x + (imgRect.width/1.5f) * i - swipeCtrl.smoothValue.x * imgRect.width, tw_y, imgRect.width/2, imgRect.height/2);
                 
                GUI.DrawTexture(rect, img[i]);
                // An invisible button covers each image. A click stores the image index, and
                // checkClick reports it only when the swipe control allows clicks.
                if (GUI.Button(rect, "sdad", new GUIStyle()))
                {
                    str = "Button" + i;
                   checkClick();
                    
                }

         
            }
				
		}
		else {
			// The remainder lies between -0.5 and 0.5. At smoothValue 3.3 it is 0.3: image 3 is
			// drawn 0.3 widths left at 70% alpha, and image 4 fades in on its right at 30%.
			float swipeRemainder = swipeCtrl.smoothValue.x - Mathf.Round(swipeCtrl.smoothValue.x);
			
			float curImgPos = imgRect.x - swipeRemainder * imgRect.width;
			  
			if (Mathf.Round(swipeCtrl.smoothValue.x) >= 0 && Mathf.Round(swipeCtrl.smoothValue.x) < img.Length) {
				GUI.color = new Color(1,1,1,1-Mathf.Abs(swipeRemainder));
				GUI.DrawTexture( new Rect(curImgPos, imgRect.y, imgRect.width, imgRect.height) , img[(int)Mathf.Round(swipeCtrl.smoothValue.x)] );
			}
			
			// A negative remainder means the previous image is coming in, with alpha equal to the
			// remainder's size. The index checks keep both ends of the array in range.
			GUI.color = new Color(1,1,1,-swipeRemainder);
			if (GUI.color.a > 0 && Mathf.Round(swipeCtrl.smoothValue.x)-1 >= 0 && Mathf.Round(swipeCtrl.smoothValue.x)-1 < img.Length) {			
			
				GUI.DrawTexture( new Rect(curImgPos - imgRect.width, imgRect.y, imgRect.width, imgRect.height) , img[(int)Mathf.Round(swipeCtrl.smoothValue.x) - 1] );
			}
			
			GUI.color = new Color(1,1,1,swipeRemainder);
			if (GUI.color.a > 0 && Mathf.Round(swipeCtrl.smoothValue.x)+1 < img.Length && Mathf.Round(swipeCtrl.smoothValue.x)+1 >= 0) {
				GUI.DrawTexture( new Rect(curImgPos + imgRect.width, imgRect.y, imgRect.width, imgRect.height) , img[(int)Mathf.Round(swipeCtrl.smoothValue.x) + 1] );
			}
			
			// The colour is reset so the dots and debug boxes are not faded.
			GUI.color = new Color(1,1,1,1);
		}
		
		// Dots are one dot width apart and centred on dotRelativeCenterPos. The dot nearest
		// smoothValue uses the second texture, and both textures use the first one's size.
		if (dot.Length > 0) {
			for (int i = 0; i < img.Length; i++) {
				bool isCurrentDot = false;
				
				if (i == Mathf.Round(swipeCtrl.smoothValue.x)) isCurrentDot = true;
				
			
				if (!isCurrentDot) GUI.DrawTexture(new Rect(dotRelativeCenterPos.x - img.Length * dot[0].width * 0.5f + i * dot[0].width, Mathf.Round(dotRelativeCenterPos.y - dot[0].height * 0.5f), dot[0].width, dot[0].height), dot[0]);
				else GUI.DrawTexture(new Rect(Mathf.Round(dotRelativeCenterPos.x - img.Length * dot[0].width * 0.5f + i * dot[0].width),  Mathf.Round(dotRelativeCenterPos.y - dot[0].height * 0.5f), dot[0].width, dot[0].height), dot[1]);
			}
		}
		
		if (debug) {
			GUI.Box(new Rect(-2, -2, 4, 4), GUIContent.none, debugBoxStyle);
			GUI.Box(imgRect, "imgRect with matrix", debugBoxStyle);
			GUI.Box(swipeCtrl.leftEdgeRectForClickSwitch, "<<", debugBoxStyle);
			GUI.Box(swipeCtrl.rightEdgeRectForClickSwitch, ">>", debugBoxStyle);
			GUI.Box(swipeCtrl.activeArea, "activeArea", debugBoxStyle);
			
			// The following labels are placed in screen space, so the matrix is reset first.
			GUI.matrix = Matrix4x4.identity;
			
			// GUI y runs downward, hence Screen.height minus the mouse y.
			GUI.Label(new Rect( Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 15, 200, 100 ), "screen-mouse: " + Input.mousePosition.x + ", " + Input.mousePosition.y + "\nscreen-touch + gui: " + Input.mousePosition.x + ", " + (Screen.height - Input.mousePosition.y) );
			
			Vector3 gui_mouse = new Vector3(Input.mousePosition.x - Screen.width * .5f, Input.mousePosition.y - Screen.height * .5f, 0);
			
			Vector3 matrix_mouse_v3 = swipeCtrl.matrix.MultiplyPoint3x4(gui_mouse);
			
			Vector2 matrix_mouse = new Vector2(matrix_mouse_v3.x - Screen.width * .5f, matrix_mouse_v3.y - Screen.height * .5f);
			Vector2 matrix_touch = new Vector2(matrix_mouse_v3.x - Screen.width * .5f, Screen.height - matrix_mouse_v3.y - Screen.height * .5f);
			
			GUI.Label(new Rect( Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y + 15, 200, 100 ), "matrix-mouse: " + Mathf.Round(matrix_mouse.x) + ", " + Mathf.Round(matrix_mouse.y) + "\nmatrix-touch + gui: " + Mathf.Round(matrix_touch.x) + ", " + Mathf.Round(matrix_touch.y));
		}
	}

    void checkClick()
    {
        // The static canClickable flag decides whether a tap counts as a click.
        if (SwipeControlXY.canClickable)
        {
            print("Clicked On " + str);
            tex.text = "Clicked On " + str;

        }
    }
}
