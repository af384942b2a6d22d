using UnityEngine;
using UnityEngine.UI;


public class NewLoading : MonoBehaviour
{

    public Image LoadingBar;

    
    void Awake() {
    
    }

	void Start () {
		Application.LoadLevelAsync(loading.levelname);
	}
    
	// Update is called once per frame
	void Update () {
    }
}
