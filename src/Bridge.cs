/*
 * Makes a bridge segment collapse when the rear wheel leaves it, spawns a blast effect that lasts
 * 1.25 seconds, and later puts the segment back.
 */
using UnityEngine;
using System.Collections;

public class Bridge : MonoBehaviour {
	Vector3 startpos;
	Vector3 effectpos;
	Quaternion startrot;


	public GameObject effect;
	public  GameObject Blast;
	
	void Start () {
		startpos=transform.position;
		startrot=transform.rotation;
		// The blast spawns at the effect's starting position; the effect object itself stays
		// hidden.
		effectpos=effect.transform.position;
		effect.gameObject.SetActive(false);







	}
	
	void  OnCollisionExit ( Collision col  ){

		// Every exit by the rear wheel starts another coroutine and another blast.
		if(col.gameObject.tag == "Rearwheel"){
		
			StartCoroutine(waitforblast());


	     GameObject blast=(GameObject) Object.Instantiate(Blast,effectpos,Quaternion.identity );

		 Destroy(blast,1.25f);
	
		
		
		}
	}
	/// <summary>
	/// The segment drops 0.1 seconds after the exit. After a further 6.3 seconds (1.3 + 5) it snaps
	/// back to its saved pose and becomes kinematic without gravity again.
	/// </summary>
	IEnumerator waitforblast(){

		yield return new WaitForSeconds(.1f);
		GetComponent<Rigidbody>().useGravity=true;
		GetComponent<Rigidbody>().isKinematic=false;

		yield return new WaitForSeconds(1.3f);

		yield return new WaitForSeconds(5);

		transform.position=startpos;

		transform.rotation=startrot;
       GetComponent<Rigidbody>().isKinematic=true;
		GetComponent<Rigidbody>().useGravity=false;
	}


	
}
