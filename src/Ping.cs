using UnityEngine;

public class Ping : MonoBehaviour {
	public float Value,Timetofinish;
	public string Axisname = "y";
	// Use this for initialization
	void Start () {
	iTween.MoveTo (gameObject, iTween.Hash (""+Axisname, Value, "time", Timetofinish, "easetype", iTween.EaseType.easeOutSine, "islocal", true,"Looptype" , iTween.LoopType.pingPong));
	Debug.LogError ("iTween.MoveTo");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
