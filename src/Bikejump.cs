/*
 * Applies upward forces: right Control pushes this Rigidbody up by 10000, and each collision
 * with a Rigidbody pushes the object it touched up by 2000 every frame for three seconds.
 */
using UnityEngine;
using System.Collections;

public class Bikejump : MonoBehaviour {
    GameObject obj ;
	bool isjump ;
	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(isjump){
		obj.GetComponent<Rigidbody>().AddForce(Vector3.up*2000);
		}
		if(Input.GetKeyDown(KeyCode.RightControl)){

		GetComponent<Rigidbody>().AddForce(Vector3.up*10000);
		}
	}

	void OnCollisionEnter(Collision col){
       print("force");

		if(!col.rigidbody)
			return;
		obj = col.gameObject;
		StartCoroutine(waitforforce());
	}

	IEnumerator waitforforce(){
	
		isjump = true ;
		// isjump is shared, so the first coroutine to finish ends the push even if a later
		// collision started another.
		yield return new WaitForSeconds(3);
		isjump = false ;
		}
}
