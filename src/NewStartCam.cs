/*
 * Turns the bike's UI controls on 0.2 s after start. Newdelay places this object at CamStartRef,
 * which it stores on GameController, glides it over 30 s toward that object's first child, and
 * hides the controls until myFun restores them 4 s later.
 */
using UnityEngine;

public class NewStartCam : MonoBehaviour {


    public SmoothFollowCs _MainCamm;
    public GameObject aa;
    // Use this for initialization
    void Start()
    {
        Invoke("myFun",0.2f);
    }
    void Newdelay() {
        GameController.Instance._startCam = GameObject.Find("CamStartRef").gameObject;

       transform.position = GameController.Instance._startCam.transform.position;
       
       transform.rotation = GameController.Instance._startCam.transform.rotation;
       iTween.MoveTo(this.gameObject, iTween.Hash("position" , GameController.Instance._startCam.transform.GetChild(0).position,
          "time", 30,
          "delay" , 0.1f));
        Invoke("myFun", 4f);

        RBike.obj.UiControls.SetActive(false);

    }

    void myFun()
    {
        RBike.obj.UiControls.SetActive(true);
    }
}
