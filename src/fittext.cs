/*
 * Renames its object by adding an a_ and parent-name suffix, unless the parent is
 * NewLevelComplete, then passes that name to GUIItils.FindAndFit.
 */
using UnityEngine;

public class fittext : MonoBehaviour {
	GUITexture fittedTexture;
	// Use this for initialization
	void Start () {
			if(transform.parent!=null){
				if(transform.parent.name !="NewLevelComplete")
					name =name+"a_"+transform.parent.name;
			}
			fittedTexture =GUIItils.FindAndFit(name);
	}
	

}
