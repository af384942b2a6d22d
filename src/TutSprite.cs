/*
 * Holds an array of tutorial sprites set in the inspector.
 */
using UnityEngine;

public class TutSprite : MonoBehaviour {

	public Sprite[] tutImages;

	public void Start () {
	 
	}
	
	void Update () {
	
	}
}
