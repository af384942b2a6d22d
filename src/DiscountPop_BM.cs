/*
 * The discount offer popup the garage opens on every fifth visit. AssignText puts the offer on its
 * label, Open shows it and its widgets scale in, Close hides it. BuyDiscount (its buy button)
 * starts the purchase of gameConfigs.mee.DiscountID, like the store's buttons; InAppPurchaseManager
 * adds the discount coins when the purchase succeeds.
 */
using UnityEngine;
using UnityEngine.UI;

public class DiscountPop_BM : MonoBehaviour
{
	public Text discountTxt;
	public GameObject[] objectsType1;

	void OnEnable()
	{
		float delayy = 0.2f;
		foreach (GameObject obj in objectsType1)
		{
			iTween.Stop(obj);
			iTween.ScaleFrom(obj, iTween.Hash("Scale", Vector3.zero, "time", 0.5f, "delay", delayy));
			delayy += 0.2f;
		}
	}

	public void AssignText(string text)
	{
		discountTxt.text = text;
	}

	public void Open()
	{
		gameObject.SetActive(true);
	}

	public void Close()
	{
		gameObject.SetActive(false);
	}

	public void BuyDiscount()
	{
		GoogleIAB.purchaseProduct(gameConfigs.mee.DiscountID);
		GameConfigs2015.myClicksfun("BUYSTORE");
		Close();
	}
}
