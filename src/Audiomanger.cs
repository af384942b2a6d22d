/*
 * Plays level sounds on this object's AudioSource and exposes itself through the static Obj set in
 * Awake. Start plays the in-game clip. Each method swaps in the clip at a fixed index (0, 3 or 4,
 * so Allclips needs five), turns looping off and restarts playback. Nothing plays without an
 * AudioSource.
 */
using UnityEngine;

public class Audiomanger : MonoBehaviour {
	public AudioClip[] Allclips;
	public static Audiomanger Obj;
	void Awake(){
		Obj = this;
	}
	void Start () {
		Ingamesound ();
	}
	public void Ingamesound()
	{
		if(GetComponent<AudioSource>())
		{
		GetComponent<AudioSource> ().clip = Allclips [0];
		GetComponent<AudioSource> ().loop = false;
		GetComponent<AudioSource> ().Play ();
		}
	}
	public void Levelfailsound()
	{

		if(GetComponent<AudioSource>())
		{
		GetComponent<AudioSource> ().clip = Allclips [3];
		GetComponent<AudioSource> ().loop = false;
		GetComponent<AudioSource> ().Play ();
		}
	}
	public void Levelcompletesound()
	{
		if(GetComponent<AudioSource>())
		{
			GetComponent<AudioSource> ().clip = Allclips [4];
			GetComponent<AudioSource> ().loop = false;
			GetComponent<AudioSource> ().Play ();
		}
	}

	void Update () {
	
	}
}
