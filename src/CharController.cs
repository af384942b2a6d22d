/*
 * Poses the rider on the bike. RBike and RBikeOpponent call one pose every physics step through the
 * static obj: LeanForward and LeanBackWard tilt the rider's body about z (forward is clockwise,
 * towards the front wheel), LeanNormal sits it upright, and RidePose adds a crouch over the bars
 * to whichever lean is set. Update eases the body towards the chosen pose.
 */
using UnityEngine;

public class CharController : MonoBehaviour
{
	public static CharController obj;
	public Transform body;		// the rider's upper body; this transform when left empty
	public float leanAngle = 25f;
	public Vector3 rideOffset = new Vector3(0.1f, -0.05f, 0f);
	public float smooth = 8f;

	float lean;
	bool riding;
	Quaternion startRotation;
	Vector3 startPosition;

	void Awake ()
	{
		obj = this;
		if (!body)
			body = transform;
		startRotation = body.localRotation;
		startPosition = body.localPosition;
	}

	public void LeanForward ()
	{
		lean = -leanAngle;
		riding = false;
	}

	public void LeanBackWard ()
	{
		lean = leanAngle;
		riding = false;
	}

	public void LeanNormal ()
	{
		lean = 0f;
		riding = false;
	}

	public void RidePose ()
	{
		riding = true;
	}

	void Update ()
	{
		if (!body)
			return;
		float t = smooth * Time.deltaTime;
		body.localRotation = Quaternion.Slerp(body.localRotation, startRotation * Quaternion.Euler(0f, 0f, lean), t);
		body.localPosition = Vector3.Lerp(body.localPosition, riding ? startPosition + rideOffset : startPosition, t);
	}
}
