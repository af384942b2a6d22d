/*
 * Forwards every Unity OnGUI pass to the Reporter component on this same GameObject.
 */
using UnityEngine;

public class ReporterGUI : MonoBehaviour {

	private Reporter reporter;


	void Awake () {
		reporter = gameObject.GetComponent<Reporter>(); //set up the reporter
	}

	void OnGUI () {
		//call the OnGUIDraw function to render the GUI
		reporter.OnGUIDraw();
	}
}
