/*
 * Moves the object when Startnow arrives. It either follows a named iTween path or, with Ismove
 * set, lifts by Heightvalue and then moves to Pointmove, sometimes re-arming the
 * Checktriggeraction under its parent.
 */
using UnityEngine;

public class Moveinpath : MonoBehaviour {
	public GameObject Triggerobj;
	[Multiline(2)] public string Moveposstring="***********To move multiplepos ";
	public GameObject Pointmove;
	public float Timetofinish=3;
	public float Heightvalue=2;
	public Vector3[] Movepos;
	public bool Ismove;
	public string Pathstring;
	int Count;


	// Use this for initialization
	void Start () {
		if (transform.parent.GetComponentInChildren<Checktriggeraction> ())
						Triggerobj = transform.parent.GetComponentInChildren<Checktriggeraction> ().gameObject;
	}

	public void Startnow()
	{
		if (Ismove == false) {
			iTween.MoveTo (gameObject, iTween.Hash ("Path", iTweenPath.GetPath ("" + Pathstring), "time", Timetofinish, "islocal", true, "easetype", iTween.EaseType.linear));
				} else {
			if(Pointmove==null)
				return;
						Vector3 objpos = transform.position;
			iTween.MoveTo(gameObject , iTween.Hash("y" , objpos.y+Heightvalue , "time" ,0.15 ,"easetype" , "Linear" , "islocal" , true));	
			// The 0.15 second delay matches the lift's duration, so the move to Pointmove starts
			// when the lift ends.
			iTween.MoveTo (gameObject, iTween.Hash ("position", Pointmove.transform.position, "time", Timetofinish,"delay",0.15, "easetype", "Linear" ,"islocal" , false));
			// Count stops at Movepos.Length-1. After that, Resettrigger is no longer scheduled and
			// the trigger stays latched.
			if (Count < Movepos.Length-1) {
								Count++;
								Invoke ("Resettrigger", Timetofinish+0.15f);
						}
				}

	}
	void Resettrigger()
	{
		if (Triggerobj)
			Triggerobj.SendMessageUpwards("Reset" , SendMessageOptions.DontRequireReceiver);
	}

}
