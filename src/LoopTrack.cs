/*
 * Scrolls a set of Transforms left by a fixed step every frame and wraps each one back to the
 * right once it passes a left threshold, giving an endless looping strip. Update reads indices 0
 * through 7 directly, so Objects needs at least eight entries.
 */
using UnityEngine;

public class LoopTrack : MonoBehaviour 
{
	public Transform[] Objects;
	public int Limit;
	 float [] Startpos =new float[6];
	 float  [] Posz  = new float[6];
	
	void Start () 
	{
		// Start walks the array without doing any work, so all movement and wrapping happen in
		// Update.
		for(int k=0;k<Objects.Length;k++)
		{

		}
	}
	void Changepos()
	{

	}

	void Update () 
	{
		// Each pass of this loop checks every one of the eight objects for wrapping and then moves
		// only the k-th one.
		for(int k=0;k<Objects.Length;k++)
		{
			// When an object's world x reaches -400.292 or less, its local x jumps to 882.4983
			// while y and z stay the same.
			if(Objects[0].transform.position.x<= -400.292f)
			{
				Objects[0].transform.localPosition = new Vector3(882.4983f,Objects[0].transform.position.y,Objects[0].transform.position.z);
			}

			if(Objects[1].transform.position.x<= -400.292f)
			{
				Objects[1].transform.localPosition = new Vector3(882.4983f,Objects[1].transform.position.y,Objects[1].transform.position.z);
			}
			if(Objects[2].transform.position.x<= -400.292f)
			{
				Objects[2].transform.localPosition = new Vector3(882.4983f,Objects[2].transform.position.y,Objects[2].transform.position.z);
			}
			if(Objects[3].transform.position.x<= -400.292f)
			{
				Objects[3].transform.localPosition = new Vector3(882.4983f,Objects[3].transform.position.y,Objects[3].transform.position.z);
			}

			if(Objects[4].transform.position.x<= -400.292f)
			{
				Objects[4].transform.localPosition = new Vector3(882.4983f,Objects[4].transform.position.y,Objects[4].transform.position.z);
			}
			if(Objects[5].transform.position.x<= -400.292f)
			{
				Objects[5].transform.localPosition = new Vector3(882.4983f,Objects[5].transform.position.y,Objects[5].transform.position.z);
			}
			if(Objects[6].transform.position.x<= -400.292f)
			{
				Objects[6].transform.localPosition = new Vector3(882.4983f,Objects[6].transform.position.y,Objects[6].transform.position.z);
			}
			if(Objects[7].transform.position.x<= -400.292f)
			{
				Objects[7].transform.localPosition = new Vector3(882.4983f,Objects[7].transform.position.y,Objects[7].transform.position.z);
			}
			// Translate works in local space, so each object moves 0.5 units along its own
			// negative x axis per frame. The speed depends on frame rate because Time.deltaTime is
			// not used.
			Objects[k].transform.Translate(-0.5f,0f,0f);
		}
	}
}
