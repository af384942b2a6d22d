/*
 * Swings the object between plus and minus angle about the Angles axis following a sine of game
 * time; with pendTrigger set it waits until pendulumTrigger.canMovePend turns true, and because
 * the phase comes from Time.time a delayed start joins mid-swing.
 */
using UnityEngine;

// Moving Pendulum
public class Pend : MonoBehaviour 
{
	public float angle = -40.0f;
	public float speed = 1.5f;
	public float frictionFactor = 0.999f;
	public float factor = 1f;
	Quaternion qStart;
	Quaternion qEnd;
	public Vector3 Angles;
	public GameObject pendTrigger;
	void Start () 
	{
		qStart = Quaternion.AngleAxis(angle, Angles);
		qEnd = Quaternion.AngleAxis(-angle, Angles);
	}
	
	void Update () 
	{
		if(pendTrigger)
		{
			if(pendulumTrigger.canMovePend)
			{
				transform.rotation = Quaternion.Lerp(qStart, qEnd, (factor * Mathf.Sin(Time.time * speed) + 1) / 2);
			}
		}
		else
		{
			transform.rotation = Quaternion.Lerp(qStart, qEnd, (factor * Mathf.Sin(Time.time * speed) + 1) / 2);
		}
	}
}
