/*
 * Holds the switch for the lean joystick. While joystickActivated is set, the bikes read the lean
 * from the dragged LeanJoyStick instead of the lean buttons.
 */
using UnityEngine;

public class JoyStickTest : MonoBehaviour
{
	public static bool joystickActivated;
}
