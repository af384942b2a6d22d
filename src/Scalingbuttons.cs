/*
 * An empty component with no fields or callbacks; attaching it changes nothing.
 */
using UnityEngine;

public class Scalingbuttons : MonoBehaviour {
}
