/*
 * Enabling the panel plays iTween entry animations on three object groups and then runs
 * checkConnection. Without a login, only the login button shows. With one, the details show, with
 * the picture and name from AdsManager and the total plays. Open and Close toggle the object, so
 * each Open replays the animations.
 */
using UnityEngine;
using UnityEngine.UI;

public class Profile_BM : MonoBehaviour
{
	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;
	public Image profPic;
	public Text totalPlays;
	public Text Wins;
	public Text Lost;
	public Text Name;
	float val = 1000f;
	public GameObject detailsObj;
	public GameObject fbLogBtn;

	void Start()
	{
	}
	public void checkConnection()
	{
				if (!FB.IsLoggedIn) {
		
			detailsObj.SetActive (false);
			fbLogBtn.SetActive (true);
				} else {
			detailsObj.SetActive (true);
			fbLogBtn.SetActive (false);
			Texture2D _texture = AdsManager.myPicture;
			if (_texture != null) {
		
				profPic.overrideSprite = Sprite.Create (_texture, new Rect (0, 0, _texture.width, _texture.height), Vector2.zero);
		
			}
		
			if (Name) {
		
				Name.text = AdsManager.myName;
		
			}
		
			// The total is parsed from the displayed Wins and Lost texts, so both must hold whole
			// numbers. For example, 3 and 4 give 7.
			totalPlays.text = (int.Parse (Lost.text) + int.Parse (Wins.text)).ToString ();
				}
		
	}

	void OnEnable()
	{
		foreach (GameObject ob in objectsType1) 
		{
			iTween.Stop(ob);
			iTween.MoveFrom(ob, iTween.Hash("y",(ob.transform.position.y+val),"time",1f,"delay",0f));
		}

		float delay = 0.2f;
		foreach (GameObject ob in objectsType2) 
		{
			iTween.Stop(ob);
			iTween.ScaleFrom(ob, iTween.Hash("Scale",Vector3.zero,"time",0.3f,"delay",delay));
			// Each object in the second group starts 0.2 seconds after the one before it.
			delay +=0.2f;
		}

		foreach (GameObject ob in objectsType3) 
		{
			iTween.Stop(ob);
			iTween.FadeFrom(ob, iTween.Hash("a",0,"time",1f));
		}

		checkConnection ();
	}

	public void Close()
	{
		gameObject.SetActive (false );
	}
	public void Open()
	{
		Debug.Log (" open mgg ");
		gameObject.SetActive (true );
	}
}
