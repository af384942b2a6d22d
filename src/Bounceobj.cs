/*
 * Resets a bouncing object. Start makes its Rigidbody2D kinematic, stores its start position and
 * finds the Checktriggeraction object under the same parent, which must exist. Startnow starts the
 * bike's angular-force coroutine; one second later, Resetpos puts the object back and sends Reset
 * upward from the trigger object.
 */
using UnityEngine;

public class Bounceobj : MonoBehaviour {
	Rigidbody2D Myrigidbody;
	public float Heightvalue = 5f;
	Vector3 Initpos;
	GameObject Triggerobj;
	void Start () {
	
		if(GetComponent<Rigidbody2D>())
		{
			Myrigidbody = GetComponent<Rigidbody2D>();
			Myrigidbody.isKinematic = true;
		}
		if(transform.parent.GetComponentInChildren<Checktriggeraction>())
		{
			Triggerobj = transform.parent.GetComponentInChildren<Checktriggeraction>().gameObject;

		}

		Initpos = transform.position;
	}
	void Startnow()
	{
		if(RBike.obj){
			StartCoroutine(RBike.obj.Addangularforce());
			
		}
		Invoke ("Resetpos", 1);
	}
	void Resetpos()
	{
		transform.position = Initpos;

		if(Triggerobj){
			Triggerobj.SendMessageUpwards("Reset",SendMessageOptions.DontRequireReceiver);
		}
	}
}
