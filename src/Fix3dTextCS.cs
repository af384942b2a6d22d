/*
 * Replaces the TextMesh text once at Start with text reshaped by ArabicFixer, so later changes to
 * text are not shown. Needs a TextMesh on the object.
 */
using UnityEngine;
using ArabicSupport;

public class Fix3dTextCS : MonoBehaviour {
    public string text;
    public bool tashkeel = true;
    public bool hinduNumbers = true;

    // Use this for initialization
    void Start () {
        gameObject.GetComponent<TextMesh>().text = ArabicFixer.Fix(text, tashkeel, hinduNumbers);
    }

    // Update is called once per frame
    void Update () {
    
    }
}
