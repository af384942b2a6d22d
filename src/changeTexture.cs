/*
 * Sets the main texture of each listed object's renderer to the world texture that matches
 * SelectWorld_BM.selectedWorld. This runs once in Start and again whenever changeMyTexture is
 * called through the static mee.
 */
using UnityEngine;

public class changeTexture : MonoBehaviour {
	
	public static changeTexture mee;
	
	public GameObject[] changeAllTextures;

	// Use this for initialization
	void Start () {
		mee = this;
		changeMyTexture ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void changeMyTexture () {
	
		foreach (var item in changeAllTextures) {

			// Worlds 1 to 5 load WorldTexture_1 to WorldTexture_5 from Resources. Any other value
			// leaves every texture as it was.
			if (SelectWorld_BM.selectedWorld == 1) {
				item.GetComponent<Renderer> ().material.mainTexture = Resources.Load ("WorldTexture_1") as Texture2D;
			} else if (SelectWorld_BM.selectedWorld == 2) {
				item.GetComponent<Renderer> ().material.mainTexture = Resources.Load ("WorldTexture_2") as Texture2D;

			} else if (SelectWorld_BM.selectedWorld == 3) {
				item.GetComponent<Renderer> ().material.mainTexture = Resources.Load ("WorldTexture_3") as Texture2D;
			} else if (SelectWorld_BM.selectedWorld == 4) {
				item.GetComponent<Renderer> ().material.mainTexture = Resources.Load ("WorldTexture_4") as Texture2D;
			} else if (SelectWorld_BM.selectedWorld == 5) {
				item.GetComponent<Renderer> ().material.mainTexture = Resources.Load ("WorldTexture_5") as Texture2D;
			}
		}

	}
}
