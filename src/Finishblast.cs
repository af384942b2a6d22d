/*
 * Ends a level when the front wheel enters this trigger and there has been no crash. It flags
 * isfinished, moves the Controls object to (10, 0, 0), tells Leveltarget to change clip, plays two
 * waves of fireworks and then hands off to a result screen. Editor and user levels finish through
 * BodyTriggerCs.mee in lvlcomplete after 3 s. Every other scene loads its next scene from the
 * coroutine after about 4.25 s.
 */
using UnityEngine;
using System.Collections;

public class Finishblast : MonoBehaviour {
    GameObject blasteffect;
    public Transform blastobj;
    public Transform blastobj2;
    public static bool isfinished;
    GameObject Targetobject;
    void Start() {
        Targetobject = GameObject.Find("Leveltarget");
        isfinished = false;
    }
    void OnTriggerEnter(Collider col) {
        if (col.gameObject.tag == "Frontwheel" && !Motorcycle_Controller.crash) {
            print("TriggerChecking");
            isfinished = true;
            GameObject.Find("Controls").transform.position = new Vector3(10, 0, 0);
            StartCoroutine(waitforblast());
            Targetobject.SendMessage("Changeclip");
            Invoke("lvlcomplete",3);
            Invoke("Stoprecording",2.6f);
        }
    }
    
    void Stoprecording()
    {
    }
    void lvlcomplete()
    {
        print(Menu.Isdialymode+" finish blast is dailymode");
        if (Application.loadedLevelName == "LevelEditor")
        {
            BodyTriggerCs.mee.Levelcomplete();
        }
        if (Application.loadedLevelName=="LEVEL_USERS")
        {
            if (Menu.Isdialymode)
            {
                BodyTriggerCs.mee.Dailymodecompleted();
            }
            else
            {
                BodyTriggerCs.mee.Downloadedlevel();
            }
        }
    }
    IEnumerator waitforblast() {
       
        yield return new WaitForSeconds(0.5f);
        
        foreach (Transform t in blastobj) {
          
            // Each direct child of blastobj marks one fireworks spot, and each spawned effect is
            // destroyed 2 s later.
            GameObject blast = (GameObject)(Instantiate(Resources.Load("FireworksEffect") as GameObject, t.transform.position, t.transform.rotation));
            Destroy(blast, 2);
           
        }
        yield return new WaitForSeconds(0.75f);
        foreach (Transform t in blastobj2) {
          
            GameObject blast = (GameObject)(Instantiate(Resources.Load("FireworksEffect") as GameObject, t.transform.position, t.transform.rotation));
            Destroy(blast, 2);
            
        }
        yield return new WaitForSeconds(3);
        // Timeline from the trigger: first wave at 0.5 s, second wave at 1.25 s, scene load at
        // 4.25 s. This scene-name test keeps this path apart from lvlcomplete, which handles only
        // the editor and user scenes.
        if (Application.loadedLevelName != "LEVEL_USERS" && Application.loadedLevelName !="LevelEditor")
        {
            checklevelcomplete();
        }
        
       
    }
    void checklevelcomplete()
    {
        if (Menu.Levelnumber!=13)
        {
            Application.LoadLevel("NewLevelComplete");
        }
        else
        {
            Application.LoadLevel("Gamewin");
        }
        
    }
}
