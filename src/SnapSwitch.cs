/*
 * Shows the snap button while MainView reports editor mode and hides it in testing mode. It
 * listens to those static events only while enabled. The button switches RTController.SnapOn
 * (pieces dragged to a grid) and its skin (snapBtnSkin: off, on).
 */
using UnityEngine;

public class SnapSwitch : MonoBehaviour
{
    public GameObject snapBtn;
    public UnityEngine.UI.Button btn;
    public Sprite[] snapBtnSkin;

#region Functions

    void OnEnable()
    {
        MainView.IsEditorModeEvent += showShapBtn;
        MainView.IsTestingModeEvent += hideShapBtn;
    }
    /// <summary>
    /// Unsubscribing here stops the static events from calling into a disabled or destroyed object.
    /// </summary>
    void OnDisable()
    {
        MainView.IsEditorModeEvent -= showShapBtn;
        MainView.IsTestingModeEvent -= hideShapBtn;
    }
    void showShapBtn()
    {
        snapBtn.SetActive(true);
    }
    void hideShapBtn()
    {
        snapBtn.SetActive(false);
    }

	public void SnapOnOrOff()
	{
		RTController.SnapOn = !RTController.SnapOn;
		btn.image.overrideSprite = snapBtnSkin[RTController.SnapOn ? 1 : 0];
	}
	#endregion
}
