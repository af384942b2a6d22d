/*
 * Shows the StoreManager coin balance in a Text. It sets the text on enable and refreshes it
 * whenever coinsUpdatedEvent fires.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinsStatus : MonoBehaviour {

    public Text txt;

    void OnEnable () {
        StoreManager.coinsUpdatedEvent += updateCoins;

        // If no Text is assigned, the one on this object is used.
        if(txt == null)
            txt = GetComponent<Text>();
        txt.text = StoreManager.GetCoins ().ToString (); 
    }

    void updateCoins () {
        if(txt){
            txt.text = StoreManager.GetCoins().ToString();
        }
    }

    void OnDisable () {
        // Unsubscribing stops the event from calling into a disabled object.
        StoreManager.coinsUpdatedEvent -= updateCoins;
    }
}
