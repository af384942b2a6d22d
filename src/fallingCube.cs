/*
 * When either 2D wheel collider hits, waits secsToWait seconds, then gives the parent a 3D
 * Rigidbody and pushes it with a small yaw torque and a random downward force.
 */
using UnityEngine;
using System.Collections;

public class fallingCube : MonoBehaviour {

    public Vector3 forceVals;
	private float randomForce;
	public float secsToWait = 0.4f;
	void Start () 
	{
	}

	
	void OnCollisionEnter2D(Collision2D cols)
	{
		if(cols.gameObject.name == "coll_front_wheel" || cols.gameObject.name == "coll_rear_wheel")
		{
			StartCoroutine("delaytoFall");
		}
	}
	IEnumerator delaytoFall()
	{
		yield return new WaitForSeconds(secsToWait);
		transform.parent.gameObject.AddComponent<Rigidbody>();
		randomForce = Random.Range(-200, -600);
		transform.parent.gameObject.GetComponent<Rigidbody>().AddRelativeTorque(0, 10, 0);
        // forceVals supplies only the x and z parts of the force; the vertical part always comes
        // from randomForce.
        transform.parent.gameObject.GetComponent<Rigidbody>().AddForce(forceVals.x, randomForce, forceVals.z);
	}
}
