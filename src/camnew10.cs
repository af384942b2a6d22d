/*
 * Lets the player click a non-kinematic rigidbody within 100 units and drag it along the mouse ray
 * while the Drag Button input is held. The distance from the camera to the object, measured at the
 * click, stays fixed during the drag.
 */
using UnityEngine;

public class camnew10 : MonoBehaviour 
{
	GameObject selectedObject;
	Camera mainCamera;
	RaycastHit hit;
	Ray ray;
	float fixedDist;
	public bool NeedMouseOver;
	
	public bool KeepXDistance = true;
	public bool KeepYDistance = true;
	public bool KeepZDistance = true;
	void Start () {
	
		mainCamera = FindCamera();
		
	}
	

	void Update () {
		
		ray = mainCamera.ScreenPointToRay(Input.mousePosition);
	
		if ( Input.GetMouseButtonDown(0) ) {
			// Check if mousebuton becomes dow
			
			// To determine if it hits a rigid body which is not kinematic
			if ( Physics.Raycast(ray, out hit,100 ) && hit.rigidbody && !hit.rigidbody.isKinematic ) {
				selectedObject = hit.rigidbody.gameObject;
				fixedDist = Vector3.Distance(mainCamera.transform.position, hit.transform.position);
			}
			else {
				selectedObject = null;
				// A click on nothing draggable clears the selection and skips dragging for that
				// frame.
				return;
			}
		}
		
		// This block applies when mouse over is needed
		if (NeedMouseOver) {
			// With NeedMouseOver set, dragging only continues while the cursor ray still hits the
			// selected object itself.
			if ( Physics.Raycast(ray, out hit,100 ) && hit.rigidbody && !hit.rigidbody.isKinematic ) {
					
				if ( hit.rigidbody.gameObject == selectedObject && Input.GetButton("Drag Button") && selectedObject != null)
					DragObject(selectedObject);

			}
			else 
				return;
		}
		else if (Input.GetButton("Drag Button") && selectedObject != null)
			DragObject(selectedObject);
	}
	
	void DragObject(GameObject go) {
		
		mainCamera = FindCamera();
		ray = mainCamera.ScreenPointToRay(Input.mousePosition);
		Vector3 rayPoint = ray.GetPoint(fixedDist);
		
		// Each cleared Keep flag pins that axis to the object's current value, so the object moves
		// only along the remaining axes.
		if (!KeepZDistance)
			rayPoint.z = go.transform.position.z;
		if (!KeepYDistance)
			rayPoint.y = go.transform.position.y;
		if (!KeepXDistance)
			rayPoint.x = go.transform.position.x;
		
		go.transform.position = rayPoint;
		
	}
	
	private Camera FindCamera() {
		return Camera.main;
	}
}
