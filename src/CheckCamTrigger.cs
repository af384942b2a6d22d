/*
 * Turns trigger zones on the track into camera and effect switches, reacting only to the collider
 * named coll_front_wheel. The zone's tag picks the action: each long-view tag sets one of
 * SmoothFollowCs.mee's three flags and clears the other two, and Normalview clears all three.
 * Booster calls RBike.obj.SetBoosterForce, and CaptureImg disables its own collider. Separately, a
 * zone named with the Fire_trigger prefix plays the particle system on its paired object and a
 * sound through SoundManager.
 */
using UnityEngine;


public class Checkcamtrigger : MonoBehaviour {
    string orginalName;
    void Start()
    {
        // Zones are hidden in play, but boosters stay visible.
        if (GetComponent<Renderer>() && transform.tag != "Booster")
        {
            GetComponent<Renderer>().enabled = false;
        }

    }
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.name == "coll_front_wheel" && transform.tag == "Longview" && SmoothFollowCs.mee)
        {
            SmoothFollowCs.mee.Islongview = true;
            SmoothFollowCs.mee.Islongview2 = false;
            SmoothFollowCs.mee.Islongview3 = false;
        }
        if (coll.name == "coll_front_wheel" && transform.tag == "Longview2" && SmoothFollowCs.mee)
        {
            SmoothFollowCs.mee.Islongview = false;
            SmoothFollowCs.mee.Islongview2 = true;
            SmoothFollowCs.mee.Islongview3 = false;
        }
        if (coll.name == "coll_front_wheel" && transform.tag == "Longview3" && SmoothFollowCs.mee)
        {
            SmoothFollowCs.mee.Islongview = false;
            SmoothFollowCs.mee.Islongview2 = false;
            SmoothFollowCs.mee.Islongview3 = true;
        }

        if (coll.name == "coll_front_wheel" && transform.tag == "Normalview" && SmoothFollowCs.mee)
        {
            print("Name " + coll.name + " Tag " + coll.transform.tag);
            SmoothFollowCs.mee.Islongview2 = false;
            SmoothFollowCs.mee.Islongview3 = false;
            SmoothFollowCs.mee.Islongview = false;

        }
        if (coll.name == "coll_front_wheel" && transform.tag == "Booster")
        {
            Debug.Log("In booster>>>>");
            if (RBike.obj)
            {
                RBike.obj.SetBoosterForce();
            }
        }

        if(coll.name == "coll_front_wheel" && transform.tag == "CaptureImg"){
            Debug.Log(coll.name + " := name:================Tag========="+transform.tag);
            // Disabling the collider makes this zone fire only once until something re-enables it.
            gameObject.GetComponent<Collider2D>().enabled = false;
        }
        if (coll.name == "coll_front_wheel" && this.gameObject.name.Length >= 4)
        {
            orginalName = this.gameObject.name;
            string fireCheck = this.gameObject.name.Substring(0, 4);
            if (fireCheck == "Fire")
            {
                // Length minus (Length minus 12) is 12, so this takes the first 12 characters: a
                // zone named Fire_trigger2 yields Fire_trigger.
                string myStrTag = this.gameObject.name.Substring(0, orginalName.Length - (orginalName.Length - 12));
                print(fireCheck + "asdd" + orginalName.Length);
                if (myStrTag == "Fire_trigger")
                {

                    // The paired effect is found by name plus a, for example Fire_trigger2a for
                    // zone Fire_trigger2; GameObject.Find searches active objects only.
                    GameObject obj = GameObject.Find(orginalName + "a");
                
                    obj.GetComponent<ParticleSystem>().Play();
                    if (SoundManager.obj)
                    {
                        SoundManager.obj.PlaySource2Clip(8, 0);
                    }

                }
            }
        }
    }
   
}
