/*
 * Scrolls one material's texture every frame. The offset is elapsed time times AnimationSpeed,
 * applied to v when front is set and to u otherwise, and negated by backward or ToLeft
 * respectively. The other axis is copied from the renderer's first material, so only one direction
 * moves.
 */
using UnityEngine;

public class ArrowPanelAnimation : MonoBehaviour {
	public bool StartAnimation=true;
	public float AnimationSpeed=1;
	public bool ToLeft;
	public bool backward;
	public bool front;
	public float offset;
	public int indexValue;
	

	void Update () {
	offset = Time.time * AnimationSpeed;
		
		
			if(front)
			{
				if(backward)
				{
					offset = offset *-1;
				}
			
				GetComponent<Renderer>().materials[indexValue].mainTextureOffset = new Vector2(GetComponent<Renderer>().material.mainTextureOffset.x, offset);
				
				if(offset>=10||offset<=-10)
				{
					offset=0;
				}
			}
			else
			{
				if(ToLeft)
				{
					offset = offset *-1;
				}
			
				GetComponent<Renderer>().materials[indexValue].mainTextureOffset = new Vector2( offset,GetComponent<Renderer>().material.mainTextureOffset.y);
				
				if(offset>=10||offset<=-10)
				{
					offset=0;
				}
			}
	}
}
