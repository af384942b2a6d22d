/*
 * Eases this camera each frame toward a point above and behind the target, or in front of it, in
 * the target's own space. It then turns the camera to face the target, either gradually or at
 * once.
 */
using UnityEngine;

public class SmoothFollow2 : MonoBehaviour 
{

	public Transform target;
	public float distance = 3.0f;
	public float height = 3.0f;
	public float damping = 5.0f;
	public bool smoothRotation = true;
	public bool followBehind = true;
	public float rotationDamping = 10.0f;
	
	void Update () 
	{
		Vector3 wantedPosition;
		if (followBehind)
		{
			wantedPosition = target.TransformPoint(0, height, -distance);
		}
		else
		{
			wantedPosition = target.TransformPoint(0, height, distance);
		}
		
		// The lerp fraction is damping × deltaTime, about 8% of the remaining gap per frame at 60
		// fps with damping 5.
		transform.position = Vector3.Lerp (transform.position, wantedPosition, Time.deltaTime * damping);
		
		if (smoothRotation) 
		{
			// The target's up is the up hint, as in the LookAt below.
			Quaternion wantedRotation = Quaternion.LookRotation(target.position - transform.position, target.up);
			transform.rotation = Quaternion.Slerp (transform.rotation, wantedRotation, Time.deltaTime * rotationDamping);
		}
		else
		{
			transform.LookAt (target, target.up);
		}
	}
}
