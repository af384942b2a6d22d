/*
 * Toggles background music via SoundManager.obj and swaps the icon; the static IsMute is shared by
 * every instance, and OnEnable reapplies it so each shown button matches the current choice.
 */
using UnityEngine;
using UnityEngine.UI;

public class MuteMusic : MonoBehaviour
{
    public static bool IsMute = false;
    public Image thisImage;
    public Sprite muteTex;
    public Sprite unMuteTex;
    public void OnClick()
    {
        IsMute = !IsMute;
       
        updateMusicStatus();
    }

    void OnEnable()
    {
        thisImage = GetComponent<Image>(); 
        updateMusicStatus();
    }
    void updateMusicStatus()
    {
        if (IsMute)
        {
            SoundManager.obj.DisableMusic();
            thisImage.overrideSprite = muteTex;
            // AudioListener.volume is global, so whichever toggle applied last sets loudness for
            // all audio.
            AudioListener.volume = 0;
        }
        else
        {
            SoundManager.obj.EnableMusic(); 	
            thisImage.overrideSprite = unMuteTex;
            AudioListener.volume = 0.8f;
        }
    }
}
