using UnityEngine;

public class camControlKran : MonoBehaviour {
	
	public float dragSpeed = 2;
	private Vector3 dragOrigin;
	private GUILayer gl;
	private Touch touch;
	public static bool canMoveCam;
	
	bool cantMove;
	// Use this for initialization
	void Start () {
		gl = Camera.main.GetComponent<GUILayer>();
	}
	
	// Update is called once per frame
	void Update () {
	}
}
