/*
 * Animates this page in whenever it is enabled, and lets it close, hand back to the main menu, or
 * record a like in player prefs.
 */
using UnityEngine;

public class LikeUs_BM : MonoBehaviour {

	public Menu_BikeMaster menuScriptRef;
	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;
	float val=1000f;
	
	// Use this for initialization
	void Start () {
	
	}

    void OnEnable()
    {
        // Stopping first keeps a reopened page from stacking tweens; type 1 objects drop in from
        // 1000 units above.
        foreach (GameObject g in objectsType1)
        {   iTween.Stop(g);
            iTween.MoveFrom(g,iTween.Hash("y",g.transform.position.y+val,"time", 1.5f,"delay", 0.0f));	
		}
        //Added Delay
        float startDelay = 0.5f;
        foreach (GameObject g in objectsType2)
        {
            iTween.Stop(g);
            iTween.ScaleFrom(g, iTween.Hash("Scale", Vector3.zero, "time", 1.0f, "delay", startDelay));
            // Staggers the pops: 0.5 s, 0.7 s, 0.9 s and so on.
            startDelay += 0.2f;
        }
	
        foreach (GameObject g in objectsType3)
        {
            iTween.Stop(g);
            iTween.FadeFrom(g, iTween.Hash("a", 0, "time", 1.0f));	
        }
    }
	
    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void Open()
    {
        gameObject.SetActive(true);
    }

    public void OpenMenu()
    {
        Close();
        menuScriptRef.Open(0.0f);
    }

	public void LikeUs()
	{

		PlayerPrefManager.setIntVal(PlayerPrefManager.liked,1);
	}
}
