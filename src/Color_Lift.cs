/*
 * Moves a platform along one local axis when a bike wheel enters its trigger, or hands the move to
 * a linked Color_Lift. MoveObject tweens the axis named by Posi to EndVal linearly after delay
 * seconds.
 */
using UnityEngine;

public class Color_Lift : MonoBehaviour
{
    public float EndVal;
    public float time;
    public float delay;
    public string Posi;
    private bool isTriggered = false;
    public GameObject ReffObj;
	
    void Start () 
	{
	}

    public void MoveObject()
    {
        if (isTriggered == false)
        {
            iTween.MoveTo(gameObject, iTween.Hash(Posi, EndVal, "time", time, "delay", delay, "islocal", true, "easetype", iTween.EaseType.linear));
        }
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        // && binds tighter than ||, so either wheel moves this object when it isn't triggered and
        // has no ReffObj. Otherwise a wheel hit is forwarded to ReffObj's Color_Lift, and does
        // nothing if ReffObj is unset.
        if (coll.name == "coll_front_wheel" && isTriggered == false && ReffObj == null || coll.name == "coll_rear_wheel" && isTriggered == false && ReffObj == null)
        {
            MoveObject();
        }
        else if (coll.name == "coll_front_wheel" || coll.name == "coll_rear_wheel")
        {
            MoveReffObject();
        }
    }

    void MoveReffObject()
    {
        if (ReffObj != null )
        {
            if (ReffObj.GetComponent<Color_Lift>() != null)
            {
                ReffObj.GetComponent<Color_Lift>().MoveObject();
            }
        }
    }
}
