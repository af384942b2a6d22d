/*
 * Pushes the body along its right axis while it touches the object named Constant (4), once
 * Startnow has set Isstart.
 */
using UnityEngine;

public class Movefwd : MonoBehaviour {

	Rigidbody2D Rigidobj;
	public bool Isstart;
	public float Speedmove=5;
	public float Maxspeed = 5;

	// Use this for initialization
	void Start () {
	if (GetComponent<Rigidbody2D> ())
						Rigidobj = GetComponent<Rigidbody2D> ();
	}

	void OnCollisionStay2D( Collision2D coll)
	{
		if (coll.gameObject.name == "Constant (4)" && Isstart) {
						//start Moving.........
						if (Rigidobj.velocity.magnitude < Maxspeed)
								Rigidobj.AddForce (Rigidobj.transform.right * Rigidobj.mass * (Speedmove));
				}
	}
	public void Startnow()
	{
		Isstart = true;
	}
}
