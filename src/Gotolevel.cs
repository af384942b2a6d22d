using UnityEngine;
using UnityEngine.UI;
public class Gotolevel : MonoBehaviour {

	public Camera Cam;
	RaycastHit hit;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			Ray ray = Cam.ScreenPointToRay (Input.mousePosition);
			int i;
			if(Physics.Raycast(ray , out hit , 100f) && hit.transform.name.Contains("Level") && int.TryParse( hit.transform.name.Substring (5), out i) )
			{
				print("i value "+i);
			}
		}
	}
}
