/*
 * On start, resets the level timer through Leveltarget only in the LEVEL_USERS scene, and clears
 * the BodyTriggerCs.UserCreatedLevelComple flag in every scene.
 */
using UnityEngine;
using UnityEngine.UI;
 
public class TimerScript : MonoBehaviour {

    private int targetseconds ;
    private int displaySeconds;
    private int displayMinutes;
    private float countDownSeconds ;
    public UnityEngine.Font myFont;
    private string text;
    private GUIStyle myStyle = new GUIStyle();
    public float Xval;
    public float Yval;
    void Start ()
    {
        if (Application.loadedLevelName == "LEVEL_USERS")
        {
            Leveltarget.ResetTimer();
        }
        BodyTriggerCs.UserCreatedLevelComple = false;
    }
    
	void Update () {
   }
}
