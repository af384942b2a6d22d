/*
 * Declares LSController, which runs an iTween shake on its object when it starts, and LVO, a
 * UnityEngine.Object holding uname, levelname, stars and played with fixed defaults.
 */
using UnityEngine;
using System;

public class LSController : MonoBehaviour
{
    GameObject LvBoard;
    public LSController()
    {
    }
    void Start()
    {
        iTween.ShakePosition(gameObject, iTween.Hash("Position", "time", .1f, "isLocal", true, "easeType"));
    }


    void Update()
    {

    }

}

public class LVO : UnityEngine.Object
{
    public string uname = "dummyUname";
    public string levelname = "dummyLeveName";
    public int stars = 5;
    public string played = "111";

    public LVO()
    {
    }
}
