/*
 * Loops a door animation forever. Open swings two doors to plus and minus 115 degrees around local
 * y and pushes an object out to local z -3, then schedules Close. Close returns the doors to 0 and
 * the object to 0.5, then schedules Open again.
 */
using UnityEngine;

public class punchobj : MonoBehaviour {

		public GameObject Door1;
		public GameObject Door2;
		public GameObject punchobjnew;
        public float Timetofinish=1f;
		// Use this for initialization
		void Start () {
        Open();
		}
		
		// Update is called once per frame
		void Update () {
	
		}
	void Open()
        {
        iTween.RotateTo(Door1, iTween.Hash("y", 115, "time", 0.25, "delay", 0, "easetype", "easeoutback", "islocal", true));
        iTween.RotateTo(Door2, iTween.Hash("y", -115, "time", 0.25, "delay", 0, "easetype", "easeoutback", "islocal", true));
        iTween.MoveTo(punchobjnew, iTween.Hash("z", -3, "time", .5, "delay", 0, "easetype", "easeoutback", "islocal", true));
        // Timetofinish is the whole wait between phases, including the 0.25 to 0.5 second tweens.
        Invoke("Close",Timetofinish);
        }


    void Close()
        {
        iTween.RotateTo(Door1, iTween.Hash("y", 0, "time", 0.25, "delay", 0, "easetype", "easeoutback", "islocal", true));
        iTween.RotateTo(Door2, iTween.Hash("y", 0, "time", 0.25, "delay", 0, "easetype", "easeoutback", "islocal", true));
        iTween.MoveTo(punchobjnew, iTween.Hash("z", .5, "time", .5, "delay", 0, "easetype", "easeoutback", "islocal", true));
        Invoke("Open", Timetofinish);
        }
}
