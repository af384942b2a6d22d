/*
 * Holds a single ismoveto flag; Start and Update do nothing.
 */
using UnityEngine;

public class LiftClass :MonoBehaviour
{

	public bool ismoveto;

	void Start ()
	{
	
	}

	void Update ()
	{
	
	
	
	}


}
