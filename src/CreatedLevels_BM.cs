/*
 * Runs the list screen of player-made levels and owns the single tutorial web view shared with the
 * create-level form. Opening the create popup preloads the tutorial page while the one-time
 * tutorial flag is unset. showWeb later reveals it and stops background music, and a "close"
 * message from the page removes it and restores music unless music is muted.
 */
using UnityEngine;

public class CreatedLevels_BM : MonoBehaviour {
    public UserLevels_BM userLevelsScript;
	public GameObject[] objectsType1;
    public GameObject[] objectsType2;
    public GameObject[] objectsType3;

    public GameObject cretePop2;
    
	float val = 1000f;
    /// <summary>
    /// Static so CreateNewLevel_BM can show it. It stays null until createTutVideo runs.
    /// </summary>
    public static UniWebView webView;
	void OnEnable()
	{
		foreach(GameObject clone in objectsType1)
		{
			iTween.Stop(clone);
			iTween.MoveFrom(clone, iTween.Hash("y", clone.transform.position.y + val, "time", 1f, "delay", 0f));
		}
		
		float tempTime = 0.3f;
		foreach(GameObject clone in objectsType2)
		{
			iTween.Stop(clone);
			iTween.ScaleFrom(clone, iTween.Hash("Scale", Vector3.zero, "time", 0.5f, "delay", tempTime));
			tempTime += 0.2f;
		}

		foreach(GameObject clone in objectsType3)
		{
			iTween.Stop(clone);
			iTween.FadeFrom(clone, iTween.Hash("a", 0, "time", 1f));
		}
	}

    public void Close() {
        gameObject.SetActive(false);
    }

    public void Open() {
		gameObject.SetActive(true);
    }

    public void Back() {
        Close();
        userLevelsScript.Open();
    }

    public void OpenCreateNewPop() {
        Close();
        cretePop2.SetActive(true);
        if (PlayerPrefs.GetString("Onceshow", "false") == "false")
        {
            createTutVideo();
        }
    }

    public void createTutVideo()
    {
        // Removes the web view a previous call made, reuses a GameObject named WebView if one
        // exists, or else creates one, and then adds a new UniWebView component to it.
        if (webView)
            destroyWeb();
        GameObject webViewObject = GameObject.Find("WebView");
        if (webViewObject == null)
        {
            webViewObject = new GameObject("WebView");
        }
        webView = webViewObject.AddComponent<UniWebView>();
        webView.OnReceivedMessage += OnReceivedMessage;
        webView.url = gameConfigs.TutorialVideo;
        webView.Load();
    }
    public static void showWeb()
    {
        if (webView)
        {
            webView.Show(false, UniWebViewTransitionEdge.None,.4f,null);
            SoundManager.obj.StopBgM();
        }
        
    }
    public static void destroyWeb()
    {
        Destroy(webView);
        webView = null;

    }



    /// <summary>
    /// On received message.
    /// </summary>
    void OnReceivedMessage(UniWebView webView, UniWebViewMessage message)
    {
        Debug.Log("ONReceivedMessage.." + message);
        if (message.path == "close")
        {
            // Here webView names the parameter, which hides the static field, so the next line
            // does not clear the static field; destroyWeb clears that field.
            Destroy(webView);
            webView = null;
            if (!SoundManager.ismutemusic)
            {
                SoundManager.obj.EnableMusic();
            }
        }
    }
}
