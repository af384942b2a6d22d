/*
 * Holds a tick image and the object's own image for other code to use.
 */
using UnityEngine;
using UnityEngine.UI;

public class dailyBonusObj_BM : MonoBehaviour {

	public  Image tick;
	public Image thisImg;

	
}
