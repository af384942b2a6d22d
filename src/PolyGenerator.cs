/*
 * Runs every frame, in the editor too. It casts rays straight down from points stepped along the
 * start-to-end direction and draws debug lines through the ground hits.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class PolyGenerator : MonoBehaviour 
{
	public Transform start;
	public Transform end;
	private Ray ray;
	private RaycastHit info;
	private Vector3 dir;
	public float precesion = 0.5f;
	private List<Vector3> points = new List<Vector3>();
	
	// Use this for initialization
	void Start ()
	{
		dir = end.position - start.position;
	}
	void GeneratePoints()
	{
		points.Clear();
		Vector3 tmpStart = start.position;
		Vector3 tmpEnd = end.position-start.position;
		Vector3 normalized = tmpEnd;
		normalized.Normalize();
		// 150 samples half a unit apart cover 75 units from start whatever the distance to end,
		// because end only sets the direction. Samples with no hit are skipped.
		for(int i = 0; i < 150 ; i++)
		{
			Ray r = new Ray(tmpStart,-Vector3.up);
			if (Physics.Raycast (r,out info)) 
			{
				points.Add (info.point);
			}
			tmpStart += normalized * 0.5f;
		}
		for(int i = 0; i < points.Count; ++i)
		{
			if(i < points.Count-1)
				Debug.DrawLine(points[i], points[i+1]);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		GeneratePoints ();
	}
}
