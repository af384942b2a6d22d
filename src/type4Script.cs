/*
 * Cycles the sprite renderer through type4SpirteList every half second.
 */
using UnityEngine;

public class type4Script : MonoBehaviour 
{
	public Sprite[] type4SpirteList;

	private int textureCount;

	void Start ()
	{
		// Starting at 1, the order shown is 1, 2, 3, 4, 0, 1 and so on, so the list needs at least
		// five sprites.
		textureCount = 1;
		Invoke("changeTexture",0.5f);
	}
	public void changeTexture()
	{
		transform.gameObject.GetComponent<SpriteRenderer>().sprite = type4SpirteList[textureCount];
		if(textureCount<4)
		{
			textureCount++;
		}
		else
		{
			textureCount = 0;
		}
		Invoke("changeTexture",0.5f);
	}
	void Update () 
	{
	}
}
