using UnityEngine;

public class checkController : MonoBehaviour {
    public static GameObject gameObjectSelected;
	// Use this for initialization
	void Start () {
        gameObjectSelected = null;
	}
	
}
