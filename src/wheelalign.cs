/*
 * Places a visual wheel on its WheelCollider each frame. It raycasts down from the collider centre
 * as far as suspension plus radius. On a hit the wheel sits one radius above the contact point;
 * with no hit it hangs at full suspension travel. Spin comes from rpm times 6, which gives degrees
 * per second, so 100 rpm adds 600 degrees each second.
 */
using UnityEngine;
public class wheelalign : MonoBehaviour {

	private float rotationvalue;

	public WheelCollider corresponding;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		RaycastHit hit;
		Vector3 colpos =  corresponding.transform.TransformPoint(corresponding.center);
		if(Physics.Raycast(colpos,-corresponding.transform.up,out hit,corresponding.suspensionDistance + corresponding.radius))
		{
			transform.position = hit.point + (corresponding.transform.up * corresponding.radius);
		}
		else
		{
			transform.position = colpos - (corresponding.transform.up * corresponding.suspensionDistance);
		}

		rotationvalue += corresponding.rpm * 6 * Time.deltaTime;

		// The spin goes on the x axis and the steer angle on y, relative to the collider's
		// rotation.
		transform.rotation =  corresponding.transform.rotation * Quaternion.Euler(rotationvalue,corresponding.steerAngle,0);



	}

	void OnCollisionEnter(Collision col)
	{
		// Anything that collides with the wheel is reparented to it and then moves with it.
		if(col.gameObject)
		col.transform.parent = transform;
	}
}
