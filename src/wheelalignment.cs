/*
 * Same wheel placement as wheelalign, but for a mesh turned 90 degrees: steering is offset by -90
 * and spin is applied as negative z. It also reports through the static isair whether this wheel
 * has ground contact.
 */
using UnityEngine;
public class wheelalignment : MonoBehaviour {

	private float rotationvalue;

	public WheelCollider corresponding;

	private  WheelHit ishit;

	/// <summary>
	/// Shared by every instance, so the wheel whose Update runs last in a frame decides the value
	/// others read.
	/// </summary>
	public static bool isair = false;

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

		transform.rotation =  corresponding.transform.rotation * Quaternion.Euler(0,corresponding.steerAngle-90,-rotationvalue);

        // GetGroundHit reports the collider's own contact, which can differ from the raycast above
        // used for placement.
        if (corresponding.GetGroundHit(out ishit))
        {
            isair = false;
        }
        else 
        {
            isair = true;
        }

	}
}
