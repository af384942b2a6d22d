/*
 * Prepares a level scene. When LevelParser.mee exists, it sets the skybox and theme from
 * Menu.skyboxnumber. It then loads the parsed objects and places the Crash object 30 units below
 * the lowest default-layer object under y -6. Each frame, once Motorcycle_Controller.crash is set,
 * it enables Levelfail. resetBikea replaces the bike with a fresh prefab at the saved point or at
 * the Playerpos marker.
 */
using UnityEngine;
using System.Collections;

public class Crashsetup : MonoBehaviour
{
	private GameObject[] objects;
	private float[] temp1;
	private int i;

	private GameObject originalBike;
	private GameObject dummyBike;

	public Material[] skybox;

	public GameObject NewlevelCompletesetup;
    public static Crashsetup mee;
	private float Lowestvaluey=0;

	public GameObject[] themes;
	void Start ()
	{
        mee = this;
		if (LevelParser.mee) {
			RenderSettings.skybox = skybox [Menu.skyboxnumber];
			ChangeThemeTo (Menu.skyboxnumber);
		}
		print ("Level_User Menu.skyboxnumber" + Menu.skyboxnumber);
		// This runs before the scene scan, so objects it creates can be found by
		// FindObjectsOfType.
		LevelParser.loadMyObjectsAfterSceneLoad ();

		objects = FindObjectsOfType<GameObject> ();
		dummyBike = GameObject.Find ("Playerpos");
		originalBike=GameObject.Find("modified_arj5_3_orgnew(Clone)");

		for (int i=0; i<objects.Length; i++) {
			if (objects [i].gameObject.layer == 0) {
				if (objects [i].gameObject.transform.position.y < -6f) {
					if (objects [i].gameObject.transform.position.y < 0) {
						if (Lowestvaluey > objects [i].gameObject.transform.position.y) {
							Lowestvaluey = objects [i].gameObject.transform.position.y;
						}
						print ("Lowest point " + Lowestvaluey);
					}
				}
			}
		}
		Lowestvalue ();
	}


	void Awake ()
	{

	}
	void Lowestvalue(){
		// Lowestvaluey starts at 0, so with no object below -6 the Crash object lands at y -30; an
		// object at -12 puts it at -42.
		GameObject.Find ("Crash").transform.position = new Vector3 (GameObject.Find ("Crash").transform.position.x, Lowestvaluey - 30, GameObject.Find ("Crash").transform.position.z);
	}
	void Update ()
	{
		if (Motorcycle_Controller.crash) {
			GameObject.Find ("Levelfail").GetComponent<Levelfail> ().enabled = true;
			// Clearing the flag makes Levelfail get enabled once per crash instead of every frame.
			Motorcycle_Controller.crash = false;
		}

	}






	public IEnumerator resetBikea ()
	{
		yield return new WaitForSeconds (0.1f);
		Destroy (originalBike);
		originalBike = Instantiate (Resources.Load ("modified_arj5_3_orgnew")) as GameObject;

		// A saved checkpoint position takes priority over the Playerpos start marker.
		if (tireCamSwitch.savedPoint==true) {
			originalBike.transform.position = tireCamSwitch.bikeposNew;
		} else {
			InitBikePosi ();
		}
	}

	public void InitBikePosi ()
	{
		originalBike.transform.position = dummyBike.transform.position;
	}

	public void ChangeThemeTo (int val)
	{
		for (int i = 0; i < themes.Length; i++) {
			themes [i].SetActive (false);
		}
		// Every theme is hidden first, so only the one at index val stays active; val must be a
		// valid index into themes.
		themes [val].SetActive (true);
	}
}
