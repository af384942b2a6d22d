/*
 * Moves the object by val in its local space every frame, unscaled by frame time.
 */
using UnityEngine;

public class MovingTrain : MonoBehaviour
{
	public Vector3 val;
	void Start ()
	{
		
	}
	
	
	void Update ()
	{
		transform.Translate(val);
	}
}
