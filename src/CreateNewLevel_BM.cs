/*
 * Drives the form that names a player-made level and picks its length before the level editor
 * opens. Enabling it animates the panel in and marks the first length button. The length buttons
 * write Menu.lvldistance, and the name field gates the create button. OpenEditor saves the name
 * and either shows a one-time tutorial prompt or loads the LevelEditor scene. The prompt's buttons
 * either play the tutorial through CreatedLevels_BM or close the prompt and run OpenEditor again.
 */
using UnityEngine;
using UnityEngine.UI;

public class CreateNewLevel_BM : MonoBehaviour
{
		public UserLevels_BM userLvlsScriptRef;
		public CreatedLevels_BM createdLvlsScripRef;
		public GameObject[] objectsType1;
		public GameObject[] objectsType2;
		public GameObject[] objectsType3;
	    public GameObject Seethetutobj;

		public Button[] distanceBtns;
		Button btn;
		public InputField inputVal;
		public Button createLvlBtn;
		float val = 1000f;

		public string playerNametext = string.Empty;
    public void Closeseethetut()
    {
        // OpenEditor has already set "Onceshow" to "true", so calling it again skips the prompt
        // and loads the editor.
        Seethetutobj.SetActive(false);
        OpenEditor();
    }
    public void Gototut()
    {
        // Shows something only if CreatedLevels_BM built the web view when the popup opened while
        // the flag was still unset.
        CreatedLevels_BM.showWeb();
        Seethetutobj.SetActive(false);
    }
		void Start ()
		{
				playerNametext = string.Empty;
        if(Seethetutobj)
        Seethetutobj.SetActive(false);
		}

		void OnEnable ()
		{
				// Group 1 drops from 1000 units above. Group 2 scales up from zero with delays of
				// 0.3, 0.5, 0.7 s and so on. Group 3 rises from 1000 below with delays of 0, 0.3,
				// 0.6 s.
				foreach (GameObject clone in objectsType1) {
						iTween.Stop (clone);
						iTween.MoveFrom (clone, iTween.Hash ("y", clone.transform.position.y + val, "time", 1.5f, "delay", 0f));
				}

				float tempTime = 0.3f;
				foreach (GameObject clone in objectsType2) {
						iTween.Stop (clone);
						iTween.ScaleFrom (clone, iTween.Hash ("Scale", Vector3.zero, "time", 0.5f, "delay", tempTime));
						tempTime += 0.2f;
				}

		tempTime = 0f;
		foreach (GameObject clone in objectsType3)
		{
			iTween.Stop(clone);
			iTween.MoveFrom(clone, iTween.Hash("y", clone.transform.position.y - val, "time", 0.5f, "delay", tempTime));
			tempTime += 0.3f;
		}
		// A disabled button marks the chosen length, so the form opens with the first one chosen.
		Menu.lvldistance = 1;
		distanceBtns[0].interactable = false;
		distanceBtns[1].interactable = true;
		distanceBtns[2].interactable = true;
		}

		public void Close ()
		{
				gameObject.SetActive (false);
		}
		
		public void Open ()
		{
				gameObject.SetActive (true);
		}
		
		public void Back ()
		{
				Close ();
				createdLvlsScripRef.Open ();

		}
		public void OpenEditor ()
		{
				Debug.Log (" inputVal" + inputVal.text);
				playerNametext = inputVal.text;
				prevCreated.lvledit = false;
				
				PlayerPrefs.SetString (PlayerPrefManager.Last_UserName, playerNametext);
        // The flag is written before the prompt is shown, so the prompt appears only once per
        // saved PlayerPrefs.
        if (PlayerPrefs.GetString("Onceshow", "false") == "false")
        {
            PlayerPrefs.SetString("Onceshow", "true");

            Seethetutobj.SetActive(true);
           
        }
        else
        {
            Seethetutobj.SetActive(false);
           
                   loading.LoadTheLevel("LevelEditor");


        }


		} 
		public void  checkToactivateCreateBtn ()
		{
				// A name of only spaces counts as non-empty.
				if (inputVal.text != string.Empty) {
						createLvlBtn.interactable = true;
				} else {
						createLvlBtn.interactable = false;
				}
		}
		/// <summary>
		/// Re-enables all three buttons, then disables the one for val and maps 250, 500 and 1000
		/// to 1, 2 and 3. Any other value leaves every button enabled and lvldistance unchanged.
		/// </summary>
		public void SelectedDistance (int val)
		{
				Debug.Log ("selected distance" + val);
				
		foreach (Button btn in distanceBtns)
		{
			btn.interactable = true;
		}

				if (val == 250) {
						distanceBtns [0].interactable = false;
						Menu.lvldistance = 1;
				}
				if (val == 500) {
						distanceBtns [1].interactable = false;
						Menu.lvldistance = 2;
						
				}
				if (val == 1000) {
						distanceBtns [2].interactable = false;

						Menu.lvldistance = 3;
						
				}
		}
}
