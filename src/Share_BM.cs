/*
 * Share panel. OnEnable drops in the objectsType1 items, scales in the objectsType2 items one
 * after another and fades in the objectsType3 items. ShareUs records the share in
 * PlayerPrefManager, opens the native share sheet and the AdsManager share when those instances
 * exist, logs the click and closes the panel. AssignText sets the dynamic label, with a default
 * message.
 */
using UnityEngine;

public class Share_BM : MonoBehaviour {
		
	public Menu_BikeMaster menuScriptRef;
	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;
    public UnityEngine.UI.Text dynmaicText;
	private float val = 1000;
	// Use this for initialization
	void Start () {
	
	}
	void OnEnable()
	{
		foreach(GameObject obj in objectsType1)
		{
			
			iTween.Stop(obj);
			// Objects start val (1000) units above their y and settle over 1.5 s with no delay.
			iTween.MoveFrom(obj,iTween.Hash("y",obj.transform.position.y+val,"time",1.5f,"delay",0));
			
		}
		
		// The scale-ins start at 0.5, 0.7, 0.9 s and so on, each lasting 1 s.
		float delayVal = 0.5f;
		foreach(GameObject obj in objectsType2)
		{
			
			iTween.Stop(obj);
			iTween.ScaleFrom(obj,iTween.Hash("Scale",Vector3.zero,"time",1f,"delay",delayVal));
			delayVal += 0.2f;
		}
		foreach(GameObject obj in objectsType3)
		{
			
			iTween.Stop(obj);
			iTween.FadeFrom(obj,iTween.Hash("a",0,"time",1f));
			
		}
	}
	public void Close()
	{
		this.gameObject.SetActive(false);
	}
	public void Open()
	{
		this.gameObject.SetActive(true);
	}
	public void OpenMenu()
	{
		Close();
		menuScriptRef.Open(0);
	}
	

    public void ShareUs()
    {
        Debug.LogError("FBShareUs");
        // The shared flag is stored before either share call, so it is set even when neither
        // instance exists.
        PlayerPrefManager.setIntVal(PlayerPrefManager.shared, 1);
        if (gameConfigs.mee)
        {
            gameConfigs.mee.ShareNativePopup(gameConfigs.shareDynamicLink, gameConfigs.mee.gameName, gameConfigs.mee.description, string.Empty);
        }
        if (AdsManager.mee)
        {
            AdsManager.mee.ShareFBMatch3(1);
        }
        GameConfigs2015.myClicksfun("FBSHARE");
        Close();
    }
    public void AssignText(string str="Share to support") 
    {
        dynmaicText.text = str;
    }
}
