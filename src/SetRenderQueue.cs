/*
 * Sets the first shared material's render queue to queue at start, then overwrites each shared
 * material slot from queues up to the shorter array, so queues[0] wins over queue and every
 * renderer using those materials is affected.
 */
using UnityEngine;

// This sets the given queues for this material.
// Attach it to a Plane / Cube to modify it's value.

[AddComponentMenu("Effects/SetRenderQueue")]
[RequireComponent (typeof(Renderer))]
public class SetRenderQueue : MonoBehaviour {
	public int[]        queues;
	public int                  queue = 1;

	protected void Start () {
		// A null queues array skips everything, including the single queue assignment.
		if (!GetComponent<Renderer>() || !GetComponent<Renderer>().sharedMaterial || queues == null)
			return;

		GetComponent<Renderer>().sharedMaterial.renderQueue = queue;

		for (var i = 0; i < queues.Length && i < GetComponent<Renderer>().sharedMaterials.Length; i++)
			GetComponent<Renderer>().sharedMaterials[i].renderQueue = queues[i];
	}
}
