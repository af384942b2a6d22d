/*
 * Settings panel that fades its children in when enabled and registers itself for back navigation
 * when opened. restAlpha remembers each Graphic's alpha the first time it is seen. Every later
 * enable resets to that value before FadeFrom runs, so a fade cut short does not become the new
 * target. Open activates the panel and then calls UpdatePageStatus.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Settings_BikeMaster : MonoBehaviour {
		
	public Menu_BikeMaster menuScriptRef;
	public GameObject[] objectsType3;

	private float val = 1000;
	// The alpha each graphic rests at: a fade stopped half-way starts again from there.
	private Dictionary<Graphic, float> restAlpha = new Dictionary<Graphic, float>();

	void OnEnable()
	{
		

		float delayVal = 0.3f;
	
		foreach(GameObject obj in objectsType3)
		{
			
			iTween.Stop(obj);
			foreach(Graphic g in obj.GetComponentsInChildren<Graphic>(true))
			{
				// For example, a graphic that rests at 1 but was disabled at 0.4 mid-fade is set
				// back to 1 here and fades from 0 to 1 again.
				if(!restAlpha.ContainsKey(g)) restAlpha[g] = g.color.a;
				g.color = new Color(g.color.r, g.color.g, g.color.b, restAlpha[g]);
			}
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
		UpdatePageStatus();
	}
	public void OpenMenu()
	{
		Close();
		menuScriptRef.Open(0);
	}

	public void backClose()
	{
		Close ();
		menuScriptRef.Open(0);
	}

	public void UpdatePageStatus(){

		Debug.Log("-- UpdatePageStatus "+BackNavController.pageNavigationStr);
		// Removing and then adding keeps checkBack subscribed exactly once, however many times
		// Open runs.
		BackNavController.backfunctionEvent -=  checkBack;
		BackNavController.backfunctionEvent +=  checkBack;
		// This is a substring test on the whole navigation string, so any occurrence of the name
		// counts as already added. A new name is appended after an underscore.
		if(!BackNavController.pageNavigationStr.Contains(""+this.name))
		{
			BackNavController.pageNavigationStr =BackNavController.pageNavigationStr+"_"+this.name;
			BackNavController.Instance.Checklist(this.gameObject);
			Debug.Log(" add this Name "+this.name);
		}
		Debug.Log("-- After Updating Status "+BackNavController.pageNavigationStr);
		
	}
	private void checkBack(){
		if(this.gameObject.activeSelf){
		}
	}
	void OnDestroy(){
		// Unsubscribing on destroy stops the static event from holding a handler for a destroyed
		// object.
		BackNavController.backfunctionEvent -= checkBack;
	}
}
