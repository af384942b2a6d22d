/*
 * When a 3D wheel collider hits, waits 0.4 seconds and then drops every direct child of objtoFall
 * by adding a Rigidbody, a small yaw torque and a downward force.
 */
using UnityEngine;
using System.Collections;

public class fallingObjectTrigger : MonoBehaviour {

    public GameObject objtoFall;

    public Vector3 forceVals;
	private float randomForce;
	void Start () 
	{
	}

	
	void OnCollisionEnter(Collision cols)
	{
		if(cols.gameObject.name == "front wheel" || cols.gameObject.name == "rear wheel")
		{
			StartCoroutine("delaytoFall");
		}
	}
	IEnumerator delaytoFall()
	{
		yield return new WaitForSeconds(0.4f);
		fun();
	}
	void fun()
	{
		foreach(Transform child in objtoFall.transform)
		{
			child.gameObject.AddComponent<Rigidbody>();
			// Each child draws its own random vertical force, so the pieces fall at different
			// rates.
			randomForce = Random.Range(-200, -600);
			child.GetComponent<Rigidbody>().AddRelativeTorque(0, 10, 0);
			child.GetComponent<Rigidbody>().AddForce(forceVals.x, randomForce, forceVals.z);
		}
	}
}
