/*
 * Fills a level tile from an LVO record; any press that lands on its play button loads that level
 * through LevelParser.mee. TimeMsg must run first, or the level code sent is empty.
 */
using UnityEngine;

public class Tile : MonoBehaviour {

	public GUIText srNoTxt, levelName, playerName, playedCount;
	public GUITexture playBtn;
	public GUITexture[] allStars;

	public static GUIText srnumber;

	string levelNameString = string.Empty;

	void Start () {
		// Font sizes scale with screen width: at 1000 px wide the level name gets 33 and the other
		// labels get 20.
		playerName.fontSize = Screen.width / 50;
		levelName.fontSize = Screen.width / 30;
		playedCount.fontSize = Screen.width / 50;
		srNoTxt.fontSize = Screen.width / 50;
	}
	
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			clickcontrol (Input.mousePosition);
		}
	}

	void clickcontrol(Vector2 pos) {
		if(playBtn.GetComponent<GUITexture>().HitTest(Input.mousePosition))
			{
			print ("playlevel"+levelName.text);
			
				LevelParser.mee.getLevelDataAt(levelNameString,false);
			
				}
		}

	public void TimeMsg(LVO voo)
	{
		levelName.text = "LEVEL CODE: " + voo.levelname;
		levelNameString = voo.levelname;
		playerName.text = voo.uname;
		playedCount.text = "Plays: " + voo.played;
		allstarsHide ();
	}

	void allstarsHide()
	{
		for (int i = 0;i < allStars.Length;i ++) 
			{
			
			}
	}
}
