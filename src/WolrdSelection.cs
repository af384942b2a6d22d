/*
 * Panel that hides itself in Start and is reached through the static obj set in Awake. Open shows
 * it and records its name in BackNavController's page path; backClose hides it and returns to the
 * menu.
 */
using UnityEngine;

public class WolrdSelection : MonoBehaviour {
	
	public Menu_BikeMaster ReffMenu;
	public static WolrdSelection obj;

	// Use this for initialization
	void Awake () {
		obj = this;
	}

	void Start(){
		gameObject.SetActive(false);
	}

	public void Open(){
		gameObject.SetActive (true);
		UpdatePageStatus();
	}

	public void Close(){
		gameObject.SetActive (false);
	}

	public void backClose(){
		
		Close ();
		BS_Menu.Obj.ShowMenu ();
		ReffMenu.Open (0);
	}
	public void UpdatePageStatus(){

		// Runs on every Open, so each call adds one more checkBack subscription to the event.
		BackNavController.backfunctionEvent += new BackNavController.backFunction(checkBack);
		if(!BackNavController.pageNavigationStr.Contains(""+gameObject.name)){
			BackNavController.pageNavigationStr = BackNavController.pageNavigationStr + "_" +gameObject.name;
			BackNavController.Instance.Checklist(gameObject);
		}
	}
	private void  checkBack(){
		
		if(gameObject.activeSelf){
		}
	}
}
