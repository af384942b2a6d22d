/*
 * Scales and fades this object in over half a second, then pulses its scale forever: youBlink1 and
 * youBlink2 each start a two-second scale tween and schedule the other one second later with
 * Invoke.
 */
using UnityEngine;

public class Pingpong : MonoBehaviour {

	void Start () {
         iTween.ScaleTo(gameObject, iTween.Hash("x", -0.08, "y", -0.04, "time", 0.5, "delay", 0, "easetype", "linear"));

        iTween.FadeTo(gameObject, iTween.Hash("alpha", 1, "time", 0.5, "delay", 0, "easetype", "linear"));

        // Starts the pulse loop one second in, after the half-second intro tweens have finished.
        Invoke("youBlink1", 1.0f);
	}
	void OnComplete ()
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "time", 0.8, "delay", 1, "easetype", "easeOutElasticJalteria"));
        iTween.FadeTo(gameObject, iTween.Hash("alpha",1, "time", 0.2, "delay",1, "easetype", "easeincubic"));

    }
    void OnComplete1()
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "time", 0.8, "delay", 1, "easetype", "easeOutElasticJalteria"));
        iTween.FadeTo(gameObject, iTween.Hash("alpha", 1, "time", 0.2, "delay", 1, "easetype", "easeincubic"));

    }
    void youBlink1()
    {
        // Scales to zero over two seconds while youBlink2 is already due one second later, so a
        // new scale tween starts every second.
        iTween.ScaleTo(gameObject, iTween.Hash("x", 0, "y", 0,"z",0, "time", 2, "delay", 0, "easetype", "easeOutElasticJalteria"));
        Invoke("youBlink2", 1.0f);
      
    }
    void youBlink2()
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", -0.02, "y", -0.01, "z",0, "time", 2, "delay", 0, "easetype", "easeOutElasticJalteria"));
        Invoke("youBlink1", 1.0f);
    }

	void Update () {
	
	}
}
