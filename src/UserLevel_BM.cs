/*
 * Fills one row of a user-made level list from an LVO record, shows a tick when the level name
 * appears in the saved played-levels string, and asks LevelParser to load that level when tapped.
 */
using UnityEngine;
using UnityEngine.UI;

public class UserLevel_BM : MonoBehaviour
{
    public Text Name;
    public Text Code;
    public Text totalPlays;
    public GameObject tick;

    string levelNameString = string.Empty;

    public void TimeMsg(LVO voo)
    {
        Code.text = "" + voo.levelname;
        levelNameString = voo.levelname;
        Name.text = voo.uname;
        totalPlays.text = "Plays   " + voo.played;




        if (PlayerPrefs.GetString("iplayedtheselevels", "").Contains(voo.levelname))
        {
            tick.SetActive(true);
        }
    }
	

    public void LoadThisLevel()
    {
        print("playlevel" + Name.text);
        LevelParser.mee.getLevelDataAt(levelNameString, false);

    }
    
}
