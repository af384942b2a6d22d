/*
 * Shows a more-games panel with the same drop, staggered scale and fade entrance on enable, then
 * fills up to three image slots from GameConfigs2015's textures. Open and Close also set or clear
 * ExitPageImage.MoreBtn, and Close resets the static Morebtn. NavigateTo opens the link stored at
 * the given index.
 */
using UnityEngine;
using UnityEngine.UI;
public class moreRacingGames_BM : MonoBehaviour 
{
	public Menu_BikeMaster menuScriptRef;
	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;

	public Image[] mRacingImages;
	static public bool Morebtn = false;
	float val =1000;
	// Use this for initialization
	void Start () 
	{
		Morebtn = false;
	}

	void OnEnable()
	{
		/*for first*/
		foreach (var item in objectsType1)
		{
			// Stopping any running tween first makes each re-enable restart the animation instead
			// of stacking on top of it.
			iTween.Stop (item);
			iTween.MoveFrom(item,iTween.Hash("y",item.transform.position.y+val,"time",1.5f,"delay",0f));
		}
		float delayy = 0.5f;
		foreach (var item in objectsType2) {
			iTween.Stop (item);
			iTween.ScaleFrom(item,iTween.Hash("Scale",Vector3.zero,"time",1f,"delay",delayy));
			delayy += 0.2f;
		}
		foreach (var item in objectsType3) {
			iTween.Stop (item);
			iTween.FadeFrom (item,iTween.Hash("a",0,"time",1f));
		}
		assignImages();
	}

	public void Close()
	{
		gameObject.SetActive (false);
		Morebtn = false;
		ExitPageImage.MoreBtn = null;
	}
	public void Open()
	{
		Debug.Log(" open mgg ");
		gameObject.SetActive (true);
		ExitPageImage.MoreBtn = gameObject;
	}
	public void OpenMenu()
	{
		Close ();
		menuScriptRef.Open (0);
	}


	public void assignImages()
	{ Sprite spr;
		Texture2D srcTex;
		// Slots 0, 1 and 2 take the images keyed by allMoregamesImgData entries 1, 2 and 3. A slot
		// whose key has no texture in MoreGameImages keeps its current sprite.
		if(GameConfigs2015.MoreGameImages.ContainsKey(GameConfigs2015.allMoregamesImgData[1]))
		{	srcTex = GameConfigs2015.MoreGameImages[GameConfigs2015.allMoregamesImgData[1]];
			// The sprite covers the whole texture, with its pivot at the bottom-left corner.
			spr = Sprite.Create(srcTex,new Rect(0,0,srcTex.width,srcTex.height),Vector2.zero);
			mRacingImages[0].overrideSprite= spr;
		}
		if(GameConfigs2015.allMoregamesImgData.Length>2 && GameConfigs2015.MoreGameImages.ContainsKey(GameConfigs2015.allMoregamesImgData[2]))
		{	srcTex = GameConfigs2015.MoreGameImages[GameConfigs2015.allMoregamesImgData[2]];
			spr = Sprite.Create(srcTex,new Rect(0,0,srcTex.width,srcTex.height),Vector2.zero);
			mRacingImages[1].overrideSprite= spr;
			}
		if(GameConfigs2015.allMoregamesImgData.Length>3 && GameConfigs2015.MoreGameImages.ContainsKey(GameConfigs2015.allMoregamesImgData[3]))
		{	srcTex = GameConfigs2015.MoreGameImages[GameConfigs2015.allMoregamesImgData[3]];
			spr = Sprite.Create(srcTex,new Rect(0,0,srcTex.width,srcTex.height),Vector2.zero);
			mRacingImages[2].overrideSprite= spr;
		}
	}

	public void NavigateTo(int val)
	{ string url = GameConfigs2015.allMoregamesLinkData[val];
		Application.OpenURL(url);
	}



}
