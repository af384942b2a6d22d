/*
 * Shows the ride and lean control hints once per run, in single-player only. Start hides the four
 * hint objects and their child sprites by zeroing their alpha. After one second ShowIngameHelp
 * fades each hint in and out in turn, and eight seconds after Start the whole object is switched
 * off. The static helpshown flag outlives the scene, so later loads of the level skip the hint. A
 * click on the object's collider dismisses it early.
 */
using UnityEngine;

public class Help : MonoBehaviour
{
    public Transform leftlean;
    public Transform rightlean;
    public Transform forwardbtn;
    public Transform backwardbtn;
    private Color clr;
    /// <summary>
    /// Points at the instance that ran Start most recently.
    /// </summary>
    public static Help obj = null;
    /// <summary>
    /// Static, so it keeps its value across scene reloads for the rest of the run; once it is true,
    /// Start turns the hint off at once.
    /// </summary>
    public static bool helpshown;

    void Start()
    {
        obj = this;
        if (Menu_BikeMaster.IsMultiPlayer)
        {
            gameObject.SetActive(false);
            return;
        }
        // The first pass runs the whole sequence and sets the flag, so every later Start takes the
        // else branch and only deactivates.
        if (!helpshown)
        {
            // Alpha must be zero before ShowIngameHelp activates the hints, or the fade-ins would
            // start from fully visible sprites and they would pop in.
            DeActivate();

            // Timing is counted from Start: the hints begin at 1 s and the object is switched off
            // at 8 s, whatever fade is running then.
            Invoke("ShowIngameHelp", 1f);
            Invoke("FullDeactivate", 8f);
            helpshown = true;
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    void FullDeactivate()
    {
        transform.gameObject.SetActive(false);
    }

    void Activate()
    {
        transform.gameObject.SetActive(true);
    }

    /// <summary>
    /// Sets alpha to 0 on each hint's own Renderer material and on every direct child's
    /// SpriteRenderer material, keeping RGB. Each hint and each child must have that component, or
    /// the material access throws.
    /// </summary>
    void DeActivate()
    {
        clr = rightlean.GetComponent<Renderer>().material.color;
        clr.a = 0f;
        rightlean.GetComponent<Renderer>().material.color = clr;

        foreach (Transform child in rightlean)
        {
            clr = child.GetComponent<SpriteRenderer>().material.color;
            clr.a = 0f;
            child.GetComponent<SpriteRenderer>().material.color = clr;
        }

        clr = forwardbtn.GetComponent<Renderer>().material.color;
        clr.a = 0f;
        forwardbtn.GetComponent<Renderer>().material.color = clr;

        foreach (Transform child in forwardbtn)
        {
            clr = child.GetComponent<SpriteRenderer>().material.color;
            clr.a = 0f;
            child.GetComponent<SpriteRenderer>().material.color = clr;
        }

        clr = backwardbtn.GetComponent<Renderer>().material.color;
        clr.a = 0f;
        backwardbtn.GetComponent<Renderer>().material.color = clr;

        foreach (Transform child in backwardbtn)
        {
            clr = child.GetComponent<SpriteRenderer>().material.color;
            clr.a = 0f;
            child.GetComponent<SpriteRenderer>().material.color = clr;
        }

        clr = leftlean.GetComponent<Renderer>().material.color;
        clr.a = 0f;
        leftlean.GetComponent<Renderer>().material.color = clr;

        foreach (Transform child in leftlean)
        {
            clr = child.GetComponent<SpriteRenderer>().material.color;
            clr.a = 0f;
            child.GetComponent<SpriteRenderer>().material.color = clr;
        }
    }

    /// <summary>
    /// Activates all four hints, then schedules paired 0.5 s fades so they appear one at a time.
    /// Forward shows from 0.2 to 2 s, backward from 2.5 to 4 s, left lean from 4.2 to 5.5 s, and
    /// right lean from 5.5 to 6.7 s. The delays are counted from this call.
    /// </summary>
    public void ShowIngameHelp()
    {
        leftlean.gameObject.SetActive(true);
        rightlean.gameObject.SetActive(true);
        forwardbtn.gameObject.SetActive(true);
        backwardbtn.gameObject.SetActive(true);

        iTween.FadeTo(leftlean.gameObject, iTween.Hash("alpha", 1,
                                                       "time", 0.5f,
                                                       "delay", 4.2f));
        iTween.FadeTo(leftlean.gameObject, iTween.Hash("alpha", 0,
                                                       "time", 0.5f,
                                                       "delay", 5.5f));

        iTween.FadeTo(forwardbtn.gameObject, iTween.Hash("alpha", 1,
                                                         "time", 0.5f,
                                                         "delay", 0.2f));
        iTween.FadeTo(forwardbtn.gameObject, iTween.Hash("alpha", 0,
                                                         "time", 0.5f,
                                                         "delay", 2f));

        iTween.FadeTo(backwardbtn.gameObject, iTween.Hash("alpha", 1,
                                                          "time", 0.5f,
                                                          "delay", 2.5f));
        iTween.FadeTo(backwardbtn.gameObject, iTween.Hash("alpha", 0,
                                                          "time", 0.5f,
                                                          "delay", 4f));

        iTween.FadeTo(rightlean.gameObject, iTween.Hash("alpha", 1,
                                                        "time", 0.5f,
                                                        "delay", 5.5f));
        iTween.FadeTo(rightlean.gameObject, iTween.Hash("alpha", 0,
                                                        "time", 0.5f,
                                                        "delay", 6.7f));
    }

    /// <summary>
    /// OnMouseDown needs a Collider on this object; a click hides the hint before its sequence
    /// ends.
    /// </summary>
    void OnMouseDown()
    {
        gameObject.SetActive(false);
    }
}
