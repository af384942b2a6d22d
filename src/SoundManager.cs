/*
 * Drives all game audio through one scene component, which stores itself in the static obj. Two
 * static flags hold the mute state across scene loads: ismutesound gates effects and engine
 * sounds, and ismutemusic gates music, ambience and button clicks. Awake starts background music
 * and schedules the bang sound. It then runs either the full bike start-up sequence or a shorter
 * one when BS_Menu.isFromNextscene is set, using iTween volume tweens to layer the raise, idle and
 * water sounds. Other scripts call the play, stop and toggle methods through obj.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    /// <summary>
    /// Static, so it outlives a scene reload and every SoundManager instance reads the same value.
    /// </summary>
    public static bool ismutesound = false;
    /// <summary>
    /// Assigned in Awake, so it holds the instance that woke most recently.
    /// </summary>
    public static SoundManager obj;
    // Bg music AUdioManager
    public AudioSource[] MUSICSOURCE;
    public bool PlayMusicDefault = true;
    public bool PlayMusicLoop = true;
    public float bgMusicDelay;
    public delegate void musicStatus();
    public static event musicStatus musicStatusEvent;
    /// <summary>
    /// Also static; checked by the music, ambience, bang and button-click methods before they play.
    /// </summary>
    public static bool ismutemusic = false;
    /// Diffrent Sound AudioSource 

    public AudioSource SORUCE1;
    public AudioSource SOURCE2;
    public AudioSource SOURCE3;
    public AudioSource SOURCE4;

    public AudioSource Bikesoundsource;
    public AudioSource Ambiencesound;
    public AudioSource Bgsource;
    // Param: Sound Clips OF source1
    public AudioClip[] source1clips = new AudioClip[0];

    // Param: Sound Clips OF source2
    public AudioClip[] source2clips = new AudioClip[0];
    // Indexes into source2clips for PlaySource2Clip (1 is the crash sound, as RBike plays it).
    public static class e_clip_types { public static readonly int CRASH = 1; public static readonly int Flag = 0; }

    // Param: Sound Clips OF source3
    public AudioClip[] source3clips = new AudioClip[0];

    public AudioClip[] Bikespeedclips;

    // Param: Sound Clips OF source4
    public AudioClip[] source4clips = new AudioClip[0];

    // Param: Sound Clips OF source BgM
    public AudioClip[] bg_music_clip;

    /// <summary>
    /// Calls run in this order: music, then the bang scheduled 1.85 s ahead, then one of the two
    /// start-up sequences, then the in-game loops.
    /// </summary>
    void Awake()
	{
       obj=this;
		int val = PlayerPrefManager.getIntVal (PlayerPrefManager.musicKEY, 1);
		if (PlayMusicDefault)
			PlayBgM (PlayMusicLoop,bgMusicDelay);

       // Invoke looks the method up by its name string, so renaming Bangsoundnow stops the bang
       // without any compile error.
       Invoke("Bangsoundnow",1.85f);


        if(!BS_Menu.isFromNextscene)
            Raisenow();
        else {
       
			// The shorter sequence: idle is not started here but fades to 0.2 over 1 s after a 5 s
			// delay. Water is set to 0 at once, then rises to 1 over 1 s starting at 1 s.
			if (Bikeidlesound && Bikeidlesound.GetComponent<AudioSource>() && !ismutesound)
            {
				
                iTween.AudioTo(Bikeidlesound, iTween.Hash("volume", 0.2, "time", 1,"delay",5));
                iTween.AudioTo(Watersound, iTween.Hash("volume", 0, "time", 0, "delay", 0));
                iTween.AudioTo(Watersound, iTween.Hash("volume", 1, "time", 1, "delay", 1));
            }
			if (Watersplashsound && Watersplashsound.GetComponent<AudioSource>() && !ismutemusic)
            {
                Watersplashsound.GetComponent<AudioSource>().PlayDelayed(1);
            
			}
			if (Watersound && Watersound.GetComponent<AudioSource>() && !ismutemusic) {
                Watersound.GetComponent<AudioSource>().Play();

            }           
        }
		// Only scenes whose name contains InGameNew also start the looping Bgsource and
		// Ambiencesound.
		if (Application.loadedLevelName.Contains ("InGameNew")) {
			Playbgsound ();
			Playambience();
		}
	}
    public GameObject Bangsound;
    public GameObject Bikeraisesound;
    public GameObject Bikeidlesound;
	public GameObject Watersplashsound;
    public GameObject Watersound;
    public GameObject Btnsound;
    /// <summary>
    /// Does nothing if either mute flag is set.
    /// </summary>
    void Bangsoundnow()
    {
        if (ismutemusic || ismutesound) return;
        if (Bangsound && Bangsound.GetComponent<AudioSource>())
        {
            Bangsound.GetComponent<AudioSource>().Play();
        }
    }
    /// <summary>
    /// Full start-up sequence. Water and its fades run only when the idle object has an
    /// AudioSource, because they sit inside that block.
    /// </summary>
    void Raisenow()
    {
        if ((ismutemusic || ismutesound)) return;
        
        if (Bikeraisesound && Bikeraisesound.GetComponent<AudioSource>()&&!ismutesound)
            Bikeraisesound.GetComponent<AudioSource>().Play();

        if (Bikeidlesound && Bikeidlesound.GetComponent<AudioSource>() && !ismutesound)
        {
            Bikeidlesound.GetComponent<AudioSource>().Play();
            // Timeline in seconds: raise fades in over 0–2 and out over 2–3, idle jumps to 0 and
            // then rises to 1 over 2–3 and drops to 0.2 over 5–6, splash starts at 1, and water
            // goes 0 then 1 over 4–5.
            iTween.AudioFrom(Bikeraisesound, iTween.Hash("volume", 1, "time", 2,"delay",0));
            iTween.AudioTo(Bikeraisesound, iTween.Hash("volume", 0, "time", 1, "delay", 2));
            iTween.AudioTo(Bikeidlesound, iTween.Hash("volume", 0, "time", 0, "delay", 0));
            iTween.AudioTo(Bikeidlesound, iTween.Hash("volume", 1, "time", 1, "delay",2));
            iTween.AudioTo(Bikeidlesound, iTween.Hash("volume", 0.2, "time", 1, "delay",5));


            iTween.AudioTo(Watersound, iTween.Hash("volume", 0, "time", 0, "delay",0));
            iTween.AudioTo(Watersound, iTween.Hash("volume", 1, "time", 1, "delay", 4));
        }
		if (Watersplashsound && Watersplashsound.GetComponent<AudioSource>() && !ismutesound)
        {
            Watersplashsound.GetComponent<AudioSource>().PlayDelayed(1);
		}
		if (Watersound && Watersound.GetComponent<AudioSource>() && !ismutesound) {
			Watersound.GetComponent<AudioSource>().Play();
		}
    }
    /// <summary>
    /// Checks only the music flag, so muting sounds alone leaves clicks audible.
    /// </summary>
    public void Buttonclicksound()
    {
        if (ismutemusic) return;
        if (Btnsound && Btnsound.GetComponent<AudioSource>())
        {
            Btnsound.GetComponent<AudioSource>().Play();
        }
    }
    /// <summary>
    /// Both enabled and mute are set on the same six sources. Bikesoundsource and the
    /// GameObject-based sounds are not touched; their own methods check ismutesound instead.
    /// </summary>
    public void EnableSounds()
    {
        ismutesound = false;
        if (SORUCE1) SORUCE1.enabled = true;
        if(SOURCE2)SOURCE2.enabled = true;
        if (SOURCE3) SOURCE3.enabled = true;
        if (SOURCE4) SOURCE4.enabled = true;
        if(Bgsource)Bgsource.enabled = true;
        if (Ambiencesound) Ambiencesound.enabled = true;

        if (SORUCE1) SORUCE1.mute = false;
        if (SOURCE2) SOURCE2.mute = false;
        if (SOURCE3) SOURCE3.mute = false;
        if (SOURCE4) SOURCE4.mute = false;
        if (Bgsource) Bgsource.mute = false;
        if (Ambiencesound) Ambiencesound.mute = false; 

    }
    public void DisableSounds()
    {
        ismutesound = true;
        if (SORUCE1) SORUCE1.enabled = false;
        if (SOURCE2) SOURCE2.enabled = false;
        if (SOURCE3) SOURCE3.enabled = false;
        if (SOURCE4) SOURCE4.enabled = false;
        if (Bgsource) Bgsource.enabled = false;
        if (Ambiencesound) Ambiencesound.enabled = false;

        if (SORUCE1) SORUCE1.mute = true;
        if (SOURCE2) SOURCE2.mute = true;
        if (SOURCE3) SOURCE3.mute = true;
        if (SOURCE4) SOURCE4.mute = true;
        if (Bgsource) Bgsource.mute = true;
        if (Ambiencesound) Ambiencesound.mute = true; 
    }

    /// <summary>
    /// The flag is cleared before PlayBgM, which does nothing while ismutemusic is true, so track 0
    /// restarts looping from its start. Every MUSICSOURCE entry must be non-null.
    /// </summary>
    public void EnableMusic()
    {
        for (int i = 0; i < MUSICSOURCE.Length; i++)
        {
            MUSICSOURCE[i].enabled = true;
            MUSICSOURCE[i].mute = false;
        }
        ismutemusic=false;
        PlayBgM(true);
        print("EnableMusic");
    }
    /// <summary>
    /// Disables and mutes every entry but leaves the clips assigned, so EnableMusic can restart
    /// them.
    /// </summary>
    public void DisableMusic()
    {        
        print("DisableMusic");
        ismutemusic = true;
        for (int i = 0; i < MUSICSOURCE.Length; i++)
        {
            MUSICSOURCE[i].enabled = false;
            MUSICSOURCE[i].mute = true;
        }
    }

    /// <summary>
    /// Uses MUSICSOURCE[0] and bg_music_clip[0], so both arrays need at least one entry.
    /// Reassigning the clip and calling Play restarts the track.
    /// </summary>
    public void PlayBgM(bool sloop,float _delay=0)
    {
        if(!ismutemusic)
        {
            MUSICSOURCE[0].clip = bg_music_clip[0];
            MUSICSOURCE[0].loop = sloop;
            MUSICSOURCE[0].gameObject.GetComponent<AudioSource>().Play();

        }
        
    }

    /// <summary>
    /// Needs at least two entries in both MUSICSOURCE and bg_music_clip. Waits _delay seconds
    /// before playing.
    /// </summary>
    public void PlayBgM2(bool sloop, float _delay = 0)
    {
        if (!ismutemusic)
        {
            MUSICSOURCE[1].clip = bg_music_clip[1];
            MUSICSOURCE[1].loop = sloop;
            MUSICSOURCE[1].gameObject.GetComponent<AudioSource>().PlayDelayed(_delay);
           
        }
    }
    /// <summary>
    /// Skipped while music is muted.
    /// </summary>
    public void StopBgM()
    {
        if (!ismutemusic)
        {
            MUSICSOURCE[0].Stop();
        }
    }
    // Source 1 Play
    public void PlaySource1Clip(int clipindex, float delayy)
    {
        if (clipindex > source1clips.Length) return;
        if (!ismutesound && !ismutesound)
        {
            // Setting a new clip replaces whatever SORUCE1 was playing. delayy is in seconds.
            SORUCE1.clip = source1clips[clipindex];
            SORUCE1.PlayDelayed(delayy);
        }
    }
    //Source 2 Play
    public void PlaySource2Clip(int clipindex,float delayy)
    {
        if (clipindex > source2clips.Length) return;
        if (!ismutesound && clipindex < source2clips.Length)
        {
            SOURCE2.clip = source2clips[clipindex];
            SOURCE2.PlayDelayed(delayy);
        }
    }
    // Source3 Play
    public void PlaySource3Clip(int clipindex, float delayy,string Empty=" no char sound")
    {
        if (clipindex > source3clips.Length) return;
        if (!ismutesound)
        {
			SOURCE3.clip = source3clips[clipindex];
			SOURCE3.PlayDelayed(delayy);
        }
    }
    // Source4 Play
    public void PlaySource4Clip(int clipindex, float delayy)
    {
        if (clipindex > source4clips.Length) return;
        // Ignores the request while SOURCE4 is busy, so a clip in progress is never cut off here.
        if (!ismutesound && !SOURCE4.isPlaying)
        {
            SOURCE4.clip = source4clips[clipindex];
            SOURCE4.PlayDelayed(delayy);
        }
    }

    /// <summary>
    /// Shares SOURCE4 and source4clips with PlaySource4Clip but replaces any playing clip and sets
    /// looping. For example, (2, 0, true) starts source4clips[2] looping at once.
    /// </summary>
    public void playBikeSound(int clipindex, float _delay,bool isloop)
    {
        if (clipindex > source4clips.Length) return;
        if (!ismutesound && clipindex < source4clips.Length)
        {
            SOURCE4.clip = source4clips[clipindex];
            SOURCE4.loop = isloop ;
            SOURCE4.PlayDelayed(_delay);
        }
    }

    /// <summary>
    /// The pitch stays on SOURCE4 for later clips until set again. For example, 1.5 plays them
    /// faster and higher, and 1 restores normal pitch.
    /// </summary>
    public void setPitch(float _pitch)
    {
        SOURCE4.pitch = _pitch;
    }

    public void stopBikeSound(){
        if (!ismutesound)
        {
            SOURCE4.Stop();
        }
    }
    public void StopSource2()
    {
        if (!ismutesound)
        {
            SOURCE2.Stop();
        }
    }
    /// <summary>
    /// Reports SOURCE2's state whatever the mute flag is.
    /// </summary>
    public bool IsSource2Playing()
    {
        return SOURCE2.isPlaying;
    }

    public void Playbikeclip(int clipindex,float delayy)
    {
        if (clipindex > Bikespeedclips.Length) return;
        if (!ismutesound && clipindex < Bikespeedclips.Length && !Bikesoundsource.isPlaying)
        {
        }
    }

    /// <summary>
    /// Loops bg_music_clip[1], the same clip PlayBgM2 uses, so that array needs two entries.
    /// </summary>
    public void Playambience()
    {
        if (ismutemusic) return ;
        if (Ambiencesound )
        {            
            Ambiencesound.clip = bg_music_clip[1];
            Ambiencesound.loop = true;
            Ambiencesound.Play();

            
        }
    }
    public void Playbgsound()
    {
		print("ismutemusic:="+ismutemusic);
		if (ismutemusic) return ;
        if (Bgsource)
        {
            Bgsource.clip = bg_music_clip[0];
            Bgsource.loop = true;
            // Plays the in-game music at a quarter of full volume.
            Bgsource.volume = 0.25f;
            Bgsource.Play();


        }
    }
}
