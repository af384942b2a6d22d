/*
 * Moves two road pieces forward along z by one unit per frame and snaps them back to z = 0 to loop
 * a menu background. Movement is per frame, not scaled by time, so the speed follows the frame
 * rate. The tests read world positions but write localPosition, so the thresholds hold only when
 * the parent adds no offset.
 */
using UnityEngine;

public class menuCartRide : MonoBehaviour {

    public GameObject mainRoad1;
    public GameObject mainRoad2;
    public static int showedtimes;

	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () {
        // mainRoad1 advances only while it is below -3174.573. Once it is at or past 447.2114 it
        // snaps to 0.
        if (mainRoad1.transform.position.z < -3174.573)
        {
            mainRoad1.transform.localPosition = new Vector3(mainRoad1.transform.position.x,
                                                            mainRoad1.transform.position.y,
                                                            mainRoad1.transform.position.z + 1);
        }
        if (mainRoad1.transform.position.z >= 447.2114f)
        {
            mainRoad1.transform.localPosition = new Vector3(mainRoad1.transform.position.x,
                                                            mainRoad1.transform.position.y, 0);
        }

        // The second test reads the position just written. For example, mainRoad2 at 446.5 moves
        // to 447.5 here and is reset to 0 in the same Update.
        if (mainRoad2.transform.position.z < 447.2114f)
        {
            mainRoad2.transform.localPosition = new Vector3(mainRoad2.transform.position.x,
                                                            mainRoad2.transform.position.y,
                                                            mainRoad2.transform.position.z + 1);
        }
        if (mainRoad2.transform.position.z >= 447.2114f)
        {
            mainRoad2.transform.localPosition = new Vector3(mainRoad2.transform.position.x,
                                                            mainRoad2.transform.position.y, 0);
        }

	}

}
