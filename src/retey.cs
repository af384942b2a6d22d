/*
 * Loads the MainMenu scene when this object's collider is clicked.
 */
using UnityEngine;

public class retey : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
    void OnMouseDown()
    {
        Debug.Log("click.............");

        Debug.Log("click");
        Application.LoadLevel("MainMenu");
    }
}
