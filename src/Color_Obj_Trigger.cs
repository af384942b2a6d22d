/*
 * Invisible trigger that starts another object when a bike touches it. It either sends
 * RotateObject once when the front wheel enters, or, as a roller, holds Refobj's Rigidbody2D
 * kinematic until something enters and then releases it to physics.
 */
using UnityEngine;

public class Color_Obj_Trigger : MonoBehaviour
{
    private bool isTriggered = false;
    public GameObject Refobj;
    public bool isRoller = false;
    void Start() 
    {
		if (GetComponent<Renderer>() != null) {
						GetComponent<Renderer>().enabled = false;
				}
		// Refobj must be assigned when isRoller is true.
		if (isRoller ) {
            if(Refobj.GetComponent<Rigidbody2D>() != null)
                Refobj.GetComponent<Rigidbody2D>().isKinematic = true;
		}
	}
	
	void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.name == "coll_front_wheel" && isTriggered == false && isRoller == false)
        {
            if (Refobj != null)
            {
                Refobj.SendMessage("RotateObject");
                isTriggered = true;
            }
        }
        else if (isRoller )
        {
            if (Refobj.GetComponent<Rigidbody2D>() != null)
            {
                Refobj.GetComponent<Rigidbody2D>().isKinematic = false;
                if(transform.GetComponent<BoxCollider2D>() != null)
                    transform.GetComponent<BoxCollider2D>().enabled = false;
            }
        }
	}
}
