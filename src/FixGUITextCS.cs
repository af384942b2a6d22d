/*
 * Replaces the GUIText text once at Start with text reshaped by ArabicFixer, so later changes to
 * text are not shown. Needs a GUIText on the object.
 */
using UnityEngine;
using ArabicSupport;

public class FixGUITextCS : MonoBehaviour {
    public string text;
    public bool tashkeel = true;
    public bool hinduNumbers = true;

    // Use this for initialization
    void Start () {
        gameObject.GetComponent<GUIText>().text = ArabicFixer.Fix(text, tashkeel, hinduNumbers);
    }

    // Update is called once per frame
    void Update () {
    
    }
}
