/*
 * Plays indexed clips from Sounds on the attached AudioSource: Checksound fires a one-shot and
 * stops the source 0.5 s later, while Checksoundloop switches looping on.
 */
using UnityEngine;

public class Leveleditorsound : MonoBehaviour
{
    public AudioClip[] Sounds;
	void Start()
	{
	
	}
	private void Checksound(int Number)
	{
        GetComponent<AudioSource>().clip = Sounds[Number];
		// Starts playback only if the source is idle.
		if (!GetComponent< AudioSource>().isPlaying)
		{
            GetComponent<AudioSource>().PlayOneShot(Sounds[Number]);
		}
        GetComponent<AudioSource>().loop = false;
        Invoke("Stopsound", 0.5f);
	}
    private void Checksoundloop(int Number)
    {
        GetComponent<AudioSource>().clip = Sounds[Number];
        if (!GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().Play();
        }
        GetComponent<AudioSource>().loop = true;
    }
	private void Stopsound()
	{
        GetComponent<AudioSource>().Stop();
	}
}
