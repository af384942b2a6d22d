/*
 * Every 5 seconds, after a 1-second first delay, returns the object to its start position and
 * zeroes its velocity.
 */
using UnityEngine;

public class createcubes : MonoBehaviour {
	
	Vector3 startpos;
	// Use this for initialization
	void Start () {
	
		startpos=transform.position;
		InvokeRepeating ("create", 1,5);
	}
	
	void create(){
		transform.position=startpos;
		GetComponent<Rigidbody>().velocity = Vector3.zero;
	}
}
