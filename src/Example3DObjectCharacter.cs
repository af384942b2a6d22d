/*
 * Lays out obj as a horizontal carousel driven by SwipeControl's smoothValue. Each frame, items
 * slide by their distance from the selected index, and nearer items grow larger and move slightly
 * toward the camera.
 */
using UnityEngine;

public class Example3DObjectCharacter : MonoBehaviour {

    public static Example3DObjectCharacter mee;
    public Transform[] obj = new Transform[0];
	public SwipeControl swipeCtrl;
	public float minXPos;
	public float maxXPos=115;
	private float xDist;
	private float xDistFactor;
	private float rememberYPos;
	private float swipeSmoothFactor = 1;

	public float increaseSize=1.5f;
	private float aa=0.5f;
    void Start()
	{
        mee = this;
		xDist = maxXPos - minXPos;
		xDistFactor = 1/xDist;

		if(!swipeCtrl)
			swipeCtrl = gameObject.AddComponent<SwipeControl>();

		swipeCtrl.skipAutoSetup = true;
		swipeCtrl.clickEdgeToSwitch = false;

		swipeCtrl.SetMouseRect(new Rect(0,0,Screen.width,Screen.height));

		// obj needs at least two entries, because maxValue becomes a divisor here and in
		// swipeSmoothFactor.
		swipeCtrl.maxValue = obj.Length-1;
		swipeCtrl.currentValue = swipeCtrl.maxValue;
		swipeCtrl.startValue = 4;
		swipeCtrl.partWidth = Screen.width/swipeCtrl.maxValue;

		swipeCtrl.Setup();

		swipeSmoothFactor = 1f/swipeCtrl.maxValue;
		rememberYPos = obj[0].position.y;  
	}

	float xPos;
	float size;
	float zOffset;
	float yOffset;
	float sca;
	void Update()
	{
		{
			for(int i=0;i<obj.Length;i++)
			{
				// With minXPos 0, maxXPos 115 and five objects, the spacing is 28.75. At
				// smoothValue 2, item 2 sits at x 0 and item 4 at x 57.5.
				xPos = minXPos + i*(xDist*swipeSmoothFactor) - swipeCtrl.smoothValue*swipeSmoothFactor* xDist;
				// The distance is clamped to 4. Item 2 gets size 6 and scale (0.6, 0.6, 6), and item
				// 4 gets size 3.
				size = increaseSize*(4 - Mathf.Clamp(Mathf.Abs(i - swipeCtrl.smoothValue),0,4));
				// The selected item sits at y 4.7 and items two or more steps away sit at 5.3.
				yOffset = -.3f*(1 - Mathf.Clamp(Mathf.Abs(i - swipeCtrl.smoothValue),0,2));
				zOffset = .005f *(110  - Mathf.Clamp(Mathf.Abs(i - swipeCtrl.smoothValue),0,4));

				obj[i].transform.position = new Vector3(xPos ,yOffset+5 , zOffset-100);
				obj[i].transform.localScale = new Vector3(size/10,size/10,size);
			}
		}
	}

}
