/*
 * Splash screen: plays this object's audio, keeps the screen awake, fades in the object named
 * Title after 1.5 seconds, and loads the Menu scene four seconds in unless runWithOutStop is
 * false.
 */
using UnityEngine;

public class Premenu : MonoBehaviour
{
    public static bool runWithOutStop = true;

    void Start()
    {
        GetComponent<AudioSource>().Play();

        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        iTween.FadeTo(GameObject.Find("Title").gameObject, iTween.Hash("alpha", 1, "time", 0.5, "delay", 1.5, "easetype", "easeInExpo"));


        Invoke("Menu", 4.0f);


    }

    void Menu()
    {
        if (runWithOutStop)
        {
            Application.LoadLevel("Menu");
        }
    }

}
