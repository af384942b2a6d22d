/*
 * Opens a UniWebView with its toolbar shown, loading either fileName from streaming assets or
 * htmlText directly; both public loaders share CreateWebView.
 */
using UnityEngine;

public class LocalHTMLSceneManager : MonoBehaviour {
	public string fileName;
	public string htmlText;

	public void LoadFromFile() {
		UniWebView webview = CreateWebView();
		webview.url = UniWebViewHelper.streamingAssetURLForPath(fileName);
		webview.Load();
		webview.Show();
	}

	public void LoadFromText() {
		UniWebView webview = CreateWebView();
		webview.LoadHTMLString(htmlText, null);
		webview.Show();
	}

	private UniWebView CreateWebView() {
		// Reuses any scene object named WebView, else creates one; every call still adds another
		// UniWebView component to it.
		GameObject webViewGameObject = GameObject.Find("WebView");
		if (webViewGameObject == null) {
			webViewGameObject = new GameObject("WebView");
		}
		UniWebView webView = webViewGameObject.AddComponent<UniWebView>();
		webView.toolBarShow = true;
		return webView;
	}
}
