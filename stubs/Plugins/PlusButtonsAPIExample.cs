// Stands in for the Google+ buttons sample (PlusButtonsAPIExample) whose buttons the game hides.
// Plain stand-in: records that the buttons were hidden.
using UnityEngine;

public class PlusButtonsAPIExample : MonoBehaviour
{
	public static PlusButtonsAPIExample mee;
	public bool buttonsHidden;

	void Awake()
	{
		mee = this;
	}

	public void HideButtons()
	{
		buttonsHidden = true;
	}
}
