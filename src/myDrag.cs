using UnityEngine;

public class myDrag : MonoBehaviour {

	public myDrag[] drgObj;
	//these are our mouse/finger positions
	private Vector3 mPos;
	//A bool to check if the object is being dragged or not
	private bool isBeingDrag;
	
	
	// Use this for initialization
	void Start () {
		mPos = transform.position;
	}

	void OnMouseDown () {
		Debug.Log ("adda");
		isBeingDrag = true;
		mPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		transform.position = new Vector3(mPos.x, mPos.y, transform.position.z);
	}

	void OnMouseUp () {
		isBeingDrag = false;
	}

	// Update is called once per frame
	void Update () {
		//if object is clicked...
		if(isBeingDrag){
			//we get the difference between the z-axis pos of gameObject and camera
			float screenZ = transform.position.z - Camera.main.transform.position.z;
			//This vector holds the x and y mouse values with new screenZ value stored in it
			Vector3 objPos = new Vector3 (Input.mousePosition.x,Input.mousePosition.y,screenZ);
			//We convert it the objPos mouse values to world values so that when we transform the position of gameObject, the object moves in sync with the cursor(model issue when we just simple tranform the gameObject's pos according to cursor pos)
			objPos = Camera.main.ScreenToWorldPoint(objPos);
			//We set the position of gameObject accordingly
			gameObject.transform.position = new Vector3(objPos.x,objPos.y, transform.position.z);
		}
	}
}
