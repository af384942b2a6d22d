/*
 * At Start, writes the raw text and its ArabicFixer result one above the other into the UI Text on
 * the same object, with tashkeel and Hindu numerals both off.
 */
using UnityEngine;
using UnityEngine.UI;
using ArabicSupport;

//This a simple example of how to use ArabicSupport plugin
//to convert a wrong bidi/arabic string to the correct one
public class SetArabicTextExample : MonoBehaviour {
    public string text;

    // Use this for initialization
    void Start()
    {
        GetComponent<Text>().text = "This sentence (wrong display):\n" + this.text + "\n\nWill appear correctly as:\n" + ArabicFixer.Fix(this.text, false, false);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
