/*
 * Drives a drop-down language picker. Awake shows the current localLanguage on the main button,
 * and Start fills the prebuilt entries in languageList from languageSetup.langObj.languagesList,
 * then hides the list. langSelectionScreen opens or shuts the list while turning the main button's
 * arrow. selectLang marks the chosen entry, applies and saves the language, then toggles the list
 * again.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class languagePanel : MonoBehaviour {

	public GameObject mainLanguage;
	public GameObject languageObj;
	public Transform langParentObj;
	public float startPosY;
	public float diffY;
	public List<GameObject> languageList = new List<GameObject>();
	bool langListOpen;

	void Awake(){
		if(mainLanguage && mainLanguage.GetComponentInChildren<Text>())
			mainLanguage.GetComponentInChildren<Text>().text = languageSetup.langObj.localLanguage;
	}
	// Use this for initialization
	void Start () {
		
		createLangPanels ();
		langParentObj.gameObject.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void createLangPanels()
	{
		// languageList must hold at least as many entries as languagesList. Child 1 of each entry
		// is its tick, shown only for the current language.
		for (int i = 0; i < languageSetup.langObj.languagesList.Count; i++) {
			languageList [i].SetActive (true);
			languageList [i].name = languageSetup.langObj.languagesList [i];
			languageList [i].GetComponentInChildren<Text> ().text = languageSetup.langObj.languagesList [i];
			if (languageList [i].GetComponentInChildren<Text> ().text.Equals (languageSetup.langObj.localLanguage))
				languageList [i].transform.GetChild(1).gameObject.SetActive(true);
		}
	}

	public void langSelectionScreen(){
		// Stops the arrow's running tween first, so a quick second press starts a fresh rotation
		// instead of running alongside the old one.
		iTween.Stop (mainLanguage.transform.GetChild (1).gameObject);
		if (!langListOpen) {
			langParentObj.gameObject.SetActive(true);

			for (int i = 0; i < languageSetup.langObj.languagesList.Count; i++) {
				
				languageList[i].SetActive(true);
				
			}

			iTween.RotateTo (mainLanguage.transform.GetChild (1).gameObject, iTween.Hash ("z", 90, "time", 0.5f, "islocal", true));
				
		}
		else {
			langParentObj.gameObject.SetActive(false);
			for (int i = 0; i < languageSetup.langObj.languagesList.Count; i++) {
				
				languageList[i].SetActive(false);
				
			}
			
			iTween.RotateTo (mainLanguage.transform.GetChild (1).gameObject, iTween.Hash ("z", 270, "time", 0.5f, "islocal", true));
		}
		// Flipped last, so the next call takes the other branch.
		langListOpen = !langListOpen;
	}
	
	public void selectLang(GameObject langObj){
		for (int i = 0; i < languageList.Count; i++) {
				// Entries are matched by their label text, so two entries with the same label
				// would both be marked.
				if(languageList[i].GetComponentInChildren<Text>().text.Equals(langObj.GetComponentInChildren<Text>().text)){
				languageList [i].transform.GetChild (1).gameObject.SetActive (true);
				iTween.Stop(languageList[i].transform.GetChild(1).gameObject);
				iTween.ScaleFrom(languageList[i].transform.GetChild(1).gameObject,iTween.Hash("x",0,"y",0,"time",0.3f));
				mainLanguage.GetComponentInChildren<Text>().text = languageList [i].GetComponentInChildren<Text> ().text;
				languageSetup.langObj.setLanguage (languageList [i].GetComponentInChildren<Text> ().text);
				// Stored under selectedLanguage so the choice persists across sessions.
				PlayerPrefs.SetString("selectedLanguage",languageList [i].GetComponentInChildren<Text> ().text);
				languageSetup.langObj.localLanguage = languageList[i].GetComponentInChildren<Text>().text;
			} 
			else{
				
				  languageList [i].transform.GetChild (1).gameObject.SetActive (false);
			}
				
		
		}
		// Toggles the list: if it is open it closes, and if it was shut it opens.
		langSelectionScreen ();
	
	}
}
