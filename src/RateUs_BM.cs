/*
 * Shows a rating popup whose close button appears only 4 seconds after Open. The text comes from
 * gameConfigs when it is set, and otherwise from the localization key. RateUs stores the rated
 * flag, opens the game's store page, grants coins and closes the popup.
 */
using UnityEngine;
using UnityEngine.UI;
public class RateUs_BM : MonoBehaviour {

	public Text dynmaicText;
	public Text RateTittle;

	public GameObject CloseBtn;


	// Use this for initialization
	void Start () {
		CloseBtn.SetActive(false);
	
	}


	float val = 1000;

	void OnEnable()
	{
	}



	public void Close()
	{
		this.gameObject.SetActive (false);
	}


	public void Open( string str = "Rate to support")
	{
		 this.gameObject.SetActive (true);

		CloseBtn.SetActive(false);
		 
		if (gameConfigs.mee && gameConfigs.mee.rateText != null) {
			dynmaicText.text =  gameConfigs.mee.rateText;
		} else {
			dynmaicText.text =  languageSetup.langObj.getNsetText ("rate_a");
		}
	      
		  Debug.Log("Rating Popup Opened.............................");
		 

		// The popup's active state is checked when this fires, so a popup already closed does not
		// show the button.
		Invoke ("EnableCloseBtn",4);
	}


	void EnableCloseBtn()
	{
		if (this.gameObject.activeInHierarchy && CloseBtn) {
			CloseBtn.SetActive (true);
		}
	}

	public void OpenMenu()
	{
		Close ();
	}

	public void RateUs()
	{
		PlayerPrefManager.setIntVal (PlayerPrefManager.rated,1);

		 Application.OpenURL("market://details?id=" + gameConfigs.gamePackageID);


		Debug.Log("gameConfigs.gamePackageID.........." + gameConfigs.gamePackageID);

		// Grants the configured reward when it is positive, otherwise 1000 coins.
		if(gameConfigs.mee && gameConfigs.mee.RateCoins > 0){
			StoreManager.AddCoins (gameConfigs.mee.RateCoins, true);
		}
		else 
			StoreManager.AddCoins (1000,true);
	 
		Close ();
	}



	public void AssignText(string str = "Rate to support"){



		dynmaicText.text =  str;

	}



}
