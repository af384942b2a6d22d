/*
 * Records wheel contact in static flags shared with other code, choosing the flag by this object's
 * name.
 */
using UnityEngine;
public class CollisionTester2D : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}




	void OnCollisionStay2D(){
		if(this.gameObject.name == "coll_front_wheel")
			front_collided = true;
		if(this.gameObject.name == "coll_rear_wheel")
			rear_collided = true;

	}

    void Update () {
		// Only the front flag is reset each frame, so it stays true only while contact keeps being
		// reported.
		front_collided = false;
	}
    public static bool front_collided = false;
    public static bool rear_collided = false;
}
