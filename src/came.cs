using UnityEngine;

public class came : MonoBehaviour {

	// Use this for initialization
	public Transform hero;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


	}

	void OnTriggerEnter(Collider hero){
		print ("arj");
	}
	
}
