/*
 * Loops two spark objects around the icon and pulses the icon's scale, each as a chain of iTween
 * moves in which every step schedules the next with Invoke. The path is fixed from the object's
 * position at Start.
 */
using UnityEngine;

public class type3Script : MonoBehaviour 
{
	public GameObject type3Spark1;
	public GameObject type3Spark2;
	public GameObject MGIcon;

	private float sparkMoveSpeed;
	private float posX;
	private float posY;

	void Start () 
	{
		posX = transform.position.x;
		posY = transform.position.y - 0.9f;
		print("pos::"+posX +"::"+posY);
		scaleOut();
		// Set before moveTo1 runs, since each step reads it for its tween time and Invoke delay;
		// left at 0 the steps would run with zero timings.
		sparkMoveSpeed = 1f;
		moveTo1();
	}

	void Update () 
	{
	}
	public void scaleIn()
	{
		// scaleIn and scaleOut call each other every 0.5 s, swinging the icon between scale 1 and
		// 0.7.
		Invoke("scaleOut",0.5f);
		iTween.ScaleTo(MGIcon,iTween.Hash("x", 1, "y", 1, "time",0.5f, "easetype", iTween.EaseType.linear));
	}
	public void scaleOut()
	{
		Invoke("scaleIn",0.5f);
		iTween.ScaleTo(MGIcon,iTween.Hash("x", 0.7f, "y", 0.7f, "time",0.5f, "easetype", iTween.EaseType.linear));
	}
	public void moveTo1()
	{
		// Horizontal legs take sparkMoveSpeed (1 s) and vertical legs half that; each Invoke delay
		// matches the tween time so the legs follow without overlap.
		Invoke("moveTo2",sparkMoveSpeed);
		iTween.MoveTo(type3Spark1,iTween.Hash("x",posX-1.18f,"time",sparkMoveSpeed,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(type3Spark2,iTween.Hash("x",posX+1.13f,"time",sparkMoveSpeed,"easetype",iTween.EaseType.linear));
	}
	public void moveTo2()
	{
		Invoke("moveTo3",sparkMoveSpeed/2);
		// posY is 0.9 below the object, so this leg ends 0.42 below it and moveTo4's leg ends 0.35
		// above it.
		iTween.MoveTo(type3Spark1,iTween.Hash("y",posY+0.48f,"time",sparkMoveSpeed/2,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(type3Spark2,iTween.Hash("y",posY+0.48f,"time",sparkMoveSpeed/2,"easetype",iTween.EaseType.linear));
	}
	public void moveTo3()
	{
		Invoke("moveTo4",sparkMoveSpeed);
		iTween.MoveTo(type3Spark1,iTween.Hash("x",posX+1.13f,"time",sparkMoveSpeed,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(type3Spark2,iTween.Hash("x",posX-1.18f,"time",sparkMoveSpeed,"easetype",iTween.EaseType.linear));
	}
	public void moveTo4()
	{
		Invoke("moveTo1",sparkMoveSpeed/2);
		iTween.MoveTo(type3Spark1,iTween.Hash("y",posY+1.25f,"time",sparkMoveSpeed/2,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(type3Spark2,iTween.Hash("y",posY+1.25f,"time",sparkMoveSpeed/2,"easetype",iTween.EaseType.linear));
	}
}
