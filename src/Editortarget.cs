/*
 * Holds the level editor's pause flag. MainView sets ispaused while a popup or the pause menu is
 * up; the editor cameras, zoom and pinch ignore input while it is set.
 */
using UnityEngine;

public class Editortarget : MonoBehaviour
{
	public static bool ispaused;
}
