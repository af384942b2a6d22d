/*
 * The old bike's controller on the rider of the older levels, with its shared state read and written
 * by the older level scripts: crash is set when the rider hits something (BodyTriggerCs,
 * tireCamSwitch) and cleared once the fail is handled (Crashsetup, MainView); isControllable is
 * cleared at the finish; score is the trick count that the result screens multiply by 10. While
 * the rider is controllable and not crashed, a touch held on the enabled Accelerate pad rides it on.
 */
using UnityEngine;

public class Motorcycle_Controller : MonoBehaviour
{
	public static bool crash;
	public static bool isControllable = true;
	public static int score;
	public float speed = 20f;

	private GUITexture accelerate;

	void Start()
	{
		isControllable = true;
		score = 0;
		accelerate = GameObject.Find("Accelerate").GetComponent<GUITexture>();
	}

	void Update()
	{
		if (!isControllable || crash)
			return;
		foreach (Touch t in Input.touches)
		{
			if (accelerate.enabled && accelerate.HitTest(t.position))
			{
				transform.position += new Vector3(speed * Time.deltaTime, 0f, 0f);
				return;
			}
		}
	}
}
