// The old front end's "Loading" scene: a loading bar while NewLoading goes on to loading.levelname.
using UnityEngine;
using UnityEngine.UI;

public static class LoadingScene
{
	public static void Build()
	{
		GameObject canvas = SceneKit.Obj("Canvas");
		SceneKit.Image("LoadingBg", canvas);
		Image bar = SceneKit.Image("LoadingBar", canvas);
		bar.fillAmount = 0f;
		canvas.AddComponent<NewLoading>().LoadingBar = bar;
	}
}
