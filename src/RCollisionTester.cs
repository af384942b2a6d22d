/*
 * Turns a 2D collision or water trigger on the player's bike into a crash through RBike.obj,
 * ignoring opponents by tag, name or layer 22. In solo play a collision also converts the struck
 * object's grandparent CollisionConverter and moves the camera to the rider's head. It then sets
 * time to 0.3 for 0.2 s of scaled time, after which holded becomes 2 two seconds later. While
 * holded is 1, triggers the bike stays in convert their grandparents too.
 */
using UnityEngine;

public class RCollisionTester : MonoBehaviour
{
	
	
	GameObject mes;
    bool collided ;

	void Start ()
	{
		collided = false;
	}
	
	void OnCollisionEnter2D (Collision2D col)
	{
        // In multiplayer collided is never set, so each new collision runs the conversion again.
        if (collided || col.transform.tag == "Opponent" || transform.tag == "Opponent")
	        return ;
        Debug.Log("$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$" +col.gameObject.name);
     
          RBike.obj.ConvertAnimToPhyChar ();
        RBike.obj.ConvertBodyTo3D (0.5f);

        if (Menu_BikeMaster.IsMultiPlayer)
        {
         
            return;
        }
        collided = true;
     
        if (col.transform.parent != null && col.transform.parent.parent)
        {
            CollisionConverter cn = col.transform.parent.parent.GetComponent<CollisionConverter>();
            if (cn != null) {
                cn.ConvertCollisionTo3D();
            }
        }
      
        SmoothFollowCs.mee.player = SmoothFollowCs.mee.playerhead;

		makeslow ();
	
	}
	
	void makefast ()
	{
		Debug.Log ("normal");
		Time.timeScale = 1f;
		Invoke ("camoff", 2f);
		
	}
	void camoff ()
	{
		RBike.obj.holded = 2;
	}
	
	void makeslow ()
	{
		Time.timeScale = 0.3f;
		Invoke ("makefast", 0.2f);
	}
	
	void OnTriggerEnter2D (Collider2D col)
	{

        if (col.transform.tag == "Opponent" || transform.tag == "Opponent" || col.transform.name== "OpponentBike" || col.gameObject.layer==22 )
	        return ;
		if (col.transform.name == "waterTrigger") {
            Debug.Log("^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^" + col.transform.name);
			RBike.obj.ConvertAnimToPhyChar ();
			RBike.obj.ConvertBodyTo3D (0.5f);
		}
        
		
	}
	
	void OnTriggerStay2D (Collider2D col)
	{
		if (RBike.obj.holded == 1) {
			
			if (col.transform.parent == null)
				return;
			if (col.transform.parent.parent == null)
				return;

            CollisionConverter cn = col.transform.parent.parent.GetComponent<CollisionConverter>();
            if (cn == null)           
                return;
			
				if (col.transform.parent.parent.GetComponent<CollisionConverter> ())
					col.transform.parent.parent.GetComponent<CollisionConverter> ().ConvertCollisionTo3D ();
			
			
			
			
		}
		
	}

	void Update ()
	{
	}
	
	
}
