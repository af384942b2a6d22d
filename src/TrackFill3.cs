/*
 * On any 2D trigger entry, tweens each objectToMove element along axisToMove to the matching
 * refObject element's coordinate, staggering starts by 0.2 seconds per index so the pieces move in
 * sequence.
 */
using UnityEngine;

public class TrackFill3 : MonoBehaviour {

	public string axisToMove;
	public GameObject[] objectToMove;
	public GameObject[] refObject;
	public float timeTravel = 1;	
	public float distanceToMaintain = 5;
	int indexval;
	void Start () 
	{
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.name == "coll_front_wheel")
		{
		}
		switch(axisToMove)
		{
		case "x":
			// refObject must be at least as long as objectToMove, since both are indexed with the
			// same counter.
			for(int j =0;j < objectToMove.Length; j++)
			{
				indexval = j;
				if(indexval == 0)
				    indexval = 1;
				// Delay example: element 3 starts 0.6 seconds after contact, element 0
				// immediately.
				iTween.MoveTo(objectToMove[j], iTween.Hash((axisToMove), refObject[j].transform.position.x,  "time", timeTravel, "delay",(j *0.2f)));	
			}
			break;
		case "y":
			for(int l =0;l < objectToMove.Length; l++)
			{
				indexval = l;
				if(indexval == 0)
				    indexval = 1;
				iTween.MoveTo(objectToMove[l], iTween.Hash((axisToMove), refObject[l].transform.position.y,  "time", timeTravel, "delay", (l *0.2f)));
			}
			break;
		case "z":
			for(int m =0;m < objectToMove.Length; m++)
			{
				indexval = m;
				if(indexval == 0)
				    indexval = 1;
				iTween.MoveTo(objectToMove[m], iTween.Hash((axisToMove), refObject[m].transform.position.z,  "time", timeTravel, "delay", (m*0.2f)));
			}
			break;
		}
	}
}
