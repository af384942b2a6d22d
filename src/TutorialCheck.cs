/*
 * Holds tutorial state in static fields shared with other scripts; on Start the instance publishes
 * itself as mee, turns tutorial mode on and resets HelpCount to zero.
 */
using UnityEngine;

public class TutorialCheck : MonoBehaviour {

	public static int HelpCount=0;
	public static bool inTutorialMoode = false;
	public static string[] ObjecttoSelect = { "Curve90", "One4CircleSmall", "BoxBiglThin" };
	public static float Deadpoint = -6;

	public GUITexture helpArrow;
	public Texture2D[] allTextures;
	public Texture2D[] Arrowdirection;
	public GUITexture MainPopUp,humabnChar;
	public GameObject[] planess;

	public static TutorialCheck mee;

	void Start () {
		mee = this;
		inTutorialMoode = true;
		HelpCount = 0;
	}
	
	void Update () {
	}
}
