/*
 * On any 3D collision, tweens objectToMove along axisToMove to refObject's coordinate on that axis
 * over timeTravel seconds using iTween's default ease.
 */
using UnityEngine;

public class TrackFill2 : MonoBehaviour {

	public string axisToMove;
	public GameObject objectToMove;
	public GameObject refObject;
	public float timeTravel = 1;
	void Start () 
	{
	}

	
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.name == "motorcycle mm")
		{
			
		}
		// An axis name other than "x", "y" or "z" matches no case, so the collision does nothing.
		switch(axisToMove)
		{
		case "x":
			iTween.MoveTo(objectToMove, iTween.Hash((axisToMove), refObject.transform.position.x,  "time", timeTravel, "delay", 0));	
			break;
		case "y":
			iTween.MoveTo(objectToMove, iTween.Hash((axisToMove), refObject.transform.position.y,  "time", timeTravel, "delay", 0));
			break;
		case "z":
			iTween.MoveTo(objectToMove, iTween.Hash((axisToMove), refObject.transform.position.z,  "time", timeTravel, "delay", 0));
			break;
		}
	}
	
}
