/*
 * Starts one looping iTween effect on its object at Start. Scale wins over rotation, which wins
 * over punch, so enabling several flags runs only the first. StopTween halts every tween on the
 * object and resets it to zero rotation and unit scale.
 */
using UnityEngine;

public class All_LS_Animations : MonoBehaviour
{
	public bool isScale;
	public float ScaleX;
	public float ScaleY;
	public float ScaleZ;
	public bool isRotate;
	public float RotateX;
	public float RotateY;
	public float RotateZ;
	public bool isPunch;
	public float PunchX;
	public float PunchY;
	public float PunchZ;
	
	public string StartScale="Give Scale values Here...";
	public string StartRotae="Give Rotation values Here...";
	public string StartBloom="Give Punch values Here...";
	public string TimeNDelay="Give Time N Delay  values Here...";
	
	public float Time=1f;
	public float Delay=0.5f;
	
	void Start ()
	{
		if(isScale)
		{
			OnScale();
		}
		else if (isRotate)
		{
			OnRotate();
		}
		else if (isPunch)
		{
			OnPunch();
		}
	}
	
	void OnScale()
	{		
		iTween.ScaleBy(gameObject,iTween.Hash("x",ScaleX,"y",ScaleY,"z",ScaleZ,"time",Time, "delay",Delay,"easeType",iTween.EaseType.easeInOutSine,"islocal",true,"loopType",iTween.LoopType.pingPong));
	}
	
	public void OnRotate()
	{
		// Starting at the negated angles makes the ping-pong swing evenly around zero: with
		// RotateZ 15 it rocks between -15 and 15 degrees.
		gameObject.transform.eulerAngles = new Vector3 (-RotateX, -RotateY, -RotateZ);
		iTween.RotateTo(gameObject,iTween.Hash("x",RotateX,"y",RotateY,"z",RotateZ,"time",Time,"delay",Delay,"easeType",iTween.EaseType.easeInOutSine,"islocal",true,"loopType",iTween.LoopType.pingPong));
	}
	
	void OnPunch()
	{
		// Only PunchY is passed, so PunchX and PunchZ have no effect here.
		iTween.PunchScale(gameObject,iTween.Hash("y",PunchY,"time",Time,"delay",Delay,"islocal",true,"loopType",iTween.LoopType.loop));
	}
	public void StopTween()
	{
		iTween.Stop(gameObject);
		gameObject.transform.eulerAngles=Vector3.zero;
		gameObject.transform.localScale=Vector3.one;
	}
}
