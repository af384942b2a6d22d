using UnityEngine;

public class camera : MonoBehaviour {
	public Transform player;//player to follow
	public Vector3 relCameraPos;//relcampos
	private float relCameraPosMag; //using for leap at loop
	Vector3 newPos;//campos
	bool camview;
	public float smooth = 3f;
	Vector3 relcampos = new Vector3 (1327f, 23f, 75f);
	Vector3 notInAirPos = new Vector3 (1304f, 23f, 30f);

	void Awake ()
	{

	}
	void FixedUpdate () {
		camview = wheelalignment.isair;
		if (camview)//camera to set in air
		{
			transform.position = Vector3.Lerp (transform.position, relcampos, Time.deltaTime * 0.5f);
		}
		else//camera to set on ground
		{
			transform.position = Vector3.Lerp (transform.position, notInAirPos, Time.deltaTime * 0.5f);
		}
		Vector3 startPos = player.position + relCameraPos;
		Vector3 boxLeft = player.position + Vector3.up * relCameraPosMag;
		Vector3[] checkPoints = new Vector3[5];
		checkPoints[0] = startPos;
		checkPoints[1] = Vector3.Lerp(startPos, boxLeft, 0.5f);
		checkPoints[2] = Vector3.Lerp(startPos, boxLeft, 0.75f);
		checkPoints[3] = Vector3.Lerp(startPos, boxLeft, 1f);
		checkPoints[4] = boxLeft;
		for(int i=0; i<checkPoints.Length; i++)
		{
			if (ViewingPosCheck(checkPoints[i]))
				break;
		}
		transform.position = Vector3.Lerp (transform.position, newPos, smooth * Time.deltaTime);//lerping the camera to the above set position
		SmoothLookAt ();//rotating the camera to its position if not properly aligned.
	}
	bool ViewingPosCheck (Vector3 checkPos)//ViewPointCheck,loop for aligning camera
	{
		newPos = checkPos;
		return true;
	}

	void SmoothLookAt ()
	{
		Vector3 relPlayerPosition = player.position - transform.position;
		Quaternion lookAtRotation = Quaternion.LookRotation (relPlayerPosition, Vector3.up);
		transform.rotation = Quaternion.Lerp (transform.rotation, lookAtRotation, smooth * Time.deltaTime);
	}
	void OnGUI()
	{
		if (GUI.Button (new Rect (100, 100, 50, 50), "Lerp"))
		{

		}
		
	}
}
