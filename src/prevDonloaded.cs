/*
 * A list entry for a downloaded level that shows its code, plays it on click and can share it.
 */
using UnityEngine.UI;
using UnityEngine;


public class prevDonloaded : MonoBehaviour {

	public GameObject playBtn;
	public 	Image  myLvlGui;

	public 	Text downloadlvlcodetext;
	bool playactive;
	public string levelName=string.Empty;
	// Use this for initialization
	void Start () {
		playactive = true;
		// The font size scales with screen width: a 900-pixel-wide screen gives 900 / 45 = 20.
		downloadlvlcodetext.fontSize=Screen.width/45;
		downloadlvlcodetext.text = levelName;
		
	}
	void clickcontrol(Vector2 pos){
		if(playBtn.GetComponent<GUITexture>().GetScreenRect().Contains(pos) && playactive){

			PlayDLoadedLevel();
		}
	}
	public void PlayDLoadedLevel()
	{
		Menu.InCrateLvl = false;
		Menu.InDownloadLvl = false;
		print("playlevel"+levelName);
		
		LevelParser.mee.getLevelDataAt(levelName,false);
		// playactive is not set back to true here, so after the first load further clicks on this
		// entry do nothing.
		playactive = false;
	}
	public void Share()
	{
		Debug.Log ("Share..levelName="+levelName);
         string body = "I have created my own level, play now. Level code: "+levelName + string.Empty;
        if (gameConfigs.mee)
            gameConfigs.mee.ShareNativePopup(GameConfigs2015.getLinkToUrl(gameConfigs.gamePackageID), gameConfigs.mee.gameName, body, levelName);

    }
   
   
}
