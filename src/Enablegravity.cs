/*
 * Freezes the child rigidbodies as kinematic at start and records their poses and the root pose.
 * Startnow releases them to physics after half a second. Resetagain restores every recorded pose,
 * refreezes the bodies and re-arms the Checktriggeraction found under the root.
 */
using UnityEngine;
using System.Collections.Generic;

public class Enablegravity : MonoBehaviour {

	Rigidbody2D Myrigid;
	public bool Iseditor;
	public List<Vector3> pos,rot;
	public List<Rigidbody2D> allrigids;
	Vector3 Initialpos,Initialrot;
	public GameObject Triggerobj;
	// Use this for initialization
	void Start () {
	Storepos ();
		if (transform.root.GetComponentInChildren<Checktriggeraction> ())
						Triggerobj = transform.root.GetComponentInChildren <Checktriggeraction> ().gameObject;
	}
	public void Startnow()
	{
						Invoke ("AfterDelay", 0.5f);
	}
	public void AfterDelay()
	{

		foreach (Transform objs in transform) {
			if (objs.GetComponentInChildren<Rigidbody2D> ())
				objs.GetComponentInChildren<Rigidbody2D> ().isKinematic = false;
		}
	}
	public void Storepos()
	{
		Initialpos = transform.root.position;
		Initialrot = transform.root.eulerAngles;
		// Only the first Rigidbody2D under each direct child is recorded. pos, rot and allrigids
		// stay index-aligned, which Resetagain relies on.
		foreach (Transform objs in transform) {
			if(objs.GetComponentInChildren<Rigidbody2D>())
			{
				objs.GetComponentInChildren<Rigidbody2D>().isKinematic = true;
				pos.Add(objs.GetComponentInChildren<Rigidbody2D>().transform.position);
				rot.Add(objs.GetComponentInChildren<Rigidbody2D>().transform.eulerAngles);
				allrigids.Add(objs.GetComponentInChildren<Rigidbody2D>());
			}
		}
	}
	public void Resetagain()
	{
		transform.root.position = Initialpos;
		transform.root.eulerAngles = Initialrot;
		print ("Count is "+allrigids.Count);
		for (int i = 0; i < allrigids.Count; i++) {
			allrigids [i].isKinematic = true;
			allrigids [i].transform.position = pos [i];
			allrigids [i].transform.eulerAngles = rot [i];
		}
		// Sending Reset lets the trigger fire Startnow again on the next run.
		if (Triggerobj)
						Triggerobj.SendMessageUpwards("Reset" , SendMessageOptions.DontRequireReceiver);
	}
}
