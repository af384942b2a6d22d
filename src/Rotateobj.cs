/*
 * Rotates the object with iTween on one axis. It either spins endlessly by Value every
 * Timetofinish seconds, or swings between +Value and -Value.
 */
using UnityEngine;

public class Rotateobj : MonoBehaviour {

	public bool Isrotate;
	public float Timetofinish;
	public string Axisname = "Z";
	public float Value;
	[Multiline(2)] public string Loopis = "**********Loopalways**********";
	[Multiline(2)] public string Loopis2 = "***********Rotatealwyas******";
	// Use this for initialization
	void Start () {
		if (Isrotate == true) {
						iTween.RotateBy (gameObject, iTween.Hash (""+Axisname, Value, "time", Timetofinish, "easetype", "Linear", "islocal", true, "loopType", iTween.LoopType.loop));
				} else {
			Rotate1();
				}
	}
	void Rotate1()
	{
		iTween.RotateTo (gameObject, iTween.Hash (""+Axisname, Value, "time", Timetofinish, "easetype", "Linear", "islocal", true, "loopType", iTween.LoopType.pingPong));
		// Rotate1 and Rotate2 schedule each other, each waiting the tween time plus 0.25 seconds,
		// so the swing never stops; with Timetofinish 2, the direction flips every 2.25 seconds.
		Invoke ("Rotate2", Timetofinish+0.25f);
	}
	void Rotate2()
	{
		iTween.RotateTo (gameObject, iTween.Hash (""+Axisname, -Value, "time", Timetofinish, "easetype", "Linear", "islocal", true, "loopType", iTween.LoopType.pingPong));
		Invoke ("Rotate1", Timetofinish+0.25f);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
