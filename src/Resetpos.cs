/*
 * Records the object's starting world position and rotation, and restores both when it enters a
 * trigger whose GameObject is named "Reset".
 */
using UnityEngine;

public class Resetpos : MonoBehaviour {

	Vector3 Startpos;
	Quaternion Startrot;
	void Start () {
		Startpos = transform.position;
		Startrot = transform.rotation;
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name == "Reset")
		{
			transform.position = Startpos;
			transform.rotation = Startrot;
		}
	}
}
