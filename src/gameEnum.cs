/*
 * Holds public static string names for scores, unlocks, cash and purchase or social items, which
 * other code reads by class name; Start is empty.
 */
using UnityEngine;

public class gameEnum : MonoBehaviour {

	public static string Score="Score";
	public static string LevelsUnlocked="LevelsUnlocked";

	public static string Bikesunlocked="100000000asdf";
	public static string Jerseyunlocked="100000000aaaa";
	public static string Helmetsunlocked="100000000asasas";
	public static string Packsunlocked="100000000asasdasd";
	public static string Trouserunlocked="100000000asdasdfasdfa";
	/// <summary>
	/// Field names and string values differ here, so callers should use the field rather than the
	/// literal.
	/// </summary>
	public static string Earnedcash="Cash";
	public static string Booster="Booster";
	public static string Pro="Pro";
	public static string Super="Super";
	public static string Mega="Mega";
	public static string Likeus="Likeus";
	public static string Download="Download";
	public static string Share="Share";
	
	void Start () {
	
	}
}
