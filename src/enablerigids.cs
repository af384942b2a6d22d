/*
 * Breaks apart the children of blastobj one second after Space is pressed or a collider tagged
 * Frontwheel enters the trigger. Each child gets a one-second blast effect, a light interpolated
 * Rigidbody, an enabled collider and an explosion force pushing it away from the point (0, 0, -1).
 */
using UnityEngine;
using System.Collections;

public class enablerigids : MonoBehaviour
{

	// Use this for initialization
	public Transform blastobj;
	public Transform blasteffect;
	void Start ()
	{

	}

	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Space)) {
			StartCoroutine (waitforblast ());

		}
	}

	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "Frontwheel") {
			StartCoroutine (waitforblast ());
		}
	}

	IEnumerator	 waitforblast ()
	{
		yield return new WaitForSeconds (1f);

		// Iterating a Transform visits only its direct children, not deeper descendants.
		foreach (Transform t in blastobj) {

			GameObject blast = 		(GameObject)Instantiate (blasteffect.gameObject, t.transform.position, t.transform.rotation);
			Destroy (blast, 1);
			t.gameObject.AddComponent<Rigidbody> ();
			t.gameObject.GetComponent<Rigidbody> ().mass = 0.1f;
			t.gameObject.GetComponent<Rigidbody> ().interpolation = RigidbodyInterpolation.Interpolate;
			t.gameObject.GetComponent<Collider> ().enabled = true;
			t.gameObject.GetComponent<Rigidbody> ().AddExplosionForce (50, Vector3.back, 1000, 10000);

		}


	}
}
