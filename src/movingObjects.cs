/*
 * Moves the object back and forth along its local y between yValue1 and yValue2 without end. Each
 * leg is started by a timed Invoke that schedules the next one.
 */
using UnityEngine;

public class movingObjects : MonoBehaviour {

	public float yValue1;
	public float yValue2;

	public float startDelay;
	public float stopDelay;
	public float speed;

	// Use this for initialization
	void Start () {
		Invoke ("moveMeFront", startDelay);
	}

	// Update is called once per frame
	void Update () {
	
	}

	void moveMeFront()
	{
		iTween.MoveTo(gameObject, iTween.Hash("y", yValue1, "time", speed, "delay", startDelay, "easeType", iTween.EaseType.linear, "isLocal", true ));

		// Waits out the tween's delay and duration, then rests for stopDelay. For example,
		// startDelay 1, speed 2 and stopDelay 0.5 start the next leg 3.5 s later.
		Invoke ("moveMeBack", stopDelay + startDelay + speed);
	}

	void moveMeBack()
	{
		iTween.MoveTo(gameObject, iTween.Hash("y", yValue2, "time", speed, "delay", startDelay, "easeType", iTween.EaseType.linear, "isLocal", true ));

		Invoke ("moveMeFront", stopDelay + startDelay + speed);
	}
}
