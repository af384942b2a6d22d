using UnityEngine;

public class tireRevolve : MonoBehaviour {

	public float _x;
	public float _y;
	public float _z;
	
	// Update is called once per frame
	void Update () 
    {
	transform.Rotate (new Vector3(_x,_y,_z));
	}
}
