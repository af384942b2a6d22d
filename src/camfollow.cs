/*
 * Drags the Player1 object toward the object tagged Player each frame and copies that object's
 * yaw. It then orbits this camera around Player1 at a fixed distance, with damped height and
 * rotation. The P and O keys change the static orbit angle, which Cam reads in the same frame.
 */
using UnityEngine;
public class camfollow : MonoBehaviour {
	Transform Player1;
	float change;
	public static float height = 3.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	/// <summary>
	/// This is static, so every instance shares it. At 180, Cam places the camera on Player1's
	/// forward side facing back: for example, yaw 0 gives an offset of (0, 0, +6).
	/// </summary>
	public static float angle = 180.0f;
	float distance = 6.0f;

	void Start()
	{
		Player1 = GameObject.Find ("Player1").transform; //Tag Your car to Player
	}
	void Update () {
		Vector3 followPos = new Vector3 (Player1.transform.position.x + change, (Player1.transform.position.y + 5.0f),(Player1.transform.position.z + 8.0f));
		Vector3 TargetPosition=new Vector3(GameObject.FindWithTag("Player").transform.position.x,
		                                   GameObject.FindWithTag("Player").transform.position.y,
		                                   GameObject.FindWithTag("Player").transform.position.z);
		// A factor of 5 times deltaTime closes about a twelfth of the gap per frame at 60 frames
		// per second.
		Player1.transform.position = Vector3.Lerp(Player1.transform.position, TargetPosition, 5f * Time.deltaTime);


		Player1.transform.eulerAngles=new Vector3(Player1.transform.eulerAngles.x,
		                                          GameObject.FindWithTag("Player").transform.eulerAngles.y,
		                                          Player1.transform.eulerAngles.z);
		if (Input.GetKey (KeyCode.P)) {

			angle++;
		}
		if (Input.GetKey (KeyCode.O)) 
		{
			angle--;
		}
		Cam ();
	}
		void Cam()
		{
			if (!Player1)
			{
				return;
			}
			float wantedRotationAngle = Player1.eulerAngles.y - angle;
			float wantedHeight = Player1.position.y + height;
			
			float currentRotationAngle = transform.eulerAngles.y;
			float currentHeight = transform.position.y;
				
			currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
			
			currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
			Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
			transform.position = Player1.position;
			transform.position -= currentRotation * Vector3.forward * distance;
			
			transform.position = new Vector3 (transform.position.x, currentHeight, transform.position.z);
			transform.LookAt (Player1);
		}

}
