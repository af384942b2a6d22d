/*
 * Spins its object every frame by the three inspector angles in degrees, so the speed depends on
 * frame rate.
 */
using UnityEngine;

public class objectRotation : MonoBehaviour {

	public float X_axsis,Y_axsis,Z_axsis;

	public static objectRotation mee;
	// Use this for initialization
	void Start () {
	
	}

    
	// Update is called once per frame
	void Update () {
        this.transform.Rotate(X_axsis, Y_axsis, Z_axsis);
	}
}
