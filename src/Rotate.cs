/*
 * Spins the object every frame about one local axis chosen in the Inspector, at speed degrees per
 * second scaled by frame time.
 */
using UnityEngine;

// Rotates an object with a specifide speed and axis.

public class Rotate : MonoBehaviour
{
	Vector3 angle;
	/// <summary>
	/// The b, d and l entries turn about the negative z, y and x axes, so each reverses its
	/// positive counterpart at the same speed.
	/// </summary>
	public enum myEnum {x,y,z,b,d,l}
	public myEnum _myAxis;
	public float speed = 100f;


	void Start()
	{
		angle = transform.localEulerAngles;
	}

	// Update is called once per frame
	void Update ()
	{
		{
			if(_myAxis == myEnum.x)
			{
				transform.Rotate(Vector3.right * speed *Time.deltaTime);
			}
			else if(_myAxis == myEnum.y)
			{
				transform.Rotate(Vector3.up * speed *Time.deltaTime);
			}
			else if(_myAxis == myEnum.z)
			{
				transform.Rotate(Vector3.forward * speed *Time.deltaTime);
			}
			else if(_myAxis == myEnum.b)
			{
				transform.Rotate(Vector3.back * speed *Time.deltaTime);
			}
			else if(_myAxis == myEnum.d)
			{
				transform.Rotate(Vector3.down * speed *Time.deltaTime);
			}
			else if(_myAxis == myEnum.l)
			{
				transform.Rotate(Vector3.left * speed *Time.deltaTime);
			}

		}
	}
}
