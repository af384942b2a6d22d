/*
 * On any 2D trigger entry or 2D collision, tweens objectToMove along one world axis to refObject's
 * coordinate on that axis with a spring ease over timeTravel seconds.
 */
using UnityEngine;

public class TrackFill : MonoBehaviour {

	public string axisToMove;
	public GameObject objectToMove;
	public GameObject refObject;
	public float timeTravel = 1;
	void Start () 
	{
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.name == "coll_front_wheel")
		{
			if(gameObject.tag != "moveObj")
			{
				
			}
		}

		// axisToMove doubles as the iTween hash key, so only "x", "y" or "z" match a case; any
		// other string leaves the object still.
		switch(axisToMove)
		{
		case "x":
			// The target coordinate is copied from refObject at the moment of contact, so moving
			// refObject later does not redirect a running tween.
			iTween.MoveTo(objectToMove, iTween.Hash((axisToMove), refObject.transform.position.x,  "time", timeTravel, "delay", 0, "easetype","spring"));	
			break;
		case "y":
			iTween.MoveTo(objectToMove, iTween.Hash((axisToMove), refObject.transform.position.y,  "time", timeTravel, "delay", 0, "easetype","spring"));
			break;
		case "z":
			iTween.MoveTo(objectToMove, iTween.Hash((axisToMove), refObject.transform.position.z,  "time", timeTravel, "delay", 0, "easetype","spring"));
			break;
		}
	}
	void OnCollisionEnter2D(Collision2D col)
	{
		if(col.gameObject.name == "coll_front_wheel")
		{
			
		}
		Debug.LogError("fitt");
		
		switch(axisToMove)
		{
		case "x":
			iTween.MoveTo(objectToMove, iTween.Hash((axisToMove), refObject.transform.position.x,  "time", timeTravel, "delay", 0, "easetype","spring"));	
			break;
		case "y":
			iTween.MoveTo(objectToMove, iTween.Hash((axisToMove), refObject.transform.position.y,  "time", timeTravel, "delay", 0, "easetype","spring"));
			break;
		case "z":
			// On the z path the collision also renames objectToMove before tweening it, which the
			// trigger path does not do.
			objectToMove.name = "aad";
			iTween.MoveTo(objectToMove, iTween.Hash((axisToMove), refObject.transform.position.z,  "time", timeTravel, "delay", 0, "easetype","spring"));
			break;
		}
	}
	
}
