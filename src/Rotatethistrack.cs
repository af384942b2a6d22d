/*
 * When a Rearwheel-tagged collider hits this track piece, iTween rotates it to rotationvalue on
 * the named axis; ten seconds after that wheel leaves, the rotation captured in Start is restored
 * at once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Rotatethistrack : MonoBehaviour {

	public string axisname;
	public float rotationvalue;
	public float tweentime;
	private Quaternion startrot;
	
	void Start () {

		startrot = transform.rotation;
	}

	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "Rearwheel")
		{
			iTween.RotateTo(gameObject, iTween.Hash(axisname, rotationvalue, "time", tweentime, "easeType", "easeInOutQuad"));
		}	
	}

	void OnCollisionExit(Collision col)
	{
		if(col.gameObject.tag == "Rearwheel")
		{
			StartCoroutine(waitforreset());
		}	
	}

	IEnumerator waitforreset()
	{
		yield return new WaitForSeconds(10);
		transform.rotation = startrot;
	}
}
