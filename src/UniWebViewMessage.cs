/*
 * Parses a message string from a web page into scheme, path and query arguments. The text before
 * the first :// becomes the scheme; the rest splits at ? into path and query, and each key=value
 * pair is URL-unescaped into args. Input without :// logs an error and leaves every property null,
 * args included.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The struct represents a sent message from web page. This is the result of <see cref="UniWebView.MessageReceived"/> event.
/// </summary>
public struct UniWebViewMessage {

	/// <summary>
	/// Gets the raw complete message string. This is the original message posted from loaded web page.
	/// </summary>
	/// <value>The raw message string.</value>
	public string rawMessage { get; private set; }

	/// <summary>
	/// Gets the scheme of this <see cref="UniWebViewMessage"/> instance.
	/// </summary>
	/// <value>The message scheme.</value>
	public string scheme { get; private set; }

	/// <summary>
	/// Gets the path of this <see cref="UniWebViewMessage"/> instance.
	/// </summary>
	/// <value>The message path.</value>
	public string path { get; private set; }

	/// <summary>
	/// Gets the arguments of this <see cref="UniWebViewMessage"/> instance.
	/// </summary>
	/// <value>The message arguments. If no argument is contained by message, it is an empty <c>Dictionary</c>.</value>
	public Dictionary<string, string> args { get; private set; }

	/// <summary>
	/// Initializes a new instance of the <see cref="UniWebViewMessage"/>. A <c>UniRawMessage</c> is passed via initializer.
	/// </summary>
	/// <param name="rawMessage">The raw message string from web page.</param>
	public UniWebViewMessage(string rawMessage) : this() {
		this.rawMessage = rawMessage;
		var separator = new string[] {
			"://"
		};
		var components = rawMessage.Split(separator, StringSplitOptions.None);

		if (components.Length >= 2) {
			this.scheme = components[0];
			var left = string.Empty;
			for (int i = 1; i < components.Length; i++) {
				left += components[i];
			}
			// Splits at every ?, so text after a second ? is dropped from the query.
			var pathComponents = left.Split("?"[0]);
			this.path = pathComponents[0].TrimEnd("/"[0]);

			this.args = new Dictionary<string, string>();
			if (pathComponents.Length > 1) {
				var argPairs = pathComponents[1].Split("&"[0]);
				foreach (var pair in argPairs) {
					var keyValues = pair.Split("="[0]);
					// Pairs without = are skipped; with a=b=c only b is kept, and a repeated key
					// keeps its last value.
					if (keyValues.Length > 1) {
						this.args [keyValues [0]] = WWW.UnEscapeURL (keyValues [1]);
					}
				}
			}
		} else {
			Debug.LogError("Bad url scheme. Can not be parsed to UniWebViewMessage: " + rawMessage);
		}
	}
}
