/*
 * On Start, moves the object's x position through UIResolutionSet.newPosX. It then scales x, or
 * both x and y, through newScaleValue. ShouldScale takes priority: scalexy is read only when
 * ShouldScale is false.
 */
using UnityEngine;

/// <summary>
/// This Class Adust all the gui object to every screen - Scaled Not MultiResolution
/// Make sure object reletive X scale is 1,and Y scale given in UnityEditor
/// </summary>
public class adjustToScreen : MonoBehaviour {
  
   public bool ShouldScale;
   public bool scalexy;

	void Awake () {		
		
	}
	
	void Start () {
	
	
		// y and z are kept unchanged. Only x is adjusted.
		transform.position = new Vector3(UIResolutionSet.newPosX(transform.position.x),transform.position.y,transform.position.z);

		if(ShouldScale){
			
			transform.localScale = new Vector3(UIResolutionSet.newScaleValue(transform.localScale.x),transform.localScale.y,transform.localScale.z);
		}
		else if(scalexy){

		// z scale is always kept.
			transform.localScale = new Vector3(UIResolutionSet.newScaleValue(transform.localScale.x),UIResolutionSet.newScaleValue(transform.localScale.y) ,transform.localScale.z);
		}
	}
	
	void Update () {
	
	}
}
