/*
 * Keeps the camera on the direction from the target fixed at Start, 5 units out, closing half the
 * gap each frame.
 */
using UnityEngine;

public class RCamFollow : MonoBehaviour
{
	
	public Transform Target;
	
	Vector3 dir;
	float dist = 5;
	
	void Start ()
	{
		dir = transform.position - Target.position;
		dir.Normalize ();
	}
	
	void Update ()
	{
		transform.position = Vector3.Lerp (transform.position, Target.position + (dir * dist),  0.5f);
	}
}
