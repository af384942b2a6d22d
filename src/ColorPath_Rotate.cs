/*
 * Rotates the object's local Posi axis to Toval over time seconds when RotateObject is called.
 */
using UnityEngine;

public class ColorPath_Rotate : MonoBehaviour 
{
	public float Toval;
	public float time;
	public string Posi;

	
	void Start () 
	{
	}

	public void RotateObject()
	{
        iTween.RotateTo(gameObject, iTween.Hash(Posi , Toval, "time", time, "islocal", true));
	}
}
