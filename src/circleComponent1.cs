/*
 * A 3D collision or 2D trigger entry waits delay seconds, then for delay plus three seconds eases
 * this object's parent toward a target pose each frame.
 */
using UnityEngine;
using System.Collections;

public class circleComponent1 : MonoBehaviour {

	float t;
	public float delay;	
	float speed = 0.6f;
	public Transform targetObj;
	bool canRotate;
	Vector3 tempRot;
	public float duration = 1.0f;
	void Start () 
	{
	}
	void Update()
	{
		// The moveObj tag picks the goal: tagged objects head for targetObj itself, others for
		// targetObj's parent, so an untagged piece needs targetObj to have a parent.
		if (canRotate && targetObj)
		{
			if (gameObject.tag == "moveObj")
			{
				transform.parent.transform.position = Vector3.Lerp(transform.parent.transform.position, targetObj.transform.position, duration * Time.deltaTime);
				transform.parent.transform.rotation = Quaternion.Slerp(transform.parent.transform.rotation, targetObj.transform.rotation, (duration * Time.deltaTime));
			}
			else
			{
				transform.parent.transform.position = Vector3.Lerp(transform.parent.transform.position, targetObj.transform.parent.transform.position, duration * Time.deltaTime);
				transform.parent.transform.rotation = Quaternion.Slerp(transform.parent.transform.rotation, targetObj.transform.parent.transform.rotation, (duration * Time.deltaTime));
			}
		}
	}
	void rotate()
	{
		// rotate eases this object itself rather than its parent, by speed times frame time toward
		// targetObj.
		transform.position = Vector3.Lerp(transform.position, targetObj.position, Time.deltaTime * speed);
		transform.rotation = Quaternion.Slerp(transform.rotation, targetObj.rotation, Time.deltaTime * speed);
	}
	
	void OnCollisionEnter(Collision col)
	{
		
		if(col.gameObject.name == "front wheel")
		{
			
		}
		StartCoroutine("delaytoRotate");
	}
	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.name == "coll_front_wheel")
		{
			
		}
		else if(col.gameObject.name == "coll_rear_wheel")
		{
		}
		StartCoroutine("delaytoRotate");
	}
	IEnumerator delaytoRotate() {
		yield return new WaitForSeconds(delay);
		canRotate = true;
		// Example: with delay 2 the parent moves from 2 to 7 seconds after contact, then stops
		// wherever it reached; each further contact starts another overlapping run.
		yield return new WaitForSeconds(delay + 3);
		canRotate = false;
	}
}
