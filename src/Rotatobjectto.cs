/*
 * On Startnow, tweens the local rotation on Axisname to Anglevalue after delayvalue seconds, and
 * with MoveX also moves x to Xamout.
 */
using UnityEngine;

public class Rotatobjectto : MonoBehaviour {

	public float delayvalue;
	public float Anglevalue;
	public float Xamout;
	public bool MoveX;

	public float Timetofinish = 3;
	public string Axisname = "z";
	void Start () {
	
	}
	
	
	void Startnow()
	{
		Debug.Log("rotate?? ");
			iTween.RotateTo (gameObject, iTween.Hash (""+Axisname, Anglevalue, "time", Timetofinish,"delay" ,delayvalue, "easetype", "Linear", "islocal", true));
		
		
		if(MoveX)
		{
			iTween.MoveTo(gameObject , iTween.Hash("x" ,Xamout));
		}
		
	}
	
}
