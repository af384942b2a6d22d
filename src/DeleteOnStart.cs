/*
 * Removes its own GameObject as soon as its Start runs.
 */
using UnityEngine;

public class DeleteOnStart : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		DestroyObject (gameObject);
	}
}
