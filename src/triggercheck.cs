/*
 * Handles trigger and collision contacts on the bike body by tag or name and exposes the results
 * as static fields. Start resets time scale and the trigger flags for the new scene. Trigger and
 * Finish entries run a timed coroutine that later clears istriggered and restores the time scale.
 * Longtrigger turns on islongview for three seconds. Helpfinish fades the screen and loads LEVEL1
 * after a second, and the Boost object slides the four help controls down. Ground contact keeps
 * isground true while touching and clears it on exit.
 */
using UnityEngine;
using System.Collections;

public class triggercheck : MonoBehaviour {

	public static bool istriggered;
	public static bool islongview;

    public static bool isground;

    public static bool islevelcomplete;

    public static Vector3 savepos;

	// Use this for initialization
	void Start () {
        Time.timeScale = 1;
		istriggered = false;
		islongview = false;
	}

	void OnTriggerEnter(Collider col)
	{
        if (col.gameObject.tag == "Trigger")
        {
            // The flag is set right after the coroutine starts. Repeated hits each start a
            // coroutine, and the earliest to finish clears the flag for all of them.
            StartCoroutine(waitactivetrigger(2f));
            istriggered = true;
        }

		if(col.gameObject.tag == "Longtrigger")
		{
			StartCoroutine(waitforlongcam());
            print("troggered ppmg");
		}
        if (col.gameObject.tag == "Finish")
		{
            if (!Motorcycle_Controller.crash)
		{
            GameObject.Find("body trigger").GetComponent<BoxCollider>().enabled = false;
			// Finish only runs the timed reset here and does not set istriggered. It also switches
			// off the body trigger collider first, so the finish cannot fire twice while the bike
			// is still inside.
			StartCoroutine(waitactivetrigger(5f));
		
		}//if crash
        }

        if (col.gameObject.tag == "Savepoint1")
        {
            savepos = col.gameObject.transform.position;
        }

        if (col.gameObject.tag == "Helpfinish")
        {
            // Invoke and the later WaitForSeconds use scaled time, so the delays follow
            // Time.timeScale.
            Invoke("Gotolevel1", 1f);
            Leveltarget.isreset = true;
            iTween.FadeTo(GameObject.Find("Alpha"), iTween.Hash("alpha", 1, "time", 0.5, "delay", 0.01, "easetype", "easeInExpo"));
            GameObject.Find("Controls").transform.position = new Vector3(10f, 0, 0);
        }

        if (col.gameObject.name == "Boost")
        {
            Leveltarget.isboost = true;

            // Each help control moves to y = -1.5 over 0.5 s after a 0.5 s delay.
            iTween.MoveTo(GameObject.Find("Accelhelp"), iTween.Hash("y", -1.5f, "time", 0.5f, "delay",0.5 ,"easeType", "easeInExpo"));
            iTween.MoveTo(GameObject.Find("Brakehelp"), iTween.Hash("y", -1.5f, "time", 0.5f, "delay",0.5 ,"easeType", "easeInExpo"));
            iTween.MoveTo(GameObject.Find("Lefthelp"), iTween.Hash("y", -1.5f, "time", 0.5f, "delay",0.5 ,"easeType", "easeInExpo"));
            iTween.MoveTo(GameObject.Find("Righthelp"), iTween.Hash("y", -1.5f, "time", 0.5f, "delay",0.5, "easeType", "easeInExpo"));
        }
	}

	IEnumerator waitactivetrigger(float sec)
	{
        // Outside LEVEL_USERS the time scale is restored at once. After the wait it is restored in
        // every scene.
        if (Application.loadedLevelName != "LEVEL_USERS")
        {
            Time.timeScale = 1;
        }
		yield return new WaitForSeconds (sec);
		istriggered = false;
        Time.timeScale = 1;
	
	}

	IEnumerator waitforlongcam()
	{
		islongview = true;

		yield return new WaitForSeconds (3f);

		islongview = false;
		
		
	}

	void OnCollisionStay(Collision col)
	{
		// OnCollisionStay fires on every physics step of contact, so isground is set again while
		// the bike stays on the ground.
		if(col.gameObject.tag == "Ground")
		{
		isground = true;
		}
	}

	void OnCollisionExit(Collision col)
	{
		if(col.gameObject.tag == "Ground")
		{
			isground = false;
	
		}
	}

    void Gotolevel1()
    {
        Application.LoadLevel("LEVEL1");
        CancelInvoke("Gotolevel1");
    }

}
