/*
 * Marks the old physics bike. It has no fields or callbacks of its own; PlayerTrigger disables it
 * when the rider's head hits something.
 */
using UnityEngine;

public class Pro_Bike : MonoBehaviour
{
}
