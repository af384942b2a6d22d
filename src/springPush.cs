/*
 * On its first collision the bouncer springs ten units up, and every collision or trigger entry
 * pushes bikeBody's Rigidbody away from the contact with an explosion force.
 */
using UnityEngine;

public class springPush : MonoBehaviour {


	public GameObject bikeBody;
	public float force;
	public float Delay;
	public float totalTime;
	bool colOnce = true;
	void OnCollisionEnter(Collision col)
	{
		if(colOnce)
		{
			iTween.MoveTo(gameObject, iTween.Hash("y", transform.position.y + 10, "time", totalTime, "delay", Delay, "easetype","spring"));
			colOnce = false;
		}
		if(col.gameObject.name == "motorcycle mm")
		{
		}
		print("collision with Bouncer");
		// Collisions use the Inspector force within radius 20, whereas trigger entries below use a
		// fixed force of 5 and radius 5.
		bikeBody.GetComponent<Rigidbody>().AddExplosionForce(force, col.transform.position, 20);
	}
	void OnTriggerEnter(Collider colls)
	{
		
		print(colls.gameObject.name);
		if(colls.gameObject.name == "motorcycle mm")
		{
		}
		print("collision with Bouncer");
		bikeBody.GetComponent<Rigidbody>().AddExplosionForce(5, colls.transform.position, 5);
	}
}
