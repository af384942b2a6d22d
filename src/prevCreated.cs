/*
 * A list entry for one of the player's own levels that shows its code and turns clicks into play,
 * edit or share. The static SlidercreatelvlControlHorizontal.createlvledit flag picks the mode:
 * when it is set only edit responds, otherwise only play and share do. EditLevel and PlayLevel
 * both pass levelName to LevelParser.mee.getLevelDataAt and differ only in the boolean.
 */
using UnityEngine.UI;
using UnityEngine;
using System;


public class prevCreated : MonoBehaviour {


	public GameObject playBtn;
	public 	Image  createlvlGui;
	public	GameObject editlvl;
	public GameObject published;
public	static string overwriteLevelName=string.Empty;
	public 	GameObject sharebtn;
	public static bool lvledit ;
	void Awake()
	{

	}
	public	Text createdlvlcode;
	public Text totalPlays;
	public string levelName=string.Empty;
	public string NameStringUname="users";
	void Start () {
		// levelName must be assigned before Start runs, or the label keeps the empty default.
		createdlvlcode.text = levelName;
	}
	void clickcontrol(Vector2 pos){
		if(playBtn.GetComponent<GUITexture>().GetScreenRect().Contains(pos)&& playBtn.activeInHierarchy && (!SlidercreatelvlControlHorizontal.createlvledit)){
		   	PlayLevel();
		}
		if(editlvl.GetComponent<GUITexture>().GetScreenRect().Contains(pos)&& editlvl.activeInHierarchy && SlidercreatelvlControlHorizontal.createlvledit){
			EditLevel();

		}
		if(sharebtn.GetComponent<GUITexture>().GetScreenRect().Contains(pos)&& sharebtn.activeInHierarchy && (!SlidercreatelvlControlHorizontal.createlvledit)){
			print("kiro sharing levelname="+levelName);
			LevelParser.shareMyLevelCode(levelName);
		}
	}
	public void EditLevel()
	{
		Menu.InCrateLvl = false;
		Menu.InDownloadLvl = false;
		// overwriteLevelName and lvledit are static, so they carry the edited level to whatever
		// reads them after the load; they are set before the load call.
		overwriteLevelName = levelName;
		lvledit  = true;
		LevelParser.mee.getLevelDataAt(levelName,true);
	}
	
	public void PlayLevel()
	{
		print("playlevel"+levelName);
		
		LevelParser.mee.getLevelDataAt(levelName,false);
		Menu.InCrateLvl = false;
		Menu.InDownloadLvl = false;
	}
	public void Share()
	{
		Debug.Log ("Share..levelName="+levelName);
		string body = "I have created my own level, play now. Level code: "+levelName + string.Empty;
		
		gameConfigs.mee.ShareNativePopup (GameConfigs2015.getLinkToUrl (gameConfigs.gamePackageID), gameConfigs.mee.gameName, body, levelName);
	}
}
