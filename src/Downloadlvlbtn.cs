/*
 * Holds where the downloaded-level name texts sit in the old menu: Menu_Vallavex sets 2.9 when
 * the download page slides up and -1.6 when it slides down.
 */
using UnityEngine;

public class Downloadlvlbtn : MonoBehaviour
{
	public static float lvlnametext;
}
