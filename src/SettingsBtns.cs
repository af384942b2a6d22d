/*
 * Hit-tests legacy GUITexture option buttons against left clicks, but only while
 * Menu_Vallavex.InOptionsActive is true. SetOptionBtn closes the options and brings the menu back
 * up. SettingsBtn swaps the options for the settings page. The achievement and leaderboard tests
 * have empty bodies.
 */
using UnityEngine;

public class SettingsBtns : MonoBehaviour {

    public SettingsBtns()
    {

    }
	// Use this for initialization
	void Start ()
    {
	
	}
	void Update () {

        if (Input.GetMouseButtonDown(0))
        {
            BtnClicksdown(Input.mousePosition);
        }
	}
    void BtnClicksdown(Vector2 position)
    {

        // This flag gates every test, so clicks on these buttons do nothing while the options view
        // is inactive.
        if (Menu_Vallavex.InOptionsActive == true)
        {
            
                if (GameObject.Find("SetOptionBtn").GetComponent<GUITexture>().GetScreenRect().Contains(position))
                {
                    // The menu is raised before the options are lowered; SettingsBtn below lowers
                    // the options first and then raises the settings page.
                    Menu_Vallavex.MenuUp();
                    Menu_Vallavex.OptionsDown();
                }
                if (GameObject.Find("SettingsBtn").GetComponent<GUITexture>().GetScreenRect().Contains(position))
                {
                    print("this  is settings button");
                    Menu_Vallavex.OptionsDown();
                    Menu_Vallavex.settingsPageUp();
                }
                if (GameObject.Find("AchivmentBtn").GetComponent<GUITexture>().GetScreenRect().Contains(position))
                {
                }
                if (GameObject.Find("LeaderboardBtn").GetComponent<GUITexture>().GetScreenRect().Contains(position))
                {
                }
            
        }
        
    }

}
