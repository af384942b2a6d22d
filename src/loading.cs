/*
 * Persistent loading screen. The static LoadTheLevel starts an async scene load and keeps the
 * AsyncOperation. The surviving instance's Update then shows the overlay and turns load progress
 * into percent text and bar fill. OnLevelWasLoaded clears the operation, which stops Update. It
 * also hides the overlay unless a multiplayer scene whose name contains "Game" has just loaded.
 */
using UnityEngine;
using UnityEngine.UI;
public class loading : MonoBehaviour
{
    public static AsyncOperation asyncObject;
    public GameObject img;
    public Text progressTxt;
    public GameObject bikeImg;
    public static string levelname = string.Empty;
    public static int Int_val = 0;
    static Vector3 ImgOrgPos;
    public static loading Instance;
    public Image LoadingBar;
	// Use this for initialization
	
	public void Awake () 
    {
		// Keeping this object across loads lets it keep reporting the load that replaces the scene
		// it started in.
		DontDestroyOnLoad (gameObject);
        Instance = this;
       LoadingBar.fillAmount = 0;
	}

   	public static void LoadTheLevel(string str)
    {
        Int_val = 0;
		Debug.Log ("--- loading lvl" + str);

        asyncObject = Application.LoadLevelAsync(str);

    }
	
	    public void Update() 
    {
        if (asyncObject == null)
            return;
         
        // The overlay is activated only on the first frame with a pending load, and the bar is
        // reset at the same time.
        if (img && !(img.activeInHierarchy))
        {
            img.SetActive(true);
            iTween.FadeTo(img, iTween.Hash("a", 0,"time",0.5f));
            LoadingBar.fillAmount = 0;
        }

        // For example, progress 0.45 becomes 45 and fills the bar to 0.45. The Min keeps the value
        // at 100 or below.
        int progress = Mathf.Min((int)(asyncObject.progress * 100), 100);

        progressTxt.text = languageSetup.langObj.getNsetText("loading") + progress + " %";
        LoadingBar.fillAmount = progress / 100.0f;
    }
    #region Loading image
    public void HandleActive(bool On)
    {
        img.SetActive(On);
        if (On)
        {
            progressTxt.text = "99%";
        }
    }
    #endregion
    void OnLevelWasLoaded()
    {
        progressTxt.text = "99%";
        if (Application.loadedLevelName.Contains("Game") && Menu_BikeMaster.IsMultiPlayer)
        {
        }
        else
        {
            img.SetActive(false);
        }
        // With the operation cleared, Update returns early until the next LoadTheLevel call.
        asyncObject = null;
    }

   

}
