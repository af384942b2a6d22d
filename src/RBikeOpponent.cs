/*
 * Drives an opponent bike's 2D rigidbody from horizontal and vertical values pushed in through
 * PassJoyStickValues, while Update eases the transform toward the shared static PositionUpdated.
 * Each physics step picks a rider pose from input or tilt, raycasts under both wheels to decide
 * whether drive force and spin may be applied, realigns the suspension and rear rod visuals, and
 * caps forward speed. ConvertBodyTo3D hands the bike over to a 3D rigidbody and schedules
 * NotifyLevelFail. Boosts come from coroutines and from a timed force override that Invoke resets.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class RBikeOpponent : MonoBehaviour
{
	Rigidbody2D body;
	public Rigidbody2D frontwheel;
	public Rigidbody2D backwheel;
	public Rigidbody2D charbody;
	public WheelJoint2D backwheeljoint;
	public WheelJoint2D frontwheeljoint;
	public GameObject FSuspension;
	public GameObject BWheelRod;
	public Transform COM;
	public float _horizontal = 0;
	public float _vertical = 0;
	Vector2 BikeDirection;
	RaycastHit hit;
	float angvel;
	public GameObject AnChar;
	public GameObject PhChar;
	public GameObject bike3d_col;
	GameObject fullset;
	float wheelradius;
	public int holded;//0=bodynormal,1=convertform,2=normalagain
	public bool IsMobile;
	public GameObject LeanJoyStick;
	RaycastHit2D rayHit_front; 
	RaycastHit2D rayHit_back; 
	public GameObject Hipp;
	public GameObject rightLeg,leftleg;
	public GameObject righthand,lefthand;
	public GameObject BikeParent;
	/// <summary>
	/// Static, so every instance shares one target; Awake seeds it with this object's position and
	/// Update pulls toward it.
	/// </summary>
	public static Vector3 PositionUpdated;
	public Renderer oppPic;
	
	/// <summary>
	/// Drive force for a grounded rear wheel; AddExtraForce replaces it for a while and ResetForce
	/// restores 1500.
	/// </summary>
	int movingforce = 1500;
	bool isRegenerating;
	Vector3 objPos = Vector3.zero ;  
	/// <summary>
	/// Passed to Mathf.Clamp as min and max, so the joystick's x is held between -7 and -5.
	/// </summary>
	float maxRight = -7f;  
	float maxLeft = -5f;  
	bool onPress ;  
	float initXpos = 0;  
	float xDeff = 0;  
	float offset;  
	public Text Speed_txt;
	int hipPush;
	/// <summary>
	/// Set by AddBForce after its first grounded push and cleared when it ends; while true,
	/// SetBoosterForce starts no new boost.
	/// </summary>
	bool Isbooster ;
	bool runOnce = true;
	float forceAdding = 200.0f;
	public float BoostSpeed = 1500.0f;
	public SkinnedMeshRenderer anim_helmet ;
	public SkinnedMeshRenderer ragdoll_helmet ;
	
	public SkinnedMeshRenderer anim_jacket ;
	public SkinnedMeshRenderer ragdoll_jacket ;
	
	public SkinnedMeshRenderer anim_pant ;
	public SkinnedMeshRenderer ragdoll_pant ;
	
	void Awake(){
		
		// Seeding here, before any Update runs, keeps the first Lerp from pulling toward the
		// origin.
		PositionUpdated = transform.position;
		oppPic.gameObject.SetActive(false);
	}
	void Start ()
	{
		LeanJoyStick = GameObject.Find ("LeanJoyStick");
		
		body = GetComponent<Rigidbody2D> ();
		// Moving the center of mass to the COM child changes how the bike pitches under the
		// angular velocity set in FixedUpdate.
		body.centerOfMass = new Vector2 (COM.localPosition.x, COM.localPosition.y);

		
		// Deactivating then reactivating makes Unity run the ragdoll's OnDisable and OnEnable
		// handlers again.
		PhChar.SetActive (false);
		PhChar.SetActive (true);
		
		if(DemoGUI.Instance.OpponentProfileImg != null)
		{
		}
		
		// The front wheel's radius also sizes the back wheel's ground raycast in FixedUpdate.
		wheelradius = frontwheel.transform.GetComponent<CircleCollider2D>().radius;
		
		holded = 0;
		
		// Vector3.one is treated as "no savepoint"; any other value moves the parent, and the bike
		// with it.
		if (GameController.savepoint != Vector3.one) {
			transform.parent.position = GameController.savepoint;
		}
		
		IsMobile = true; 
		if (SoundManager.obj) {
			SoundManager.obj.stopBikeSound ();
			SoundManager.obj.playBikeSound (1, 0, true);
		}
	}	
	
	void Regenerate ()
	{
		Vector3 pos = transform.position;
		pos.y += 2f;
		transform.position = pos;
		transform.rotation = Quaternion.Euler (Vector3.zero);
		isRegenerating = false;
	}
	
	void RemoveJoints ()
	{
		
		// Launches the ragdoll hips with three times the bike's horizontal velocity and its
		// vertical velocity, then disables the limb objects holding the hinge joints.
		PhChar.transform.FindChild ("Hips001").GetComponent<Rigidbody> ().velocity = new Vector3 (body.velocity.x * 3f, body.velocity.y, 0);
		
		rightLeg.GetComponent<HingeJoint> ().gameObject.SetActive (false);
		leftleg.GetComponent<HingeJoint> ().gameObject.SetActive (false);
		righthand.GetComponent<HingeJoint> ().gameObject.SetActive (false);
		lefthand.GetComponent<HingeJoint> ().gameObject.SetActive (false);		
	}
	
	public void ClearBikeSet ()
	{
		Destroy (fullset);
		Destroy (bike3d_col);
		Destroy (PhChar);
		Destroy (AnChar);
	}
	
	/// <summary>
	/// In multiplayer nothing changes. Otherwise the 2D body and both wheels turn kinematic and
	/// stop, and the 3D collider body starts simulating; the fail is reported after 2 s in normal
	/// levels or 0.5 s in the two editor scenes.
	/// </summary>
	public void ConvertBodyTo3D ()
	{
		if (Menu_BikeMaster.IsMultiPlayer)
			return;
		GetComponent<Rigidbody2D> ().isKinematic = true;
		GetComponent<Rigidbody2D> ().velocity = new Vector2 (0f, 0f);
		bike3d_col.GetComponent<Rigidbody> ().isKinematic = false;
		
		frontwheel.isKinematic = backwheel.isKinematic = true;
		if (Application.loadedLevelName != "LevelEditor" && Application.loadedLevelName != "LEVEL_USERS") {
			Debug.Log ("notify lfail to GameCOntroller");
			Invoke ("NotifyLevelFail", 2.0f);
		} else {
			Invoke ("NotifyLevelFail", 0.5f);
		}
		
		if (SoundManager.obj && !GameController.isLevelCompleted) {
			SoundManager.obj.PlaySource2Clip(1,0f);
		}
		
	}

	/// <summary>
	/// Uses the same scene-name split as ConvertBodyTo3D to pick which controller hears of the
	/// fail.
	/// </summary>
	void NotifyLevelFail ()
	{
		Debug.Log ("Notifying level fail.. in Rbike " + Application.loadedLevelName);
		if (Application.loadedLevelName != "LevelEditor" && Application.loadedLevelName != "LEVEL_USERS") {
			GameController.NotifyLevelFail ();
		} else {
			LevelEditorController.NotifyLevelFail ();
		}
		
		
	}

	
	public void PassJoyStickValues (float _horiz, float _vert)
	{
		_horizontal = _horiz;
		_vertical = _vert ;		
	}
	
	void Update ()
	{
		// A factor of 0.5 each frame halves the remaining gap: 4 units away becomes 2, then 1.
		transform.position =  Vector3.Lerp (transform.position, PositionUpdated,  0.5f);
		
	}
	
	void FixedUpdate ()
	{
		// Lean input wins; with none, the body's z angle (0 to 360) picks the pose: 45–90 forward,
		// 270–315 backward, 10–45 or above 355 ride pose, anything else normal.
		if (_horizontal > 0) {
			CharController.obj.LeanForward ();
		} else if (_horizontal < 0) {
			CharController.obj.LeanBackWard ();
		} else if (body.transform.localEulerAngles.z > 45f && body.transform.localEulerAngles.z < 90f) {
			CharController.obj.LeanForward ();
		} else if (body.transform.localEulerAngles.z > 270f && body.transform.localEulerAngles.z < 315f) {
			CharController.obj.LeanBackWard ();
		} else if (body.transform.localEulerAngles.z > 10f && body.transform.localEulerAngles.z < 45f) {
			CharController.obj.RidePose ();
		} else if (body.transform.localEulerAngles.z <= 360f && body.transform.localEulerAngles.z > 355f) {
			CharController.obj.RidePose ();
		} else {
			CharController.obj.LeanNormal ();
		}
		// Throttle with no lean pushes the hips back by a random 100 to 399 and up by 400 each
		// step; releasing throttle gives a small push and drops the long camera views.
		if (_vertical > 0 && _horizontal == 0) {
			CharController.obj.RidePose ();
			hipPush = UnityEngine.Random.Range (100, 400);
			Hipp.GetComponent<Rigidbody> ().AddForce (-1 * hipPush, 400, 0);
		} else if (_vertical == 0) {
			Hipp.GetComponent<Rigidbody> ().AddForce (10, 50, 0);
			runOnce = true;
			SmoothFollowCs.mee.Islongview = SmoothFollowCs.mee.Islongview2= SmoothFollowCs.mee.Islongview3 =false;
		} else if (_vertical <= 0) {
			SmoothFollowCs.mee.Islongview = SmoothFollowCs.mee.Islongview2 = SmoothFollowCs.mee.Islongview3 = false;
		}
		if (body.velocity.x <= 2) {
			SmoothFollowCs.mee.Islongview =SmoothFollowCs.mee.Islongview2= SmoothFollowCs.mee.Islongview3 = false;
		}
		// Each ray starts r+0.01 below the wheel center along the bike's down and runs r+0.01
		// further, so a hit means ground just under the tyre.
		Vector2 offset_front = frontwheel.transform.position - transform.up * (wheelradius + 0.01f);
		Vector2 offset_back = backwheel.transform.position - transform.up * (wheelradius + 0.01f);
		rayHit_front = Physics2D.Raycast (offset_front, -transform.up, (wheelradius + 0.01f));
		rayHit_back = Physics2D.Raycast (offset_back, -transform.up, (wheelradius + 0.01f));
		
		// The unit vector from back wheel to front wheel is the direction every drive and boost
		// force pushes.
		BikeDirection = frontwheel.position - backwheel.position;
		BikeDirection.Normalize ();
		// A lean of +1 gives -80 deg/s, and -1 gives +80.
		angvel = -_horizontal * 80f;
		
		// Drive needs a grounded rear wheel and no forward lean.
		if (rayHit_back.collider != null && angvel >= 0) {
			ApplyTorqueBike (movingforce);
		}
		
		// Positive angvel (negative _horizontal) sets spin directly. Negative angvel sets it only
		// with the front wheel airborne or speed at or below 0.2; with the rear grounded it also
		// drives at 1500 and turns the front wheel.
		if (angvel != 0) {
			if (angvel > 0f) {
				body.angularVelocity = angvel;		
			} else {
				
				if (rayHit_front.collider == null) {
					body.angularVelocity = angvel;
				}
				if (rayHit_back.collider != null) {
					ApplyTorqueBike (1500);
					if (body.velocity.x <= 0.2) {
						body.angularVelocity = angvel;
					}
					frontwheel.AddTorque (-500 * _vertical);
				} else if (rayHit_back.collider == null) {
					if (body.velocity.x <= 0.2) {
						body.angularVelocity = angvel;
					}
				}
			}
		}
		
		// An airborne rear wheel is spun by throttle so it keeps turning in the air.
		if (rayHit_back.collider == null) {
			backwheel.AddTorque (-100 * _vertical);
		}
		
		FSuspension.transform.position = frontwheel.transform.position;
		
		// Atan2 of the rod-to-wheel vector gives the rod's z angle; a vector of (-1, 0) gives 180
		// degrees.
		Vector3 dir = backwheel.transform.position - BWheelRod.transform.position;
		Vector3 angleVec = BWheelRod.transform.eulerAngles;
		float tempAngle = Mathf.Atan2 (dir.y, dir.x);
		angleVec.z = tempAngle * Mathf.Rad2Deg;
		BWheelRod.transform.eulerAngles = angleVec;
		
		if (Speed_txt != null) {
			Speed_txt.text = "Speed : " + body.velocity.x + " : " + _horizontal;
		}
		
		// Caps forward speed at 17; reverse speed is not limited here.
		if (body.velocity.x >= 17f)
			body.velocity = new Vector3 (17f, body.velocity.y, 0);
	}
	
	
	void removeForce ()
	{
		forceAdding = 0f;
	}
	
	public void SetBoosterForce ()
	{
		if (!Isbooster) {
			StartCoroutine (AddBForce ());
		}
	}

	/// <summary>
	/// Skipped outside -15 to 18 units/s horizontal; _vertical scales the force, so zero throttle
	/// adds nothing.
	/// </summary>
	public void ApplyTorqueBike (int force)
	{
		if (body.velocity.x <= 18f) {
			if (body.velocity.x >= -15) {
				body.AddForce (_vertical * BikeDirection * force);
			}
		}
		
	}
       
	/// <summary>
	/// Up to 200 pushes of BoostSpeed, each one only while the rear wheel is grounded;
	/// WaitForSeconds waits at least a frame, so the boost's length depends on frame rate.
	/// </summary>
	IEnumerator AddBForce ()
	{
		for (int i = 0; i < 200; i++) {
			
			if (rayHit_back.collider != null) {
				body.AddForce (BikeDirection * BoostSpeed);
				Isbooster = true;
			}
			yield return new WaitForSeconds (0.01f);
		}
		Isbooster = false;
	}
	/// <summary>
	/// Restores normal time scale, then makes up to 100 grounded pushes of 12000 upward and 2000
	/// along the bike.
	/// </summary>
	public IEnumerator Addangularforce ()
	{
		Time.timeScale = 1f;
		for (int i = 0; i < 100; i++) {
			if (rayHit_back.collider != null) {
				body.AddForce (transform.up * 12000f);
				body.AddForce (BikeDirection * 2000f);
			}
			yield return new WaitForSeconds (0.01f);
		}
	}
	/// <summary>
	/// While pressed, offset is half the pointer's x travel from initXpos; once released it halves
	/// each call. Because it is scaled by 10 and clamped again, an offset of 0.05 gives a lean of
	/// 0.5 and 0.1 or more gives full lean.
	/// </summary>
	void JoyStickFunction ()  
	{  
		if(JoyStickTest.joystickActivated )  
		{
		    if (onPress)  
			{  
				xDeff = Input.mousePosition.x - initXpos;  
				offset = xDeff * 0.5f;  
			}  
			else  
			{  
				offset = offset * 0.5f;  
			}  
			
			offset = Mathf.Clamp(offset, -1f, 1f);  
			
			_horizontal = offset * 10;  
			if (_horizontal < -1f)  
				_horizontal = -1f;  
			if (_horizontal > 1f)  
				_horizontal = 1f;  
			
			// After the move the x is clamped to -7..-5; on release it eases toward -6, the
			// middle.
			LeanJoyStick.transform.position = new Vector3(offset + LeanJoyStick.transform.position.x, LeanJoyStick.transform.position.y,  
			                                              LeanJoyStick.transform.position.z);; 
			
			
			
			objPos = LeanJoyStick.transform.position;  
			objPos.x = Mathf.Clamp(LeanJoyStick.transform.position.x, maxRight, maxLeft);  
			LeanJoyStick.transform.position = objPos;  
			
			if (!onPress)  
			{  
				if (LeanJoyStick.transform.position.x >=maxRight  || LeanJoyStick.transform.position.x <= maxLeft)  
					LeanJoyStick.transform.position = Vector3.Lerp(LeanJoyStick.transform.position, new Vector3(-6f ,   
					                                                                                            LeanJoyStick.transform.position.y,  
					                                                                                            LeanJoyStick.transform.position.z),  
					                                                                                            10f * Time.deltaTime);
			} 
			
		}  
		
	}
	
	/// <summary>
	/// A later call replaces movingforce, and each call schedules its own reset.
	/// </summary>
	public void AddExtraForce (int totalforce, float delay)
	{
		movingforce = totalforce;
		Invoke ("ResetForce", delay);
	}
	
	void ResetForce ()
	{
		movingforce = 1500;
	}
	
	/// <summary>
	/// Writing through .material gives each renderer its own copy, so other objects sharing the
	/// material keep their texture.
	/// </summary>
	public void SetHelmetTexture (Texture txtr)
	{
		anim_helmet.material.mainTexture = txtr;
		ragdoll_helmet.material.mainTexture = txtr;
	}
	
	public void SetCharJacketTexture (Texture txtr)
	{
		anim_jacket.material.mainTexture = txtr;
		ragdoll_jacket.material.mainTexture = txtr;
	}
	
	public void SetCharPantTexture (Texture txtr)
	{
		anim_pant.material.mainTexture = txtr;
		ragdoll_pant.material.mainTexture = txtr;
	}
}
