/*
 * Starts an endless ping-pong iTween at Start: it either moves the object by Value along one axis
 * or rotates that axis to Value degrees. The axis and ease enums are passed as strings because
 * iTween reads them as hash keys and ease names, so their members must keep iTween's spelling.
 */
using UnityEngine;
using System.Collections;

public class AnimObject : MonoBehaviour {
	
	public enum easeType
	{
		linear,
		easeInOutSine
	}
	public enum AnimType
	{
		rotation,
		movement
	}
	public enum Direction
	{
		x,
		y,
		z
	}

	
	[System.Serializable]
	public class MovingType
	{
	}
	public AnimType _animationType;
	public Direction direction;
	public easeType _easeType;

	public float Value;
	public float _time;
	public float _delay;
	
	string DirStr;

	void Start () {
		DirStr = direction.ToString ();
		if (_animationType == AnimType.movement) {
			LoopMove ();
		} else if (_animationType == AnimType.rotation) {
			LoopRotation ();
			
		}
	}
	void LoopMove()
	{
		Hashtable hash = new Hashtable ();
		hash.Add (DirStr, Value);
		hash.Add ("time", _time);
		hash.Add ("loopType", iTween.LoopType.pingPong);
		hash.Add ("delay", _delay);
		hash.Add ("easeType",_easeType.ToString());
		
		iTween.MoveBy (gameObject, hash);
	}
	void LoopRotation()
	{
		
		Hashtable hash = new Hashtable ();
		hash.Add (DirStr, Value);
		hash.Add ("time", _time);
		hash.Add ("loopType", iTween.LoopType.pingPong);
		hash.Add ("delay", _delay);
		hash.Add ("easeType",_easeType.ToString());
		
		iTween.RotateTo (gameObject, hash);
		
	}
}
