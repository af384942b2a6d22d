/*
 * Moves this object back and forth forever with iTween, rotating when ismoveto is false and
 * sliding otherwise. Rotation alternates the axis key between -80 and 80 degrees through onComp1
 * and onComp2. Movement alternates between movefrom and moveto through onComp3 and onComp4, and
 * each completion callback starts the opposite tween.
 */
using UnityEngine;

public class RopeJarAnimScript : MonoBehaviour {

    public float time = 1.0f;
    /// <summary>
    /// iTween hash key naming the rotation axis, such as "x", "y" or "z".
    /// </summary>
    public string axis;

    public bool ismoveto;
    public string moveaxis;
    public float movefrom,moveto;
    public float movetime;

	void Start () {
        if (!ismoveto)
        {
            iTween.RotateTo(transform.gameObject, iTween.Hash(axis, -80, "time", time, "easeType", "easeInOutQuad", "OnComplete", "onComp1"));
        }
        else
        {

            // The first move and onComp3 both target movefrom, so after reaching movefrom the loop
            // spends one more movetime there before heading to moveto.
            iTween.MoveTo(transform.gameObject, iTween.Hash(moveaxis,movefrom , "time", movetime, "easeType", "easeInOutQuad", "OnComplete", "onComp3"));


    }
    }
    void onComp1()
    {
        iTween.RotateTo(transform.gameObject, iTween.Hash(axis, 80, "time", time, "easeType", "easeInOutQuad", "OnComplete", "onComp2"));
    }

    void onComp2()
    {
        iTween.RotateTo(transform.gameObject, iTween.Hash(axis, -80, "time", time, "easeType", "easeInOutQuad", "OnComplete", "onComp1"));
    }

    void onComp3()
    {
        iTween.MoveTo(transform.gameObject, iTween.Hash(moveaxis, movefrom, "time", movetime, "easeType", "easeInOutQuad", "OnComplete", "onComp4"));
    }

    void onComp4()
    {
        iTween.MoveTo(transform.gameObject, iTween.Hash(moveaxis, moveto, "time", movetime, "easeType", "easeInOutQuad", "OnComplete", "onComp3"));
    }
}
