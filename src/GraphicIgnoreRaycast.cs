/*
 * Rejects every UI raycast on this graphic, so clicks pass through it.
 */
using UnityEngine;

public class GraphicIgnoreRaycast : MonoBehaviour, ICanvasRaycastFilter {

	public bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera) {


		return false;

	}

}
