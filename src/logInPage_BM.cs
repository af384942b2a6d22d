/*
 * Plays an entrance animation each time the panel is enabled: objectsType1 drop in from val units
 * above over 1.5 s, objectsType2 grow from zero one after another, and objectsType3 fade in. Open
 * and Close only toggle the object.
 */
using UnityEngine;

public class logInPage_BM : MonoBehaviour {
	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;
	float val =1000;
	// Use this for initialization
	void Start () {
		
	}

	void OnEnable(){
		/*for first*/
		foreach (var item in objectsType1) {
			iTween.Stop (item);
			iTween.MoveFrom (item,iTween.Hash("y",item.transform.position.y+val,"time",1.5f,"delay",0f));
		}
		float delayy = 0.5f;
		foreach (var item in objectsType2) {
			iTween.Stop (item);
			iTween.ScaleFrom (item,iTween.Hash("Scale",Vector3.zero,"time",1f,"delay",delayy));
			// Staggers the scale-ins, which start at 0.5 s, 0.7 s, 0.9 s and so on.
			delayy += 0.2f;
		}
		foreach (var item in objectsType3) {
			iTween.Stop (item);
			iTween.FadeFrom (item,iTween.Hash("a",0,"time",1f));
		}
	}

	public void Close(){
		gameObject.SetActive (false);
	}
	public void Open(){
		Debug.Log(" open mgg ");
		gameObject.SetActive (true);
	}
}
