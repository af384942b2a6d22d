/*
 * Loads translated text onto a Text or TextMesh on the same object, looking it up in the language
 * setup object by an attribute key that defaults to the object's name. While enabled it listens
 * for the language-change event, and each change calls setText again after half a second. OnEnable
 * caches the component and its editor font size, then calls setText right away or after the same
 * delay. setText does the lookup through setTextOld: it turns '_' into line breaks, picks a font,
 * restores the stored size with an 80% shrink for language indexes 7 and 9, and runs Arabic
 * through ArabicFixer.
 */
using UnityEngine;
using UnityEngine.UI;
using ArabicSupport;

// setLanguageText

// Use this script to set the multilanguage text on desired UI
public class setLanguageText : MonoBehaviour {

    private Text txtRef;
    private TextMesh textMeshRef;
    public string txtAttribute = string.Empty;

    private string textFrmXml;
    public bool isFB_Txt;
    public bool isButton;
    public bool needDelay;
    public bool isScalabel = true;

    private int myIntFontSize;  // we use this variable to store the user applied fontsize for the text


    private void Awake() {

    }

    private void Start() {

        if(txtAttribute.Equals(string.Empty)) {

            // if the text attribute is empty, set the name of the object as attribute
            txtAttribute = this.gameObject.name;

        }

        // Text wins when both are present; a TextMesh is used only when the object has no Text
        // component.
        if(this.gameObject.GetComponent<Text>()) {

            txtRef = this.GetComponent<Text>();

        } else if(this.gameObject.GetComponent<TextMesh>()) {

            textMeshRef = this.GetComponent<TextMesh>();

        }

    }

    void Update() {



    }

    //calling setText() method only OnEnable to avoid it running in update()
    void OnEnable() {

        // Subscribing here and removing the handler in OnDisable means only enabled labels react
        // to a language change.
        languageSetup.languageSetupEvent += languageSetupEventHandler;

        // OnEnable runs before Start on the first activation, so the component reference must be
        // resolved here as well; the null checks skip the lookup when it is already cached.
        if(txtRef == null && this.gameObject.GetComponent<Text>()) {

            txtRef = this.GetComponent<Text>();

        } else if(textMeshRef == null && this.gameObject.GetComponent<TextMesh>()) {

            textMeshRef = this.GetComponent<TextMesh>();

        }
        // setTextOld resets the size to this stored base before scaling, so running it twice in
        // one enable keeps 30 at 24 rather than shrinking it again to 19.
        if(txtRef != null) {

            myIntFontSize = txtRef.fontSize;

        }
        if(textMeshRef != null) {

            myIntFontSize = textMeshRef.fontSize;

        }
        if(!needDelay) {

            setText();

        } else {

            // Invoke finds the method by its name string, so renaming setText breaks this call and
            // the event handler's call without any compile error.
            Invoke("setText", 0.5f);
        }

    }

    void OnDisable() {

        languageSetup.languageSetupEvent -= languageSetupEventHandler;
    }

    public void setText() {

        // OnEnable may run before Start has set the key from the object's name.
        if(txtAttribute.Equals(string.Empty)) {
            txtAttribute = this.gameObject.name;
        }
        setTextOld();
    }

    public void setTextOld() {

        if(isFB_Txt) {
            // With isFB_Txt set, the key is read again from the object name on every call and
            // replaces any value set in the inspector.
            txtAttribute = (transform.gameObject).name;
        }

        // The key is lowercased before the lookup; an empty result skips every font, size and text
        // change below.
        textFrmXml = languageSetup.langObj.getTxtFromXml(txtAttribute.ToLower());  // get text based on attribute key from xml

        if(!textFrmXml.Equals(string.Empty)) {

            // Used for multiline text with '_' as delimiter

            string[] splittedString = textFrmXml.Split('_');
            // Rejoins the pieces with newlines, so "HELLO_WORLD" becomes two lines, "HELLO" and
            // "WORLD".
            textFrmXml = splittedString[0];
            if(splittedString.Length > 1) {
                for(int i = 1; i < splittedString.Length; i++) {
                    textFrmXml = textFrmXml + "\n" + splittedString[i];
                }
            }
            int index = Mathf.Clamp(languageSetup.langObj.index - 1, 0, languageSetup.langObj.LanguageFonts.Length - 1);

            index = 0;

            if(languageSetup.langObj.index == 1 && isButton) {

                if(txtRef != null) {
                    txtRef.font = languageSetup.langObj.buttonsFont;
                }

            } else if(languageSetup.langObj.index == 1 && !isButton){

                // For remaining languages use 'LanguageFonts[0]'

                if(txtRef != null) {
                    txtRef.font = languageSetup.langObj.LanguageFonts[index];
                }
                if(textMeshRef != null) {
                    textMeshRef.font = languageSetup.langObj.LanguageFonts[index];
                }

            } else {

                if(txtRef != null) {
                    txtRef.font = languageSetup.langObj.LanguageFonts[index];
                }
                if(textMeshRef != null) {
                    textMeshRef.font = languageSetup.langObj.LanguageFonts[index];
                }
            }
            if(txtRef != null) {
                txtRef.fontSize = myIntFontSize;
            }
            if(textMeshRef != null) {
                textMeshRef.fontSize = myIntFontSize;
            }
            if(isScalabel) {

                // Only scalable labels shrink; RoundToInt means a base size of 25 becomes 20 and
                // 30 becomes 24.
                if(languageSetup.langObj.index == 9 || languageSetup.langObj.index == 7) {
                    if(txtRef != null) {
                        txtRef.fontSize = Mathf.RoundToInt(myIntFontSize * 0.8f);
                    }
                    if(textMeshRef != null) {
                        textMeshRef.fontSize = Mathf.RoundToInt(myIntFontSize * 0.8f);
                    }
                }
            }
            if(txtRef != null) {
                txtRef.font = languageSetup.langObj.LanguageFonts[index];
                txtRef.text = textFrmXml;    // set the text in UI
            }
            if(textMeshRef != null) {
                textMeshRef.font = languageSetup.langObj.LanguageFonts[index];
                textMeshRef.text = textFrmXml;
            }

        }
        Debug.Log("Language selected is = " + languageSetup.langObj.localLanguage);
        // Runs after the plain assignment above and overwrites the shown text with the reshaped
        // Arabic string.
        if(languageSetup.langObj.localLanguage == "arabic") {
            if(textMeshRef != null) {
                textMeshRef.text = ArabicFixer.Fix(textFrmXml, false, false);
            }
            if(txtRef != null) {
                txtRef.text = ArabicFixer.Fix(textFrmXml, false, false);
            }
        }
    }



    //To share data between classes by event
    public void languageSetupEventHandler() {

        // Gets the same half-second delay as needDelay labels instead of updating at once.
        Invoke("setText", 0.5f);
    }

}
