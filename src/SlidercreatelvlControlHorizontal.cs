/*
 * Fills a UI slider with one entry per level the player created, read as underscore-separated
 * names from the PlayerPrefs key "createulevels". Each clone of refObj gets its name, play count,
 * user name and skybox preview from PlayerPrefs keys made by adding a suffix to the level name.
 * Its "ispublished" value decides whether it shows the edit control or the published controls. The
 * static levelsCreated flag, reset in Awake, limits building to the first call after Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class SlidercreatelvlControlHorizontal : MonoBehaviour
{
    /// <summary>
    /// horizontal slider in selection screen
    /// </summary>
    public GameObject sliderpager;
    public static bool createlvledit;
    public static SlidercreatelvlControlHorizontal mee;
    private bool mousedown = false;
    private float inix = 0.0f;
    private float finx = 0.0f;
    private float diff = 0.0f;
    private Vector3 sliderpos;
    private float outspeed;
    public static bool[] locks = { false, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true };
    private bool directclick = false;
        string clickedon = string.Empty;
	int totalButtons = 5;
	float maxXLimit;
	float minXLimit = -1.2f;
    private GameObject[] iconArray;
    public GameObject refObj;
    public Scrollbar _scroller;
    public Sprite[] aa;
    private string[] allCreatedItes;
    public static bool levelsCreated;

    void Awake()
    {
        mee = this;
        levelsCreated = false;
        Invoke("SetScrolValToZero", 0.5f);
    }
    void SetScrolValToZero()
    {
        _scroller.value = 0;
    }
    public void setCreatedItems()
    {
        print("mirono allcreatedlevels=" + PlayerPrefs.GetString("createulevels"));
        // "lvA_lvB" gives two entries, while a stored string of two characters or fewer gives
        // none.
        if (PlayerPrefs.GetString("createulevels").Length > 2)
        {
            allCreatedItes = PlayerPrefs.GetString("createulevels").Split('_');

        }
        else
        {
            allCreatedItes = new string[0];
        }
        totalButtons = allCreatedItes.Length;
        print(totalButtons + "totalButtons----");
        iconArray = new GameObject[totalButtons];
        print(allCreatedItes.Length + "levels");
        // The scroll limit moves further left as entries grow: 5 levels give -0.17 * 5 + 0.5 =
        // -0.35.
        minXLimit = (-0.17f * totalButtons) + 0.5f;
        // Later calls still refresh the count, limit and a fresh empty iconArray, but add no
        // entries.
        if (levelsCreated)
        {
            return;
        }
        levelsCreated = true;
        for (int i = 0; i < totalButtons; i++)
        {

            iconArray[i] = (GameObject)Instantiate(refObj);
            iconArray[i].transform.parent = sliderpager.transform;

            iconArray[i].name = "Button" + i;
            iconArray[i].transform.localScale = Vector3.one;
            iconArray[i].transform.localRotation = Quaternion.identity;
            iconArray[i].GetComponent<prevCreated>().levelName = allCreatedItes[i];
            // Per-level data lives under keys made by adding a suffix to the level name, so level
            // "abc" keeps its play count under "abcplaycount".
            iconArray[i].GetComponent<prevCreated>().totalPlays.text = PlayerPrefs.GetString(allCreatedItes[i] + "playcount");
            iconArray[i].GetComponent<prevCreated>().NameStringUname = PlayerPrefs.GetString(allCreatedItes[i] + "uname");
            print("previous created unames = " + allCreatedItes[i] + "uname =" + PlayerPrefs.GetString(allCreatedItes[i] + "uname"));
            print(PlayerPrefs.GetInt(allCreatedItes[i] + "skyboxnumber") + " ispublished data=" + allCreatedItes[i] + "ispublished");
            // The skybox number must index aa; a missing key gives 0.
            iconArray[i].GetComponent<prevCreated>().createlvlGui.overrideSprite = aa[PlayerPrefs.GetInt(allCreatedItes[i] + "skyboxnumber")];
            // Only the exact string "true" counts as published; any other value, including a
            // missing key, takes the edit branch.
            if (PlayerPrefs.GetString(allCreatedItes[i] + "ispublished") == "true")
            {
                print("yes mirono ispublished true..");
                // createlvledit is overwritten for every entry, so after the loop it reflects only
                // the last level.
                createlvledit = false;
                // Published levels hide editing and show the published mark, play and share
                // buttons, play count and level code.
                iconArray[i].GetComponent<prevCreated>().editlvl.SetActive(false);
                iconArray[i].GetComponent<prevCreated>().published.SetActive(true);
                iconArray[i].GetComponent<prevCreated>().playBtn.SetActive(true);
                iconArray[i].GetComponent<prevCreated>().sharebtn.SetActive(true);
                iconArray[i].GetComponent<prevCreated>().totalPlays.gameObject.SetActive(true);
                iconArray[i].GetComponent<prevCreated>().createdlvlcode.gameObject.SetActive(true);
            }
            else
            {
                print("no mirono ispublished not true..");
                createlvledit = true;
                // Unpublished levels show only the edit control.
                iconArray[i].GetComponent<prevCreated>().editlvl.SetActive(true);
                iconArray[i].GetComponent<prevCreated>().published.SetActive(false);
                iconArray[i].GetComponent<prevCreated>().playBtn.SetActive(false);
                iconArray[i].GetComponent<prevCreated>().sharebtn.SetActive(false);
                iconArray[i].GetComponent<prevCreated>().totalPlays.gameObject.SetActive(false);
                iconArray[i].GetComponent<prevCreated>().createdlvlcode.gameObject.SetActive(false);
            } 
        }
    }
}
