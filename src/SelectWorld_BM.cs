/*
 * Runs the single-player world-selection panel. Awake publishes the instance in the static obj
 * field. OnEnable clears the multiplayer flag and plays the entry animations. OpenLevelSelection
 * records the chosen world before handing over to the level-selection panel.
 */
using UnityEngine;

public class SelectWorld_BM : MonoBehaviour {
    
	public Menu_BikeMaster menuScriptRef;
	public LevelSelection_BikeMaster lvlSelection;
	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;
	public static SelectWorld_BM obj;
	private float val = 1000;
	/// <summary>
	/// Shared static state that SelectMultiPlayerWorld also writes. It starts at 1 until a world is
	/// picked.
	/// </summary>
	public static int selectedWorld=1;

	// Use this for initialization
	void Start () {
	
	}
	void Awake()
	{
		obj = this;
	}
	void OnEnable()
	{
		Menu_BikeMaster.IsMultiPlayer = false;
		// Inside these loops the local obj hides the static obj field, so they work on the panel
		// objects only.
		foreach(GameObject obj in objectsType1)
		{
			
			iTween.Stop(obj);
			iTween.MoveFrom(obj,iTween.Hash("y",obj.transform.position.y+val,"time",0.5f,"delay",0.2f));
			
		}
		
		float delayVal =0.2f;
		foreach(GameObject obj in objectsType2)
		{
			
			iTween.Stop(obj);
			iTween.ScaleFrom(obj,iTween.Hash("Scale",Vector3.zero,"time",0.4f,"delay",delayVal));
			delayVal += 0.1f;
		}
		foreach(GameObject obj in objectsType3)
		{
			
			iTween.Stop(obj);
			iTween.FadeFrom(obj,iTween.Hash("a",0,"time",1f));
			
		}
	}
    public void Close()
    {
        this.gameObject.SetActive(false);
    }
    public void Open()
    {
        this.gameObject.SetActive(true);
    }
	public void OpenLevelSelection(int woldNumber)
	{
		Menu_BikeMaster.IsMultiPlayer = false;
		Close ();
		// The world is stored before lvlSelection.Open, so the level panel can read it as it
		// opens.
		selectedWorld = woldNumber;
		lvlSelection.Open();
	}
	public void OpenMenu()
	{
		Close ();
		menuScriptRef.Open(0);
	}
}
