/*
 * Moves this object back and forth along movement from where it started, one way in time seconds,
 * for as long as the component is enabled: lifts start it when the bike lands on them
 * (enabellift), and the editor's level-complete camera is stopped by turning it off. Disabling it
 * holds the object where it is; enabling it again carries on from there.
 */
using UnityEngine;

public class Loopmove : MonoBehaviour
{
	public Vector3 movement = new Vector3(0f, 5f, 0f);
	public float time = 3f;

	Vector3 startPosition;
	float t;

	void Awake ()
	{
		startPosition = transform.localPosition;
	}

	void Update ()
	{
		t += Time.deltaTime / time;
		float f = t % 2f;
		if (f > 1f)
			f = 2f - f;
		transform.localPosition = startPosition + movement * f;
	}
}
