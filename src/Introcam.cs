/*
 * Flies the intro camera along a waypoint path at the start of a level, then hands control to the
 * main camera. Start hides the on-screen controls and shows a Skip button, or switches the cameras
 * and controls straight away when the static isskiped flag is already set. Update moves toward the
 * current waypoint. Once the camera is back on the first waypoint, or without loop past the last
 * one, or skip is set, it restores the main camera, controls and timer, sets nowstart, and removes
 * itself.
 */
using UnityEngine;

public class Introcam : MonoBehaviour
{
    public Transform[] waypoints;
    public float speed = 2.0f;
    public float waypointRadius = 1.0f;
    public bool loop = false;
    private Vector3 currentHeading;
    private Vector3 targetHeading;
    private Transform _transform;
    private int targetwaypoint;
    /// <summary>
    /// False while the intro runs and true once control passes to the player.
    /// </summary>
    public static bool nowstart;
    public static bool isskiped = false;
    void Start()
    {
        print("aa " + Leveltarget.isreset);
        _transform = transform;

        foreach (Transform child in GameObject.Find("Controls").transform)
        {
            child.GetComponent<GUITexture>().enabled = false;
        }

        if (!isskiped)
        {
            // After 0.1 s the main camera is turned off, so only the intro camera renders during
            // the fly-over.
            Invoke("Createplayer", 0.1f);
            GameObject.Find("Skip").GetComponent<GUITexture>().enabled = true;
            nowstart = false;
        }

        if (isskiped)
        {
            GameObject.FindWithTag("MainCamera").GetComponent<Camera>().enabled = true;
            GameObject.FindWithTag("Cam2").GetComponent<Camera>().enabled = false;

            foreach (Transform child in GameObject.Find("Controls").transform)
            {
                child.GetComponent<GUITexture>().enabled = true;
            }
            GameObject.Find("Skip").GetComponent<GUITexture>().enabled = false;
            nowstart = true;
        }
        // skipIt is copied into isskiped only after the checks above, so in this run it takes
        // effect from the first Update, which then hands over at once; skipIt is then cleared.
        if (Leveltarget.skipIt)
        {
            isskiped = true;
        }
        Leveltarget.skipIt = false;
    }

    void Createplayer()
    {
        GameObject.FindWithTag("MainCamera").GetComponent<Camera>().enabled = false;
    }

    void Update()
    {
        // Advances to the next waypoint once within waypointRadius. After the last waypoint the
        // index wraps to 0, and without loop the component disables itself, which hands over below.
        if ((Vector3.Distance(_transform.position, waypoints[targetwaypoint].position) <= waypointRadius))
        {
            targetwaypoint++;

            if (targetwaypoint >= waypoints.Length)
            {
                targetwaypoint = 0;

                if (!loop)
                {
                    enabled = false;
                }
            }
        }

        // A skipped intro moves at double speed; for example, speed 2 gives 4 units per second.
        if (isskiped)
        {
            _transform.position = Vector3.MoveTowards(_transform.position, waypoints[targetwaypoint].position, Time.deltaTime * speed * 2.0f);
        }
        else
        {
            _transform.position = Vector3.MoveTowards(_transform.position, waypoints[targetwaypoint].position, Time.deltaTime * speed);
        }


        // Vector3 == compares with a small tolerance, so the handoff fires when the camera sits on
        // waypoints[0], when the path has ended without loop, or when skip is set.
        if (_transform.position == waypoints[0].transform.position || !enabled || isskiped)
        {
            GameObject.FindWithTag("MainCamera").GetComponent<Camera>().enabled = true;
            GameObject.FindWithTag("Cam2").GetComponent<Camera>().enabled = false;

            foreach (Transform child in GameObject.Find("Controls").transform)
            {
                child.GetComponent<GUITexture>().enabled = true;
            }
            GameObject.Find("Skip").GetComponent<GUITexture>().enabled = false;
            nowstart = true;
            Leveltarget.ResetTimer();
            // Removing the component stops this handoff from repeating on later frames.
            Destroy(GetComponent<Introcam>());
        }

        if (Input.GetMouseButtonDown(0))
        {
            clickcontrol(Input.mousePosition);
        }
    }

    /// <summary>
    /// The mouse position is in screen pixels, matching the Skip texture's screen rectangle. A hit
    /// only sets the flag, and the next Update performs the handoff.
    /// </summary>
    void clickcontrol(Vector2 pos)
    {
        if (GameObject.Find("Skip").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
        {
            isskiped = true;
        }
    }
}
