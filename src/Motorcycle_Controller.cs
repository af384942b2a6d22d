/*
 * The old bike controller's shared state, read and written by the older level scripts: crash is
 * set when the rider hits something (BodyTriggerCs, tireCamSwitch) and cleared once the fail is
 * handled (Crashsetup, MainView); isControllable is cleared at the finish; score is the trick
 * count that the result screens multiply by 10.
 */
using UnityEngine;

public class Motorcycle_Controller : MonoBehaviour
{
	public static bool crash;
	public static bool isControllable = true;
	public static int score;
}
