/*
 * Fills a UI slider page with one button per downloaded level. setDownloadedItems reads
 * underscore-separated level names from the PlayerPrefs key "ulevelss", clones refObj under
 * sliderpage for each name, and gives each clone its level name and a preview sprite from aa
 * chosen by that level's stored skybox number. The static levelsDownloaded flag, cleared in Awake,
 * limits button building to the first call after Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class SliderControlHorizontal : MonoBehaviour {
   
    /// <summary>
    /// horizontal slider in selection screen
    /// </summary>
	public GameObject sliderpage;
    public static SliderControlHorizontal mee;
    private bool mousedown = false;
    private float inix = 0.0f;
    private float finx = 0.0f;
    private float diff = 0.0f;
    private Vector3 sliderpos;
    private float outspeed;
    public static bool[] locks = { false, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true };
    private bool directclick = false;
		string clickedon = string.Empty;
	int totalButtons = 10;
	float maxXLimit;
	float minXLimit = -1.2f;
    private GameObject[] iconArray;
    public GameObject refObj;
    public Scrollbar _scroller;
    public Sprite[] aa;
  private string[] allDownloadedItes;
    public static bool levelsDownloaded;

    void Awake()
    {
        mee = this;
        levelsDownloaded = false;
        Invoke("SetScrolValToZero", 0.5f);
    }
    void SetScrolValToZero()
    {
        _scroller.value = 0;
    }
    public void setDownloadedItems()
    {
        print("setDownloadedItem=" + PlayerPrefs.GetString("ulevelss"));
        // Two characters or fewer count as no levels; "lvA_lvB" splits into two names.
        if (PlayerPrefs.GetString("ulevelss").Length > 2)
        {
            allDownloadedItes = PlayerPrefs.GetString("ulevelss").Split('_');

        }
        else
        {
            allDownloadedItes = new string[0];
        }
        print(totalButtons + "fff");
        // The button count follows the stored list, replacing the initial 10.
        totalButtons = allDownloadedItes.Length;

        iconArray = new GameObject[totalButtons];


        // On later calls the name list and a fresh empty iconArray are still set, but no buttons
        // are added, and the buttons from the first call stay under sliderpage.
        if (levelsDownloaded)
        {
            Debug.Log("levelsDownloaded" + levelsDownloaded);
            return;
        }
        else
        {
            Debug.Log("levelsDownloaded");
            levelsDownloaded = true;
        for (int i = 0; i < totalButtons; i++)
        {

            iconArray[i] = (GameObject)Instantiate(refObj);
            iconArray[i].SetActive(true);
            iconArray[i].transform.parent = sliderpage.transform;
            iconArray[i].transform.localScale = Vector3.one;
            iconArray[i].transform.localRotation = Quaternion.identity;
            iconArray[i].name = "Button" + i;

        
            iconArray[i].GetComponent<prevDonloaded>().levelName = allDownloadedItes[i];
            print("skybox==" + PlayerPrefs.GetInt(allDownloadedItes[i] + "skyboxnumber"));
            // The skybox number must be a valid index into aa; a level without that key gets 0
            // from PlayerPrefs.GetInt.
            iconArray[i].GetComponent<prevDonloaded>().myLvlGui.overrideSprite = aa[PlayerPrefs.GetInt(allDownloadedItes[i] + "skyboxnumber")];
		}
		}
	}
}
