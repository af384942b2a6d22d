/*
 * A wheel hitting this object sets the shared static flag that starts every Pend with pendTrigger
 * assigned.
 */
using UnityEngine;

public class pendulumTrigger : MonoBehaviour {

	public static bool canMovePend;
	void Start () 
	{
	}
	
	void OnCollisionEnter(Collision cols)
	{
		if(cols.gameObject.name == "front wheel" || cols.gameObject.name == "rear wheel")
		{
			canMovePend = true;
		}
	}
}
