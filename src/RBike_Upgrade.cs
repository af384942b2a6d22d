/*
 * Holds animated and ragdoll renderers for helmet, jacket and pants; each setter writes one
 * texture to both of a pair, so the rider looks the same in either form.
 */
using UnityEngine;

public class RBike_Upgrade : MonoBehaviour {
	public SkinnedMeshRenderer anim_helmet ;
	public SkinnedMeshRenderer ragdoll_helmet ;
	
	public SkinnedMeshRenderer anim_jacket ;
	public SkinnedMeshRenderer ragdoll_jacket ;
	
	public SkinnedMeshRenderer anim_pant ;
	public SkinnedMeshRenderer ragdoll_pant ;
	
		public void SetHelmetTexture(Texture txtr){
		anim_helmet.material.mainTexture = txtr;
		ragdoll_helmet.material.mainTexture = txtr;
	}
	
	public void SetCharJacketTexture(Texture txtr){
		anim_jacket.material.mainTexture = txtr;
		ragdoll_jacket.material.mainTexture = txtr;
	
	}
	
	public void SetCharPantTexture(Texture txtr){
		anim_pant.material.mainTexture = txtr;
		ragdoll_pant.material.mainTexture = txtr;
	
	}
	
	
}
