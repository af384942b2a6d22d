/*
 * Reports nearby pieces while this object is the one being dragged in the editor. Only the
 * instance whose object equals the static iammoving casts rays each frame. The rays run up to 10
 * units from ch1 to the left, up, down and right, and hits on colliders tagged oponents are
 * logged.
 */
using UnityEngine;

public class snapper : MonoBehaviour {

	public static  GameObject iammoving;
	public GameObject ch1,ch2;
	RaycastHit rayHit;
	Ray myrayLeft,myrayRight,myrayTop,myrayDown;
	int snapGap = 10;
	/// <summary>
	/// allOthers is static and shared by every instance; each Start adds its two children, and
	/// nothing here removes them.
	/// </summary>
	public static System.Collections.Generic.List<GameObject> allOthers = new System.Collections.Generic.List<GameObject>();
	void Start () {
		allOthers.Add (ch1);
		allOthers.Add (ch2);
	}
	
	// Update is called once per frame
	void Update () {
		if (iammoving!=null && iammoving == this.gameObject) {
			print ("Iam alive..."+iammoving.name+" ");
			myrayLeft = new Ray(ch1.transform.position,Vector3.left);
			myrayRight = new Ray(ch1.transform.position,Vector3.right);
			myrayTop = new Ray(ch1.transform.position,Vector3.up);
			myrayDown = new Ray(ch1.transform.position,Vector3.down);
		
			Debug.DrawRay(ch1.transform.position, Vector3.left*snapGap);
			Debug.DrawRay(ch1.transform.position, Vector3.up*snapGap);
			Debug.DrawRay(ch1.transform.position, Vector3.down*snapGap);
			// rayHit is reused, and each Raycast overwrites it, so each branch reads only its own
			// hit.
			if (Physics.Raycast(myrayLeft,out rayHit,snapGap) && rayHit.collider.tag=="oponents") {
				print ("Near Left..=="+rayHit.collider.name);
			}
			if (Physics.Raycast(myrayTop,out rayHit,snapGap) && rayHit.collider.tag=="oponents") {
				print ("Near TOP..=="+rayHit.collider.name);
			}
			if (Physics.Raycast(myrayDown,out rayHit,snapGap) && rayHit.collider.tag=="oponents") {
				print ("Near Down..=="+rayHit.collider.name);
			}
			Debug.DrawRay(ch2.transform.position, Vector3.right*snapGap);
			Debug.DrawRay(ch2.transform.position, Vector3.up*snapGap);
			Debug.DrawRay(ch2.transform.position, Vector3.down*snapGap);
			if (Physics.Raycast(myrayRight,out rayHit,snapGap) && rayHit.collider.tag=="oponents") {
				print ("Near Right..=="+rayHit.collider.name);
			}
		}
	}
}
