/*
 * Fires a one-shot start signal: the first Right Control press or front-wheel trigger contact
 * sends Startnow upward from Refobj, and Reset re-arms it.
 */
using UnityEngine;

public class Checktriggeraction : MonoBehaviour {

	bool Isaction;
	public GameObject Refobj;

	// Use this for initialization
	void Start () {
		if (GetComponent<Renderer>())
						GetComponent<Renderer> ().enabled = false;

	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.RightControl) && Isaction == false) {
						Isaction = true;
						if (Refobj != null) {

								Refobj.SendMessageUpwards ("Startnow", SendMessageOptions.DontRequireReceiver);
						}
				}
			
		
	}
	void OnTriggerEnter2D(Collider2D coll)
	{
		// Isaction latches, so later contacts send nothing until Reset clears it.
		if (coll.name == "coll_front_wheel" && Isaction == false) {
			Isaction = true;
						if (Refobj != null) {

								Refobj.SendMessageUpwards ("Startnow", SendMessageOptions.DontRequireReceiver);
						}

				}
	}
	public void Reset()
	{
		Isaction = false;
	}
}
