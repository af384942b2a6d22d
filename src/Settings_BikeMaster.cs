using UnityEngine;

public class Settings_BikeMaster : MonoBehaviour {
		
	public Menu_BikeMaster menuScriptRef;
	public GameObject[] objectsType3;

	private float val = 1000;

	void OnEnable()
	{
		

		float delayVal = 0.3f;
	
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
		BackNavController.backfunctionEvent +=  checkBack;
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
}
