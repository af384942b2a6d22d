using UnityEngine;

public class WindowOpen : MonoBehaviour {

	public GameObject FollowWindowPos;
	public GameObject LevelWindow;
	float Speed =1f;

	// Use this for initialization
	void Start () {
		MoveWindow();
		Debug.LogError("iTween.MoveTo");
	}
	
	// Update is called once per frame
	void Update () {
		MoveWindow();
	}
	void MoveWindow()
	{
		transform.position = Vector3.MoveTowards(transform.position, FollowWindowPos.transform.position, Time.deltaTime * Speed);
	}


}
