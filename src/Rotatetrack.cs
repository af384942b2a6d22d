/*
 * Tilts every direct child of parent with iTween when a Rearwheel-tagged collider touches this
 * object, then snaps each child back to its stored rotation ten seconds after that collider
 * leaves.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Rotatetrack : MonoBehaviour {

	public Transform parent; 
	public string axisname;
	public float rotationvalue;
	public float tweentime;
	private Dictionary<Transform, Quaternion> startrot = new Dictionary<Transform, Quaternion>();
	
	void Start () {
		foreach (Transform child in parent) 
		{
			startrot[child] = child.rotation;
		}
	}

	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "Rearwheel")
		{
			foreach (Transform child in parent) 
			{
				iTween.RotateTo(child.gameObject, iTween.Hash(axisname, rotationvalue, "time", tweentime, "easeType", "easeInOutQuad"));
			}
		}	
	}

	void OnCollisionExit(Collision col)
	{
		if(col.gameObject.tag == "Rearwheel")
		{
			// Each exit starts its own coroutine, so repeated touches queue several resets, each
			// firing ten seconds after its own exit.
			StartCoroutine(waitforreset());
		}	
	}

	IEnumerator waitforreset()
	{
		yield return new WaitForSeconds(10);
		foreach (Transform child in parent) 
		{
			child.rotation = startrot[child];
		}
	}
	
}
