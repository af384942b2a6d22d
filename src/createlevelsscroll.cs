/*
 * Builds one tile for each created level stored in the underscore-separated PlayerPrefs key
 * createulevels. Each tile is parented under createbuttonsholder and given its level name; other
 * code reaches this component through the static mee.
 */
using UnityEngine;

public class createlevelsscroll : MonoBehaviour {
	public GameObject createbuttonsholder;

	GUITexture hitareaforbuttons;

	int count;
	public Texture[] aaa;

	public static createlevelsscroll mee;
	public float alphaa = 1f;
	int newCount = 1;

	// Use this for initialization
	void Start () {
	
		mee = this;
        
    }

    public void setCreatedItems()
    {
        print("creating previous level box Items" + PlayerPrefs.GetString("createulevels"));
        string[] level = PlayerPrefs.GetString("createulevels").Split('_');

        for (int i = 0; i < level.Length; i++)
        {
            // Entries of two characters or fewer are skipped, but i still advances, so later tiles
            // keep a gap. For example, the entry at i = 2 sits at x = 0.01 + 2 / 5.3, about 0.387.
            if (level[i].Length > 2)
            {
                GameObject tile = Instantiate(Resources.Load("Createlvlgroup"), new Vector3(0.01f + i / 5.3f, 0.01f, 1), Quaternion.identity) as GameObject;
                tile.name = "tile" + (i + 1);
                tile.transform.parent = createbuttonsholder.transform;
                print(tile + "ffff" + level[i] + "iteams");

                tile.GetComponent<prevCreated>().levelName = level[i];
            }
		}
    }

    

	// Update is called once per frame
	void Update () {
	}
}
