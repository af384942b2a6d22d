/*
 * Builds one tile for each downloaded level named in the underscore-separated PlayerPrefs key
 * ulevels. The tiles are placed left to right under downloadbuttonsholder, and each one is passed
 * its level name.
 */
using UnityEngine;

public class downloadlevelsscroll : MonoBehaviour {
	public GameObject downloadbuttonsholder;

	GUITexture hitareaforbuttons;

	int count;
	public Texture[] aa;

	public static downloadlevelsscroll mee;
	public float alphaa = 1f;
	int newCount = 1;

	// Use this for initialization
	void Start () {
	
		mee = this;
	
    }

    public void setDownloadedItems()
    {
        // Empty entries are dropped, so the tiles sit without gaps: for "a__b" the two tiles go at
        // x 0.01 and about 0.199.
        string[] level = PlayerPrefs.GetString("ulevels").Split(new char[] { '_' }, System.StringSplitOptions.RemoveEmptyEntries);
        print("user player pref==" + PlayerPrefs.GetString("ulevels"));
        for (int i = 0; i < level.Length; i++)
        {
            GameObject tile = Instantiate(Resources.Load("Downloadlevelsicon"), new Vector3(0.01f + i / 5.3f, 0.01f, 1), Quaternion.identity) as GameObject;
            tile.name = "tile" + (i + 1);
            tile.transform.parent = downloadbuttonsholder.transform;
            tile.GetComponent<prevDonloaded>().levelName = level[i];

        }
    }

	// Update is called once per frame
	void Update () {
		
	}
}
