/*
 * When the front wheel trigger fires, the wheel's great-grandparent is reparented under MoveObj;
 * two seconds later the back gate rises and the carrier starts moving until it passes targetObj,
 * where that object goes to RBike.obj.BikeParent and the front gate drops.
 */
using UnityEngine;
using System.Collections;

public class truckCarrier : MonoBehaviour {

	public GameObject backGate;

	public GameObject frontGate;
	public GameObject MoveObj;
	
	public GameObject targetObj;
	public float posToIncrease;
	
	
	bool collidedOnce, canMove, frontGateOpen;
	int count;
	GameObject targetReference;
	void Start () 
	{
	}
	
	void OnTriggerEnter2D(Collider2D cols)
	{
		if(cols.gameObject.name == "coll_front_wheel" && !collidedOnce)
		{
			StartCoroutine("delaytoMove");
			collidedOnce = true;
			targetReference = cols.gameObject;
			targetReference.transform.parent.parent.parent = MoveObj.transform;

		
		}
	}

	void Update()
	{
		if(canMove)
		{
			count++;
			// count keeps rising past 60, so movement begins sixty frames after canMove turns on,
			// and at 0.1 units per frame along local x the travel speed follows the frame rate.
			if(count >= 60)
			{
				if(MoveObj.transform.position.x <= targetObj.transform.position.x)
				{	
					MoveObj.transform.Translate(0.1f, 0, 0);
				}
				else if(MoveObj.transform.position.x >= targetObj.transform.position.x && !frontGateOpen)
				{
					targetReference.transform.parent.parent.parent = RBike.obj.BikeParent.transform;
					iTween.MoveTo(frontGate, iTween.Hash("y", frontGate.transform.position.y - posToIncrease, "time", 0.2f, "delay", 0, "easetype","spring"));
					frontGateOpen = true;
				}
			}
			
		}
	}
	IEnumerator delaytoMove() {
		yield return new WaitForSeconds(2);
		canMove = true;
		iTween.MoveTo(backGate, iTween.Hash("y", backGate.transform.position.y + posToIncrease, "time", 0.2f, "delay", 0, "easetype","spring"));
    }
}
