/*
 * Sits on a track piece. The bike rides on the piece's 2D colliders; its 3D colliders are left
 * disabled in the scene. When the rider falls off and becomes a 3D ragdoll, RCollisionTester calls
 * ConvertCollisionTo3D, which enables every 3D collider under the piece once, so the ragdoll lands
 * on the track instead of falling through it.
 */
using UnityEngine;

public class CollisionConverter : MonoBehaviour
{
	bool converted;

	public void ConvertCollisionTo3D ()
	{
		if (converted)
			return;
		converted = true;
		foreach (Collider col in GetComponentsInChildren<Collider>())
			col.enabled = true;
	}
}
