/*
 * Lets the player drag a slider object sideways with the mouse or a touch. The slider keeps
 * gliding after release and is eased back when it passes either limit. Input is read only while
 * isReady is set, and disabling the component clears the press state.
 */
using UnityEngine;

public class SliderControllerNew : MonoBehaviour {

	 public static SliderControllerNew Mee ;
	private Vector3 orignalPos;
	public bool isReady;
    public GameObject Slider;
	
	
	private float xdiff;
	
	private float initx;
	private float offset;
	
	private float Maxlimit , Minlimit;
	public bool onpress;
	
	public bool isMoving=false;
    public int maxRight;
    public float maxLeft;

	void Start () 
	{
		Mee = this;
		orignalPos = this.transform.localPosition;
		
	}
	
	void Update () 
	{
		if(!isReady)return;
		
		if ( Input.GetMouseButtonDown(0)) { 
			onpress = true;
			initx = Input.mousePosition.x;
			
		}
		if ( Input.GetMouseButtonUp(0)) { 
			onpress = false ;
			SoundManager.obj.PlaySource1Clip(0, 0f);
		}
		
		if (onpress)
		{
			xdiff = Input.mousePosition.x-initx;
			initx = Input.mousePosition.x;
			
			// The x movement since the last frame is scaled to an offset and applied doubled
			// below, so a 100-pixel drag in one frame moves the slider 1.06 units.
			offset = xdiff * 0.0053f;
			
		}
		else {
			// After release the offset loses 5% each frame, so the glide fades out.
			offset=offset*0.95f;
		 
		}
        Slider.transform.position = new Vector3(offset * 2 + Slider.transform.position.x,Slider.transform.position.y , Slider.transform.position.z);
        // Past a limit the slider is pulled toward it by 10 × deltaTime each frame rather than
        // clamped, so it can sit past the limit for a few frames.
        if (Slider.transform.position.x >= maxRight)
        {
            Slider.transform.position = Vector3.Lerp(Slider.transform.position, new Vector3(maxRight, Slider.transform.position.y, Slider.transform.position.z), 10f * Time.deltaTime);

        }
        if (Slider.transform.position.x <= maxLeft)
        {
            Slider.transform.position = Vector3.Lerp(Slider.transform.position, new Vector3(maxLeft, Slider.transform.position.y, Slider.transform.position.z), 10f * Time.deltaTime);
        }
	}

	void OnDisable()
	{
		isMoving=false;
		onpress=false;
	}

}
