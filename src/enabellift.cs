/*
 * Enables the parent's Loopmove component the first time something on layer 8 collides with this
 * object; the flag blocks any repeat.
 */
using UnityEngine;

public class enabellift : MonoBehaviour {
	bool isactivate;
	// Use this for initialization
	void Start () {

	}
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.layer == 8 && !isactivate)
		{
			isactivate = true;
			transform.parent.GetComponent<Loopmove>().enabled = true;
		}
	}
	void OnCollisionStay(Collision col)
	{
		if(col.gameObject.layer == 8)
		{
			isactivate = true;
		}
	}
	void OnCollisionExit(Collision col)
	{

	}
}
