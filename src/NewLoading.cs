using UnityEngine;
using UnityEngine.UI;


public class NewLoading : MonoBehaviour
{

    public Image LoadingBar;

    
    void Awake() {
    
    }

	// Use this for initialization
	void Start () {

	}
    
	// Update is called once per frame
	void Update () {
    }
}
