/*
 * Builds the playable level when the scene wakes: it instantiates the level prefab picked by the
 * static levelToLoad, sets the skybox and spawns a background. Start then switches rain or snow
 * particles on the SmoothFollowCs camera according to the level number, publishes Instance, and in
 * multiplayer measures the horizontal run from the start position to the level's finish trigger.
 * levelToLoad must be set before this scene loads.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class MultiPlayerWorlds
{
    public GameObject Level;
    public Material SkyBox;

}
[System.Serializable]
public class MultiPlayerPackage
{
    public MultiPlayerWorlds[] Levels;

}
public class LevelsManager : MonoBehaviour
{
    public Material[] WorldSky;
    public GameObject[] Levels_Bg;
    public GameObject[] levels_w1;
    public GameObject[] levels_w2;
    public GameObject[] levels_w3;
    public GameObject[] levels_w4;
    public GameObject[] levels_w5;
    public GameObject[] MainLevels;

    public static int levelToLoad;

    private GameObject gob;
    bool RainDrops = false, Snowfall = false;
    void Awake()
    {

        print(levelToLoad + "GOT NO: a d " + RenderSettings.ambientSkyColor);
        // The world is set to 1 right before the switch, so only case 1 runs and the level comes
        // from MainLevels; levelToLoad must be a valid index into that array.
        SelectWorld_BM.selectedWorld = 1;

        switch (SelectWorld_BM.selectedWorld)
        {
            // World 6 uses the levels_w1 set with the first skybox and background.
            case 6:
                gob = Instantiate(levels_w1[levelToLoad]);
                RenderSettings.skybox = WorldSky[0];
                Instantiate(Levels_Bg[0]);
                break;
            case 2:
                gob = Instantiate(levels_w2[levelToLoad]);
                RenderSettings.skybox = WorldSky[1];
                Instantiate(Levels_Bg[1]);
                break;
            case 3:
                gob = Instantiate(levels_w3[levelToLoad]);
                RenderSettings.skybox = WorldSky[2];
                Instantiate(Levels_Bg[2]);
                break;
            case 4:
                gob = Instantiate(levels_w4[levelToLoad]);
                RenderSettings.skybox = WorldSky[3];
                Instantiate(Levels_Bg[3]);
                break;
            case 5:
                gob = Instantiate(levels_w5[levelToLoad]);
                RenderSettings.skybox = WorldSky[4];
                Instantiate(Levels_Bg[4]);
                break;
            case 1:
                gob = Instantiate(MainLevels[levelToLoad]);
                RenderSettings.skybox = WorldSky[0];
                Instantiate(Levels_Bg[0]);
                break;
        }
    }

    void Start()
    {
        // && binds tighter than ||, so !RainDrops only guards level 10; levels 1, 5 and 8 pass
        // regardless. Any other level switches the rain particles off.
        if (levelToLoad == 1 ||
           levelToLoad == 5 ||
           levelToLoad == 8 ||
           levelToLoad == 10 && !RainDrops)
        {
            RainDrops = true;
            RainDropsEffect();
            Debug.LogError("levelToLoad ::RainParticlesActivated");
        }
        else SmoothFollowCs.mee.RainParticles.gameObject.SetActive(false);

        // Same grouping as above: !Snowfall applies only to level 9.
        if (levelToLoad == 2 ||
           levelToLoad == 6 ||
           levelToLoad == 7 ||
           levelToLoad == 9 && !Snowfall)
        {
            Snowfall = true;
            SnowFallEffect();
            Debug.LogError("levelToLoad ::SnowParticlesActivated");
        }
        else SmoothFollowCs.mee.SnowParticles.gameObject.SetActive(false);
        // Set in Start, not Awake, so other scripts reading Instance during their own Awake see
        // null.
        Instance = this;
        if (Menu_BikeMaster.IsMultiPlayer)
        {
            BikeUpgrade.Instance.FinalPosition = gob.GetComponentInChildren<LevelFinishTrigger>().transform.position;
            // Only the x-axis counts: start x 0 and finish x 250 give distance 250, and Abs makes
            // the order irrelevant.
            BikeUpgrade.Instance.distance = Mathf.Abs((BikeUpgrade.Instance.StartPosition.x) - (BikeUpgrade.Instance.FinalPosition.x));
        }
    }
    public static LevelsManager Instance = null;
    public static string GetThemeFrmLvl(int lvl)
    {
        return string.Empty;
    }
    public void RainDropsEffect()
    {
        // Does nothing unless the follow camera exists and Start has set RainDrops.
        if (SmoothFollowCs.mee && RainDrops)
        {
            SmoothFollowCs.mee.RainParticles.gameObject.SetActive(true);
            Debug.LogError("RainDropsEffect ::levels_w1[2]");
        }
    }
    public void SnowFallEffect()
    {
        if (SmoothFollowCs.mee && Snowfall)
        {
            SmoothFollowCs.mee.SnowParticles.gameObject.SetActive(true);
            Debug.LogError("SnowParticlesActivated ::levels_w1[2]");
        }
    }
}
