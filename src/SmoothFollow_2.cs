/*
 * Eases this object each frame toward a point beside the target, offset along the target's local x
 * axis and raised by height. Its rotation is never changed.
 */
using UnityEngine;

public class SmoothFollow_2 : MonoBehaviour 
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
			// With followBehind the point is on the target's negative x side; otherwise it is on
			// the positive side.
			wantedPosition = target.TransformPoint(-distance, height, 0);
		}
		else
		{
			wantedPosition = target.TransformPoint(distance, height, 0);
		}
		
		transform.position = Vector3.Lerp (transform.position, wantedPosition, Time.deltaTime * damping);
	}
}
