// Stands in for the UniWebView plugin's web view (UniWebView, UniWebViewTransitionEdge); its Message,
// Helper and EdgeInsets files are in src.
// Compiled into Game.dll (it raises OnReceivedMessage with src's UniWebViewMessage).
// Plain stand-in: keeps the loaded url or html, records Show; the host calls Navigate when a person
// taps a link in the page.
using System.Collections.Generic;
using UnityEngine;

public enum UniWebViewTransitionEdge { None, Top, Left, Bottom, Right }

public class UniWebView : MonoBehaviour
{
	public delegate void ReceivedMessageDelegate(UniWebView webView, UniWebViewMessage message);
	public delegate void ShowAnimationFinshed();

	public event ReceivedMessageDelegate OnReceivedMessage;

	public string url { get; set; }
	public bool toolBarShow { get; set; }
	public static List<string> pagesShown = new List<string>(); // the url, or the html's base url, of each page shown
	public string loadedUrl;
	public string loadedHtml;
	public bool shown;

	public void Load()
	{
		loadedUrl = url;
		loadedHtml = null;
	}

	public void LoadHTMLString(string htmlString, string baseUrl)
	{
		loadedUrl = baseUrl;
		loadedHtml = htmlString;
	}

	public void Show(bool fade = false, UniWebViewTransitionEdge direction = UniWebViewTransitionEdge.None, float duration = 0.4f, ShowAnimationFinshed finishAction = null)
	{
		shown = true;
		pagesShown.Add(loadedHtml != null ? "html page " + (loadedUrl ?? "") : loadedUrl);
		if (finishAction != null)
			finishAction();
	}

	// A tapped link: a uniwebview:// one is a message to the game, any other is loaded.
	public void Navigate(string link)
	{
		if (link.StartsWith("uniwebview://"))
		{
			if (OnReceivedMessage != null)
				OnReceivedMessage(this, new UniWebViewMessage(link));
			return;
		}
		url = link;
		Load();
	}
}
