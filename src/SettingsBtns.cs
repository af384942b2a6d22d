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

        if (Menu_Vallavex.InOptionsActive == true)
        {
            
               Rect OptioBtn = GameObject.Find("SetOptionBtn").GetComponent<GUITexture>().GetScreenRect();
                if (OptioBtn.Contains(position))
                {
                    Menu_Vallavex.MenuUp();
                    Menu_Vallavex.OptionsDown();
                }
                Rect settingsBtn = GameObject.Find("SettingsBtn").GetComponent<GUITexture>().GetScreenRect();
                if (settingsBtn.Contains(position))
                {
                    print("this  is settings button");
                    Menu_Vallavex.OptionsDown();
                    Menu_Vallavex.settingsPageUp();
                }
                Rect Achivment = GameObject.Find("AchivmentBtn").GetComponent<GUITexture>().GetScreenRect();
                if (Achivment.Contains(position))
                {
                }
                Rect leaders = GameObject.Find("LeaderboardBtn").GetComponent<GUITexture>().GetScreenRect();
                if (leaders.Contains(position))
                {
                }
            
        }
        
    }

}
