using UnityEngine;

public class SettingsPageNew : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			BtnClicks(Input.mousePosition);
		}
	}

	void BtnClicks(Vector2 position){

		if(GameObject.Find ("backSettingsPage").GetComponent<GUITexture>().GetScreenRect().Contains(position)){
			Menu_Vallavex.OptionsUp();	
			Menu_Vallavex.settingsPageDown();
			print ("this is back btn store page");
		}
	}
}
