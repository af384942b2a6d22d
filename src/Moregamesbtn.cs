using UnityEngine;

public class Moregamesbtn : MonoBehaviour {
    // Use this for initialization
    void Start ()
    {

    }

	public void MoreGames()
    {
		gameConfigs.moreGames();
    }
}
