/*
 * On its first 2D collision, a moveObj-tagged step slides objectToMove xPos units along world x
 * over 0.3 seconds with an accelerating ease.
 */
using UnityEngine;

public class steps : MonoBehaviour {

    public GameObject objectToMove;
	Transform obj;
	public float xPos;
	bool colOnce = true;

	void Start () 
	{
		if(objectToMove != null)
		{
			obj = objectToMove.transform;			
		}
	}
	
	void OnCollisionEnter2D()
	{
		// colOnce clears even when obj is null, so the move never retries.
		if(colOnce && gameObject.tag == "moveObj")
		{
			if(obj != null)
			{
				iTween.MoveTo(obj.gameObject, iTween.Hash("x", obj.position.x + xPos, "time", 0.3, "delay", 0, "easetype","easeInQuad"));
			}
			print("move once");
			colOnce = false;
		}
	}
}
