/*
 * Any 3D collision, 2D collision or 2D trigger entry starts a wait of delay seconds, after which
 * objectToMove eases toward targetObj's position and rotation every frame from then on.
 */
using UnityEngine;
using System.Collections;

public class AngleRotateTrigger : MonoBehaviour {
	public float duration = 1.0f;
	float t;
	float speed = 0.6f;
	public float delay;
	public GameObject objectToMove;
	bool canRotate;
	public Transform targetObj;
	
	void Update () {
		if(canRotate)
		{
			// With duration 1 at 60 fps each frame closes about 1.7 percent of the remaining gap,
			// so the object approaches targetObj ever more slowly rather than landing on it.
			objectToMove.transform.position = Vector3.Lerp(objectToMove.transform.position, targetObj.position, duration * Time.deltaTime);
			objectToMove.transform.rotation = Quaternion.Slerp(objectToMove.transform.rotation, targetObj.rotation, (duration *  Time.deltaTime));
		}
	}
	void OnCollisionEnter(Collision col)
	{
		print("col.gameObject.name"+ col.gameObject.name);
		if(col.gameObject.name == "front wheel")
		{
		}
		else if(col.gameObject.name == "back wheel")
		{
		}
		StartCoroutine("delaytoRotate");
	}
	void OnTriggerEnter2D(Collider2D col)
	{
		
		if(col.gameObject.name == "coll_front_wheel")
		{
		}
		StartCoroutine("delaytoRotate");
	}
	void OnCollisionEnter2D(Collision2D col)
	{
		Debug.LogError("Col 2d");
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
    }
}
