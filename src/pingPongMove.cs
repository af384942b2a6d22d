/*
 * Moves a ladder (or any piece) by amount and back forever with an iTween ping-pong loop from
 * Start, like AnimObject. MakeParent tells CheckCollider whether a rider touching it rides along
 * as its child.
 */
using UnityEngine;

public class pingPongMove : MonoBehaviour
{
	public bool MakeParent = true;
	public Vector3 amount = new Vector3(0f, 3f, 0f);
	public float time = 2f;

	void Start ()
	{
		iTween.MoveBy(gameObject, iTween.Hash("amount", amount, "time", time, "looptype", iTween.LoopType.pingPong, "easetype", "linear"));
	}
}
