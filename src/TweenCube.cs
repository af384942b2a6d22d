/*
 * Holds a Cube reference and calls CubeTweening once on start.
 */
using UnityEngine;
using UnityEngine.UI;

public class TweenCube : MonoBehaviour {
	public GameObject Cube;
	Text MenuPosi;
	void Start () {
		CubeTweening ();
	}
	
	void Update () {
	}
	void CubeTweening()
	{
	}
}
