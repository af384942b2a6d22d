/*
 * Ticks once a second from one second in, showing 9s down to 0s, then activates the web view and
 * stops repeating.
 */
using UnityEngine;
using UnityEngine.UI;

public class TopSceneManager : MonoBehaviour {

	public GameObject webview;
	public Text countDownText;

	private int countDown=10;

	void Start () {
		InvokeRepeating ("Show", 1, 1);

	}

	void Show(){
		countDown--;
		countDownText.text = "Show web view in "+countDown+"s";
		if (countDown==0) {
			webview.SetActive(true);
			CancelInvoke();
		}
	}
}
