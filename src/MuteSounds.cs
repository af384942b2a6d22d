/*
 * Toggles sound effects via SoundManager.obj and swaps the icon; the static IsMute is shared
 * across menus, and OnEnable reapplies it whenever a button appears.
 */
using UnityEngine;
using UnityEngine.UI;

public class MuteSounds : MonoBehaviour
{
    public static bool IsMute = false;
    public Image thisImage;
    public Sprite muteTex;
    public Sprite unMuteTex;
    public void OnClick()
    {
        IsMute = !IsMute;
            updateSoundsStatus();
    }

    void OnEnable()
    {
        // Replaces any Inspector-assigned image with the Image on this GameObject before it is
        // used.
        thisImage = GetComponent<Image>();
        updateSoundsStatus();
    }
    void updateSoundsStatus()
    {
        if (IsMute)
        {
            SoundManager.obj.DisableSounds();
            thisImage.overrideSprite = muteTex;
            AudioListener.volume = 0;
        }
        else
        {
            SoundManager.obj.EnableSounds();
            thisImage.overrideSprite = unMuteTex;
            AudioListener.volume = 0.8f;
        }
    }
}
