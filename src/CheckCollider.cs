/*
 * Moves the rider's parent between moving ladders and the bike. Entering a ladder whose
 * pingPongMove allows it puts the parent under the ladder, while any other trigger puts it back
 * while the level is running.
 */
using UnityEngine;

public class CheckCollider : MonoBehaviour {
	GameObject _bikeParent;
	// Use this for initialization
	void Start () {
		// The grandparent is cached once at start as the home parent, restored after leaving a
		// ladder.
		_bikeParent = transform.parent.transform.parent.transform.gameObject;
	}

	void OnTriggerEnter(Collider col){
	
		if (col.gameObject.tag == "Wipeout_Obs") {
			RBike.obj.ConvertBodyTo3D (0.2f);
			Debug.Log (">>>>>>>>>>>>>>>>>>>>>>>>??????" + col.gameObject.tag);
		}

		if (col.gameObject.tag == "Lader" && col.gameObject.GetComponent<pingPongMove>().MakeParent) {
			this.transform.parent.transform.parent = col.gameObject.transform;
			// Returning here skips the restore below, which would otherwise undo the ladder
			// parenting in the same call.
			return;
		}

		if(transform.parent  &&  !GameController.isLevelCompleted && GameController.Instance.Gamestatus!="Levelfail"   && _bikeParent!=null  && transform.parent!=null ){
			this.transform.parent.transform.parent = _bikeParent.transform;
		}

	}
}
