/*
 * Builds the level-select buttons for the world chosen in SelectWorld_BM.selectedWorld, which must
 * be 1 or 2; any other value builds nothing. OnEnable fills _sprits from that world's skin array
 * and calls CreateTiles, which locks or unlocks the existing children of tile by the saved unlock
 * count and collects them into lvlButtons. It then sets the slider's left limit from the level
 * count. OnDisable clears the list, so each enable starts with an empty list and does not add
 * duplicates.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelButtonsCreator_BM : MonoBehaviour
{

    public SliderControllerNew sliderScriptRef;
    public GameObject tile;
    public Sprite[] _sprits;
    public Sprite[] themsSkins;
    public Sprite[] themsSkins_W2;
    public List<LevelSObject> lvlButtons = new List<LevelSObject>();
    public float spaceBetween = 5f;

    float currentLevelDistance;

    /// <summary>
    /// Each entry is an index into themsSkins. Only the first total_W1 entries are read.
    /// </summary>
    int[] spritesOrder_W1 = {0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 0, 1, 2, 3, 4, 5};
    /// <summary>
    /// Each entry is an index into themsSkins_W2. Only the first total_W2 entries are read.
    /// </summary>
    int[] spritesOrder_W2 = {4, 4, 2, 3, 2, 2, 4, 2, 2, 6, 6, 0, 2, 1, 3, 5};

    int total_W1 = 15;
    int total_W2 = 15;

    int totalLvls = 1;

    void OnEnable()
    {

        if (SelectWorld_BM.selectedWorld == 1)
        {
            _sprits = new Sprite[total_W1];
            Debug.Log("total_W1" + total_W1);
            for (int i = 0; i < total_W1; i++)// filling with textures in your preset order
            {
                _sprits[i] = themsSkins[spritesOrder_W1[i]];
            }
            CreateTiles(total_W1);
            // The slider's left limit is one spacing per level after the first, as a negative
            // number. With 15 levels and spaceBetween 5, this gives round(14 * -5) = -70.
            sliderScriptRef.maxLeft = Mathf.Round((total_W1 - 1) * (spaceBetween * -1));
        }
        else if (SelectWorld_BM.selectedWorld == 2)
        {
            _sprits = new Sprite[total_W2];
            for (int i = 0; i < total_W2; i++)
            {
                _sprits[i] = themsSkins_W2[spritesOrder_W2[i]];
            }
            CreateTiles(total_W2);
            sliderScriptRef.maxLeft = Mathf.Round((total_W2 - 1) * (spaceBetween * -1));
        }

    }

    /// <summary>
    /// tile must have at least total children. Child 0 is never read; tile's own component stands
    /// for the first button.
    /// </summary>
    void CreateTiles(int total)
    {
        totalLvls = 1;

        int levelsUnlocked = PlayerPrefManager.getIntVal(PlayerPrefManager.levelsUnlocked, totalLvls);
        if (SelectWorld_BM.selectedWorld == 1)
        {
            levelsUnlocked = PlayerPrefManager.getIntVal(PlayerPrefManager.levelsUnlocked, totalLvls);
        }
        else if (SelectWorld_BM.selectedWorld == 2)
        {
            levelsUnlocked = PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wb_Unlocked, totalLvls);
        }

        // The first button is added without touching its isLock value.
        lvlButtons.Add(tile.GetComponent<LevelSObject>());

        for (int i = 1; i < total; i++)
        {
            GameObject _obj = tile.transform.GetChild(i).gameObject;
            // levelsUnlocked counts open levels including the first. With a stored value of 3,
            // children 1 and 2 are unlocked and children 3 to 14 are locked.
            if (i< levelsUnlocked)
            {
                _obj.GetComponent<LevelSObject>().isLock = 0;
            }
            else
            {               
                _obj.GetComponent<LevelSObject>().isLock = 1;               
            }          
            lvlButtons.Add(_obj.GetComponent<LevelSObject>());
        }
    }

    public void DestroyLevels()
    {
        for (int i = 1; i < lvlButtons.Count; i++)
        {
        }
        lvlButtons.Clear();
        _sprits = null;
    }

    void OnDisable()
    {
        DestroyLevels();
    }

}
