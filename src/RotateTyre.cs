/*
 * Turns the object one degree about local z every frame, so its spin rate follows the frame rate;
 * forward wins when both flags are set.
 */
using UnityEngine;

// Rotates a Tyre with a specified direction.

public class RotateTyre : MonoBehaviour {

	public bool forward;
	public bool backward;
	
	void Start () {
	}
	

	void Update () {

		if(forward)
		{
			transform.Rotate(0, 0, 1);
		}
		else if(backward)
		{
			transform.Rotate(0, 0, -1);
		}
		
	}
}
