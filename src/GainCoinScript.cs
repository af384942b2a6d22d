/*
 * A pickup that pays 1000 coins when a 2D collider named HeadCollision or StarCollider touches it.
 * It bursts the two shared GameEffectsControler emitters at its position and shows InfoText.
 */
using UnityEngine;

public class GainCoinScript : MonoBehaviour {
    public GameObject eff;
    // Use this for initialization
    void Start () {
	
	}
	
	void OnTriggerEnter2D(Collider2D col)
    {
        if (col.name == "HeadCollision" || col.name == "StarCollider")
        {
            GameEffectsControler.instance.stareffparent.transform.position = transform.position + new Vector3(0, 0, 0);
            GameEffectsControler.instance.eff1.Emit();
            GameEffectsControler.instance.eff2.Emit();
            // Disabling the collider first stops a second overlapping collider from paying again.
            // The object is then hidden and destroyed after 3 s.
            gameObject.GetComponent<Collider2D>().enabled = false;
            Destroy(gameObject, 3);
            InfoText.obj.ShowText();
            StoreManager.AddCoins(1000, true);
            gameObject.SetActive(false);
        }
    }

	// Update is called once per frame
	void Update () {
	
	}
}
