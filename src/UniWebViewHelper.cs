/*
 * Reports screen size at a fixed scale of 1 and maps a streaming-asset path to an Android asset
 * URL.
 */
using UnityEngine;

public class UniWebViewHelper {

	public static int screenHeight{
		get {
			return Screen.height;
		}
	}

	public static int screenWidth{
		get {
			return Screen.width;
		}
	}

	public static int screenScale{
		get {
			return 1;
		}
	}

	public static string streamingAssetURLForPath(string path) {
        return "file:///android_asset/" + path;
	}
}
