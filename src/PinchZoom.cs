/*
 * Each frame, unless paused, turns a two-finger pinch into camera zoom. The change in distance
 * between the fingers since the last frame is scaled and added to the orthographic size or the
 * field of view, and the result is then kept within bounds.
 */
using UnityEngine;

public class PinchZoom : MonoBehaviour
{
	public Camera _camera;
	public float perspectiveZoomSpeed = 0.5f;        // The rate of change of the field of view in perspective mode.
	public float orthoZoomSpeed = 0.5f;        // The rate of change of the orthographic size in orthographic mode.
	void Start () 
	{
	}
	void Update()
	{
		// While Editortarget.ispaused is set, pinching leaves the camera unchanged.
		if (Editortarget.ispaused)
		{
			return;
		}
		// Only exactly two touches zoom, so one or three fingers do nothing.
		if (Input.touchCount == 2)
		{
			// Store both touches.
			Touch touchZero = Input.GetTouch(0);
			Touch touchOne = Input.GetTouch(1);
			
			// Find the position in the previous frame of each touch.
			Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
			Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
			
			// Find the magnitude of the vector (the distance) between the touches in each frame.
			float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
			// Fingers moving apart give a negative difference, which zooms in. For example, a
			// distance going from 100 to 120 pixels gives -20, and at speed 0.5 the field of view
			// drops by 10 degrees.
			float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
			
			// Find the difference in the distances between each frame.
			float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;
			
			// If the camera is orthographic...
			if (_camera.orthographic)
			{
				// ... change the orthographic size based on the change in distance between the touches.
				_camera.orthographicSize += deltaMagnitudeDiff * orthoZoomSpeed;
				
				// Make sure the orthographic size never drops below 0.1.
				_camera.orthographicSize = Mathf.Max(_camera.orthographicSize, 0.1f);
			}
			else
			{
				// Otherwise change the field of view based on the change in distance between the touches.
				_camera.fieldOfView += deltaMagnitudeDiff * perspectiveZoomSpeed;
				
				// Clamp the field of view to make sure it's between 45 and 90.
				_camera.fieldOfView = Mathf.Clamp(_camera.fieldOfView, 45f, 90f);
			}
		}
	}
	/// <summary>
	/// Snaps the field of view into the range 50 to 70 and returns true only when it had to change
	/// it.
	/// </summary>
	bool IsSizeLimitsCrossed()
	{
		if(_camera.fieldOfView < 50f)
		{
			_camera.fieldOfView = 50f;
			return true;
		}
		else if (_camera.fieldOfView > 70f)
		{
			_camera.fieldOfView = 70f;
			return true;
		}else
		return false;
	}
}
