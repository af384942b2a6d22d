/*
 * Builds a horizontally scrolling chapter-selection strip of 21 icon textures and turns mouse
 * drags and taps on it into slider motion and icon picks. Start reads a saved progress number from
 * PlayerPrefs and turns it into the static locks array. It then finds each icon and padlock object
 * in the scene, sizes them from the screen width, lays the icons out along the slider page, and
 * shows each padlock only while its chapter is locked. Update moves the slider from per-frame
 * mouse deltas, clamps it, and lets it coast with decaying inertia after release. It also records
 * which icon a press landed on, so that a release with little drag counts as a direct click; the
 * press handler must set mousedown, inix and clickedon before the release handler reads them.
 */
using UnityEngine;

/// <summary>
/// Attach to a scene object whose sliderpage field is assigned in the inspector, because Start
/// parents every icon to it and Update moves it every frame.
/// </summary>
public class Chapterselection : MonoBehaviour {

    GUITexture leftcurton, rightcurton;
    /// <summary>
    /// Static, so the lock state is shared by every instance and kept across scene loads within one
    /// run. Index i belongs to icon i+1 and padlock i+1, and true means locked. The initializer
    /// opens only the first chapter, and Start overwrites the entries only when the saved value is
    /// between 1 and 20.
    /// </summary>
    public static bool[] locks = new bool[21] { false, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true };
    GUITexture title;
    GUITexture icon1, icon2, icon3, icon4, icon5, icon6, icon7, icon8, icon9,icon10,icon11,icon12,icon13,icon14,icon15,icon16, icon17,icon18,icon19,icon20,icon21;
    /// <summary>
    /// There is no lock1, so the first chapter never shows a padlock and locks[0] is never used to
    /// toggle one.
    /// </summary>
    GUITexture lock2,lock3, lock4, lock5, lock6, lock7, lock8,lock9,lock10,lock11 ,lock12,lock13,lock14,lock15,lock16,lock17,lock18,lock19,lock20,lock21; 
    /// <summary>
    /// Name of the icon the latest press landed on. Every release resets it to "none", which
    /// matches no icon, so a release without a fresh hit picks nothing.
    /// </summary>
    private string clickedon = string.Empty;

    GUITexture loadingpage;

    /// <summary>
    /// Common parent of all icons; moving its x scrolls the whole strip at once, and the padlocks
    /// follow because they are children of the icons.
    /// </summary>
    public GameObject sliderpage;

    /// <summary>
    /// True only while a press that began inside the vertical drag band is held; it selects the
    /// drag branch or the inertia branch in Update.
    /// </summary>
    bool mousedown=false;
    /// <summary>
    /// inix is the pointer x in pixels from the previous frame, finx the current x, and diff the
    /// pixel movement in one frame.
    /// </summary>
    float inix, finx, diff;
    Vector3 sliderpos;
    /// <summary>
    /// World-space x step applied to the slider per frame; it keeps its last drag value after
    /// release and then drives the coasting motion.
    /// </summary>
    float outspeed;

	// Use this for initialization
	void Start () {
	
        // GetInt returns 0 when the key was never saved, and 0 matches no branch below, so a fresh
        // install keeps the initializer with only the first chapter open; negative values and
        // values above 20 also leave the array as it was.
        int unlock = PlayerPrefs.GetInt("archerylocks");

        // Each branch assigns all 21 entries, so the result does not depend on what an earlier
        // scene left in the static array. Value 1 opens only index 0, which is the same as the
        // initializer.
        if (unlock == 1)
        {
            locks[0] = false;
            locks[1] = true;
            locks[2] = true;
            locks[3] = true;
            locks[4] = true;
            locks[5] = true;
            locks[6] = true;
            locks[7] = true;
            locks[8] = true;
            locks[9] = true;
            locks[10] = true;
            locks[11] = true;
            locks[12] = true;
            locks[13] = true;
            locks[14] = true;
            locks[15] = true;
            locks[16] = true;
            locks[17] = true;
            locks[18] = true;
            locks[19] = true;
            locks[20] = true;
        }
        // Value 2 clears indices 0 and 1, so icon2 becomes playable and lock2 is hidden further
        // down.
        if (unlock == 2)
        {
            locks[0] = false;
            locks[1] = false;
            locks[2] = true;
            locks[3] = true;
            locks[4] = true;
            locks[5] = true;
            locks[6] = true;
            locks[7] = true;
            locks[8] = true;
            locks[9] = true;
            locks[10] = true;
            locks[11] = true;
            locks[12] = true;
            locks[13] = true;
            locks[14] = true;
            locks[15] = true;
            locks[16] = true;
            locks[17] = true;
            locks[18] = true;
            locks[19] = true;
            locks[20] = true;

        }
        // Example: a saved value of 3 clears indices 0 to 2 and keeps 3 to 20 locked, so lock2 and
        // lock3 are hidden while lock4 through lock21 stay visible.
        if (unlock == 3)
        {
            locks[0] = false;
            locks[1] = false;
            locks[2] = false;
            locks[3] = true;
            locks[4] = true;
            locks[5] = true;
            locks[6] = true;
            locks[7] = true;
            locks[8] = true;
            locks[9] = true;
            locks[10] = true;
            locks[11] = true;
            locks[12] = true;
            locks[13] = true;
            locks[14] = true;
            locks[15] = true;
            locks[16] = true;
            locks[17] = true;
            locks[18] = true;
            locks[19] = true;
            locks[20] = true;
        }
        if (unlock == 4)
        {
            locks[0] = false;
            locks[1] = false;
            locks[2] = false;
            locks[3] = false;
            locks[4] = true;
            locks[5] = true;
            locks[6] = true;
            locks[7] = true;
            locks[8] = true;
            locks[9] = true;
            locks[10] = true;
            locks[11] = true;
            locks[12] = true;
            locks[13] = true;
            locks[14] = true;
            locks[15] = true;
            locks[16] = true;
            locks[17] = true;
            locks[18] = true;
            locks[19] = true;
            locks[20] = true;

        }
        if (unlock == 5)
        {
            locks[0] = false;
            locks[1] = false;
            locks[2] = false;
            locks[3] = false;
            locks[4] = false;
            locks[5] = true;
            locks[6] = true;
            locks[7] = true;
            locks[8] = true;
            locks[9] = true;
            locks[10] = true;
            locks[11] = true;
            locks[12] = true;
            locks[13] = true;
            locks[14] = true;
            locks[15] = true;
            locks[16] = true;
            locks[17] = true;
            locks[18] = true;
            locks[19] = true;
            locks[20] = true;
        }
        if (unlock == 6)
        {
            locks[0] = false;
            locks[1] = false;
            locks[2] = false;
            locks[3] = false;
            locks[4] = false;
            locks[5] = false;
            locks[6] = true;
            locks[7] = true;
            locks[8] = true;
            locks[9] = true;
            locks[10] = true;
            locks[11] = true;
            locks[12] = true;
            locks[13] = true;
            locks[14] = true;
            locks[15] = true;
            locks[16] = true;
            locks[17] = true;
            locks[18] = true;
            locks[19] = true;
            locks[20] = true;
        }
        if (unlock == 7)
        {
            locks[0] = false;
            locks[1] = false;
            locks[2] = false;
            locks[3] = false;
            locks[4] = false;
            locks[5] = false;
            locks[6] = false;
            locks[7] = true;
            locks[8] = true;
            locks[9] = true;
            locks[10] = true;
            locks[11] = true;
            locks[12] = true;
            locks[13] = true;
            locks[14] = true;
            locks[15] = true;
            locks[16] = true;
            locks[17] = true;
            locks[18] = true;
            locks[19] = true;
            locks[20] = true;
        }
        if (unlock == 8)
        {
            locks[0] = false;
            locks[1] = false;
            locks[2] = false;
            locks[3] = false;
            locks[4] = false;
            locks[5] = false;
            locks[6] = false;
            locks[7] = false;
            locks[8] = true;
            locks[9] = true;
            locks[10] = true;
            locks[11] = true;
            locks[12] = true;
            locks[13] = true;
            locks[14] = true;
            locks[15] = true;
            locks[16] = true;
            locks[17] = true;
            locks[18] = true;
            locks[19] = true;
            locks[20] = true;
        }
        if (unlock == 9)
        {
            locks[0] = false;
            locks[1] = false;
            locks[2] = false;
            locks[3] = false;
            locks[4] = false;
            locks[5] = false;
            locks[6] = false;
            locks[7] = false;
            locks[8] = false;
            locks[9] = true;
            locks[10] = true;
            locks[11] = true;
            locks[12] = true;
            locks[13] = true;
            locks[14] = true;
            locks[15] = true;
            locks[16] = true;
            locks[17] = true;
            locks[18] = true;
            locks[19] = true;
            locks[20] = true;
        }
        if (unlock == 10)
        {
            locks[0] = false;
            locks[1] = false;
            locks[2] = false;
            locks[3] = false;
            locks[4] = false;
            locks[5] = false;
            locks[6] = false;
            locks[7] = false;
            locks[8] = false;
            locks[9] = false;
            locks[10] = true;
            locks[11] = true;
            locks[12] = true;
            locks[13] = true;
            locks[14] = true;
            locks[15] = true;
            locks[16] = true;
            locks[17] = true;
            locks[18] = true;
            locks[19] = true;
            locks[20] = true;
        }
        if (unlock == 11)
        {
            locks[0] = false;
            locks[1] = false;
            locks[2] = false;
            locks[3] = false;
            locks[4] = false;
            locks[5] = false;
            locks[6] = false;
            locks[7] = false;
            locks[8] = false;
            locks[9] = false;
            locks[10] = false;
            locks[11] = true;
            locks[12] = true;
            locks[13] = true;
            locks[14] = true;
            locks[15] = true;
            locks[16] = true;
            locks[17] = true;
            locks[18] = true;
            locks[19] = true;
            locks[20] = true;
        }
        if (unlock == 12)
        {
            locks[0] = false;
            locks[1] = false;
            locks[2] = false;
            locks[3] = false;
            locks[4] = false;
            locks[5] = false;
            locks[6] = false;
            locks[7] = false;
            locks[8] = false;
            locks[9] = false;
            locks[10] = false;
            locks[11] = false;
            locks[12] = true;
            locks[13] = true;
            locks[14] = true;
            locks[15] = true;
            locks[16] = true;
            locks[17] = true;
            locks[18] = true;
            locks[19] = true;
            locks[20] = true;
        }
        if (unlock == 13)
        {
            locks[0] = false;
            locks[1] = false;
            locks[2] = false;
            locks[3] = false;
            locks[4] = false;
            locks[5] = false;
            locks[6] = false;
            locks[7] = false;
            locks[8] = false;
            locks[9] = false;
            locks[10] = false;
            locks[11] = false;
            locks[12] = false;
            locks[13] = true;
            locks[14] = true;
            locks[15] = true;
            locks[16] = true;
            locks[17] = true;
            locks[18] = true;
            locks[19] = true;
            locks[20] = true;
        }
        if (unlock == 14)
        {
            locks[0] = false;
            locks[1] = false;
            locks[2] = false;
            locks[3] = false;
            locks[4] = false;
            locks[5] = false;
            locks[6] = false;
            locks[7] = false;
            locks[8] = false;
            locks[9] = false;
            locks[10] = false;
            locks[11] = false;
            locks[12] = false;
            locks[13] = false;
            locks[14] = true;
            locks[15] = true;
            locks[16] = true;
            locks[17] = true;
            locks[18] = true;
            locks[19] = true;
            locks[20] = true;
        }
        if (unlock == 15)
        {
            locks[0] = false;
            locks[1] = false;
            locks[2] = false;
            locks[3] = false;
            locks[4] = false;
            locks[5] = false;
            locks[6] = false;
            locks[7] = false;
            locks[8] = false;
            locks[9] = false;
            locks[10] = false;
            locks[11] = false;
            locks[12] = false;
            locks[13] = false;
            locks[14] = false;
            locks[15] = true;
            locks[16] = true;
            locks[17] = true;
            locks[18] = true;
            locks[19] = true;
            locks[20] = true;
        }
        if (unlock == 16)
        {
            locks[0] = false;
            locks[1] = false;
            locks[2] = false;
            locks[3] = false;
            locks[4] = false;
            locks[5] = false;
            locks[6] = false;
            locks[7] = false;
            locks[8] = false;
            locks[9] = false;
            locks[10] = false;
            locks[11] = false;
            locks[12] = false;
            locks[13] = false;
            locks[14] = false;
            locks[15] = false;
            locks[16] = false;
            locks[17] = true;
            locks[18] = true;
            locks[19] = true;
            locks[20] = true;
        }
        if (unlock == 17)
        {
            locks[0] = false;
            locks[1] = false;
            locks[2] = false;
            locks[3] = false;
            locks[4] = false;
            locks[5] = false;
            locks[6] = false;
            locks[7] = false;
            locks[8] = false;
            locks[9] = false;
            locks[10] = false;
            locks[11] = false;
            locks[12] = false;
            locks[13] = false;
            locks[14] = false;
            locks[15] = false;
            locks[16] = false;
            locks[17] = false;
            locks[18] = true;
            locks[19] = true;
            locks[20] = true;
        }
        if (unlock == 18)
        {
            locks[0] = false;
            locks[1] = false;
            locks[2] = false;
            locks[3] = false;
            locks[4] = false;
            locks[5] = false;
            locks[6] = false;
            locks[7] = false;
            locks[8] = false;
            locks[9] = false;
            locks[10] = false;
            locks[11] = false;
            locks[12] = false;
            locks[13] = false;
            locks[14] = false;
            locks[15] = false;
            locks[16] = false;
            locks[17] = false;
            locks[18] = false;
            locks[19] = true;
            locks[20] = true;
        }
        if (unlock == 19)
        {
            locks[0] = false;
            locks[1] = false;
            locks[2] = false;
            locks[3] = false;
            locks[4] = false;
            locks[5] = false;
            locks[6] = false;
            locks[7] = false;
            locks[8] = false;
            locks[9] = false;
            locks[10] = false;
            locks[11] = false;
            locks[12] = false;
            locks[13] = false;
            locks[14] = false;
            locks[15] = false;
            locks[16] = false;
            locks[17] = false;
            locks[18] = false;
            locks[19] = false;
            locks[20] = true;
        }
        // The highest handled value clears every entry, so no padlock is shown at all.
        if (unlock == 20)
        {
            locks[0] = false;
            locks[1] = false;
            locks[2] = false;
            locks[3] = false;
            locks[4] = false;
            locks[5] = false;
            locks[6] = false;
            locks[7] = false;
            locks[8] = false;
            locks[9] = false;
            locks[10] = false;
            locks[11] = false;
            locks[12] = false;
            locks[13] = false;
            locks[14] = false;
            locks[15] = false;
            locks[16] = false;
            locks[17] = false;
            locks[18] = false;
            locks[19] = false;
            locks[20] = false;

        }

        // GameObject.Find looks up active objects by name, so the scene must contain active
        // objects named icon1 to icon21 and lock2 to lock21. If one is missing, Find returns null
        // and the GetComponent call throws.
        icon1 = GameObject.Find("icon1").GetComponent<GUITexture>();
        // Square inset whose side is a fifth of the screen width, so icons keep their proportion
        // on any screen. For example, on a 1280 px wide screen each icon is 256 by 256 pixels.
        icon1.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        // Position is set before parenting; assigning transform.parent keeps the world position,
        // so the slider's offset at startup does not shift this placement.
        icon1.transform.position = new Vector3(0.1f, 0.29f, 0.1f);
        icon1.transform.parent = sliderpage.transform;

        icon2 = GameObject.Find("icon2").GetComponent<GUITexture>();
        icon2.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        // Icons are laid out about 0.2 apart in x (0.1, 0.3, 0.49, then every 0.2 up to 4.09).
        // Only the first few fit inside the 0 to 1 range, and the rest come into view as the
        // slider is dragged to negative x.
        icon2.transform.position = new Vector3(0.3f, 0.29f, 0.1f);
        icon2.transform.parent = sliderpage.transform;

        lock2 = GameObject.Find("lock2").GetComponent<GUITexture>();
        // The padlock size also scales with screen width. On a 1280 px wide screen it is 102.4 by
        // 153.6 pixels, narrower than it is tall.
        lock2.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        // Every padlock gets the same world position before it is reparented, so its offset from
        // its own icon is fixed by where that icon sits at this moment; after that the padlock
        // moves with its icon.
        lock2.transform.position = new Vector3(0.1f, 0f, 0.2f);
        lock2.transform.parent = icon2.transform;
        // Shown when the chapter is locked and hidden when it is open. locks[1] belongs to icon2,
        // so the index is always the icon number minus one.
        lock2.gameObject.SetActive(locks[1]);

        icon3 = GameObject.Find("icon3").GetComponent<GUITexture>();
        icon3.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        // The gap here is 0.19 instead of 0.2, and every later icon continues from 0.49 in steps
        // of 0.2.
        icon3.transform.position = new Vector3(0.49f, 0.29f, 0.1f);
        icon3.transform.parent = sliderpage.transform;

        lock3 = GameObject.Find("lock3").GetComponent<GUITexture>();
        lock3.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock3.transform.position = new Vector3(0.1f, 0f, 0.2f);
        lock3.transform.parent = icon3.transform;
        // locks[2] is the third chapter's entry. A saved value of 3 or more sets it false, which
        // hides this padlock.
        lock3.gameObject.SetActive(locks[2]);

        icon4 = GameObject.Find("icon4").GetComponent<GUITexture>();
        icon4.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon4.transform.position = new Vector3(0.69f, 0.29f, 0.1f);
        icon4.transform.parent = sliderpage.transform;

        lock4 = GameObject.Find("lock4").GetComponent<GUITexture>();
        lock4.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock4.transform.position = new Vector3(0.1f, 0f, 0.2f);
        lock4.transform.parent = icon4.transform;
        lock4.gameObject.SetActive(locks[3]);
        

        icon5 = GameObject.Find("icon5").GetComponent<GUITexture>();
        icon5.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon5.transform.position = new Vector3(0.89f, 0.29f, 0.1f);
        icon5.transform.parent = sliderpage.transform;

        lock5 = GameObject.Find("lock5").GetComponent<GUITexture>();
        lock5.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock5.transform.position = new Vector3(0.1f, 0f, 0.2f);
        lock5.transform.parent = icon5.transform;
        lock5.gameObject.SetActive(locks[4]);

        icon6 = GameObject.Find("icon6").GetComponent<GUITexture>();
        icon6.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon6.transform.position = new Vector3(1.09f, 0.29f, 0.1f);
        icon6.transform.parent = sliderpage.transform;

        lock6 = GameObject.Find("lock6").GetComponent<GUITexture>();
        lock6.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock6.transform.position = new Vector3(0.1f, 0f, 0.2f);
        lock6.transform.parent = icon6.transform;
        lock6.gameObject.SetActive(locks[5]);

        icon7 = GameObject.Find("icon7").GetComponent<GUITexture>();
        icon7.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon7.transform.position = new Vector3(1.29f, 0.29f, 0.1f);
        icon7.transform.parent = sliderpage.transform;

        lock7 = GameObject.Find("lock7").GetComponent<GUITexture>();
        lock7.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock7.transform.position = new Vector3(0.1f, 0f, 0.2f);
        lock7.transform.parent = icon7.transform;
        lock7.gameObject.SetActive(locks[6]);

        icon8 = GameObject.Find("icon8").GetComponent<GUITexture>();
        icon8.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon8.transform.position = new Vector3(1.49f, 0.29f, 0.1f);
        icon8.transform.parent = sliderpage.transform;

        lock8 = GameObject.Find("lock8").GetComponent<GUITexture>();
        lock8.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock8.transform.position = new Vector3(0.1f, 0f, 0.2f);
        lock8.transform.parent = icon8.transform;
        lock8.gameObject.SetActive(locks[7]);

        icon9 = GameObject.Find("icon9").GetComponent<GUITexture>();
        icon9.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon9.transform.position = new Vector3(1.69f, 0.29f, 0.1f);
        icon9.transform.parent = sliderpage.transform;

        lock9 = GameObject.Find("lock9").GetComponent<GUITexture>();
        lock9.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock9.transform.position = new Vector3(0.1f, 0f, 0.2f);
        lock9.transform.parent = icon9.transform;
        lock9.gameObject.SetActive(locks[8]);

        icon10 = GameObject.Find("icon10").GetComponent<GUITexture>();
        icon10.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon10.transform.position = new Vector3(1.89f, 0.29f, 0.1f);
        icon10.transform.parent = sliderpage.transform;

        lock10 = GameObject.Find("lock10").GetComponent<GUITexture>();
        lock10.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock10.transform.position = new Vector3(0.1f, 0f, 0.2f);
        lock10.transform.parent = icon10.transform;
        lock10.gameObject.SetActive(locks[9]);

        icon11 = GameObject.Find("icon11").GetComponent<GUITexture>();
        icon11.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon11.transform.position = new Vector3(2.09f, 0.29f, 0.1f);
        icon11.transform.parent = sliderpage.transform;

        lock11 = GameObject.Find("lock11").GetComponent<GUITexture>();
        lock11.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock11.transform.position = new Vector3(0.1f, 0f, 0.2f);
        lock11.transform.parent = icon11.transform;
        lock11.gameObject.SetActive(locks[10]);

        icon12 = GameObject.Find("icon12").GetComponent<GUITexture>();
        icon12.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon12.transform.position = new Vector3(2.29f, 0.29f, 0.1f);
        icon12.transform.parent = sliderpage.transform;

        lock12 = GameObject.Find("lock12").GetComponent<GUITexture>();
        lock12.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock12.transform.position = new Vector3(0.1f, 0f, 0.2f);
        lock12.transform.parent = icon12.transform;
        lock12.gameObject.SetActive(locks[11]);

        icon13 = GameObject.Find("icon13").GetComponent<GUITexture>();
        icon13.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon13.transform.position = new Vector3(2.49f, 0.29f, 0.1f);
        icon13.transform.parent = sliderpage.transform;

        lock13 = GameObject.Find("lock13").GetComponent<GUITexture>();
        lock13.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock13.transform.position = new Vector3(0.1f, 0f, 0.2f);
        lock13.transform.parent = icon13.transform;
        lock13.gameObject.SetActive(locks[12]);

        icon14 = GameObject.Find("icon14").GetComponent<GUITexture>();
        icon14.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon14.transform.position = new Vector3(2.69f, 0.29f, 0.1f);
        icon14.transform.parent = sliderpage.transform;

        lock14 = GameObject.Find("lock14").GetComponent<GUITexture>();
        lock14.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock14.transform.position = new Vector3(0.1f, 0f, 0.2f);
        lock14.transform.parent = icon14.transform;
        lock14.gameObject.SetActive(locks[13]);

        icon15 = GameObject.Find("icon15").GetComponent<GUITexture>();
        icon15.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon15.transform.position = new Vector3(2.89f, 0.29f, 0.1f);
        icon15.transform.parent = sliderpage.transform;

        lock15 = GameObject.Find("lock15").GetComponent<GUITexture>();
        lock15.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock15.transform.position = new Vector3(0.1f, 0f, 0.2f);
        lock15.transform.parent = icon15.transform;
        lock15.gameObject.SetActive(locks[14]);

        icon16 = GameObject.Find("icon16").GetComponent<GUITexture>();
        icon16.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon16.transform.position = new Vector3(3.09f, 0.29f, 0.1f);
        icon16.transform.parent = sliderpage.transform;

        lock16 = GameObject.Find("lock16").GetComponent<GUITexture>();
        lock16.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock16.transform.position = new Vector3(0.1f, 0f, 0.2f);
        lock16.transform.parent = icon16.transform;
        lock16.gameObject.SetActive(locks[15]);

        icon17 = GameObject.Find("icon17").GetComponent<GUITexture>();
        icon17.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon17.transform.position = new Vector3(3.29f, 0.29f, 0.1f);
        icon17.transform.parent = sliderpage.transform;

        lock17 = GameObject.Find("lock17").GetComponent<GUITexture>();
        lock17.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock17.transform.position = new Vector3(0.1f, 0f, 0.2f);
        lock17.transform.parent = icon17.transform;
        lock17.gameObject.SetActive(locks[16]);

        icon18 = GameObject.Find("icon18").GetComponent<GUITexture>();
        icon18.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon18.transform.position = new Vector3(3.49f, 0.29f, 0.1f);
        icon18.transform.parent = sliderpage.transform;

        lock18 = GameObject.Find("lock18").GetComponent<GUITexture>();
        lock18.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock18.transform.position = new Vector3(0.1f, 0f, 0.2f);
        lock18.transform.parent = icon18.transform;
        lock18.gameObject.SetActive(locks[17]);

        icon19 = GameObject.Find("icon19").GetComponent<GUITexture>();
        icon19.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon19.transform.position = new Vector3(3.69f, 0.29f, 0.1f);
        icon19.transform.parent = sliderpage.transform;

        lock19 = GameObject.Find("lock19").GetComponent<GUITexture>();
        lock19.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock19.transform.position = new Vector3(0.1f, 0f, 0.2f);
        lock19.transform.parent = icon19.transform;
        lock19.gameObject.SetActive(locks[18]);

        icon20 = GameObject.Find("icon20").GetComponent<GUITexture>();
        icon20.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon20.transform.position = new Vector3(3.89f, 0.29f, 0.1f);
        icon20.transform.parent = sliderpage.transform;

        lock20 = GameObject.Find("lock20").GetComponent<GUITexture>();
        lock20.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock20.transform.position = new Vector3(0.1f, 0f, 0.2f);
        lock20.transform.parent = icon20.transform;
        lock20.gameObject.SetActive(locks[19]);

        icon21 = GameObject.Find("icon21").GetComponent<GUITexture>();
        icon21.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        // Last and rightmost icon at x 4.09, far past the right edge until the slider has been
        // dragged well to the left.
        icon21.transform.position = new Vector3(4.09f, 0.29f, 0.1f);
        icon21.transform.parent = sliderpage.transform;

        lock21 = GameObject.Find("lock21").GetComponent<GUITexture>();
        lock21.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock21.transform.position = new Vector3(0.1f, 0f, 0.2f);
        lock21.transform.parent = icon21.transform;
        // locks[20] is cleared only by a saved value of 20, so this padlock stays visible for
        // every lower value.
        lock21.gameObject.SetActive(locks[20]);

	}

    /// <summary>
    /// Set when a press lands on an icon and cleared once a single frame's drag exceeds 5 pixels,
    /// so only nearly stationary taps count as clicks on release.
    /// </summary>
    bool directclick = false;

	// Update is called once per frame
	void Update () {


        // Each frame runs either the drag step or the coasting step first, then the release check,
        // then the press check. A new press therefore starts moving the slider one frame later,
        // measured from the inix it seeds.
        if (mousedown)
        {
            finx = Input.mousePosition.x;
            diff = finx - inix;
            // Moving inix forward makes the next frame measure only new movement instead of the
            // total distance since the press.
            inix = finx;
            // 0.001 world units per pixel. For example, a 40-pixel move in one frame shifts the
            // slider by 0.04, and that value is kept as the starting speed for coasting.
            outspeed = diff* 0.001f;

            sliderpos = sliderpage.transform.position;
            sliderpos.x += outspeed;

            // The slider x is clamped to the range from -2.38 to -0.013, so the strip cannot be
            // dragged past either end. The coasting branch uses the same bounds.
            if (sliderpos.x < -2.38f)
                sliderpos.x = -2.38f;


            if (sliderpos.x > -0.013f)
                sliderpos.x = -0.013f;


            // Written back as a whole vector because transform.position returns a copy, so
            // changing sliderpos.x alone would not move the object.
            sliderpage.transform.position = sliderpos;

            // The test applies to a single frame. A drag of 3 pixels per frame over many frames
            // still counts as a click, while one jump of 6 pixels cancels it until the next press
            // on an icon.
            if (diff > 5 || diff < -5)
                directclick = false;

        }
        else
        {
            // Coasting: the speed drops by 10 percent every frame rather than every second. For
            // example, 0.04 becomes 0.036, then 0.0324, and is below 0.004 after about 22 frames,
            // so the coast lasts longer in real time at lower frame rates.
            sliderpos = sliderpage.transform.position;
            outspeed = outspeed * 0.9f;
            sliderpos.x += outspeed;
            // At a bound the position stays clamped while the remaining speed keeps pushing toward
            // it, until the speed has decayed.
            if (sliderpos.x < -2.38f)
                sliderpos.x = -2.38f;


            if (sliderpos.x > -0.013f)
                sliderpos.x = -0.013f;


            sliderpage.transform.position = sliderpos;

        }

        // GetMouseButtonUp is true only in the frame of release, so the drag ends and at most one
        // pick is evaluated per release.
        if (Input.GetMouseButtonUp(0))
        {
            mousedown = false;

            // A pick is considered only if the press hit an icon and no frame of the drag exceeded
            // the 5-pixel threshold.
            if (directclick)
            {
                
                // icon1 is tested without a lock check because its chapter has no padlock.
                if (clickedon == "icon1")
                {
                    
                }
                // Each later icon counts only when its locks entry, at the icon number minus one,
                // is false; this is the same entry that decided whether its padlock is shown.
                if(clickedon == "icon2" && locks[1]==false)
                {
                   
                    
                }

                if (clickedon == "icon3" && locks[2] == false)
                {
                    
                }

                if (clickedon == "icon4" && locks[3] == false)
                {
                    

                }

                if (clickedon == "icon5" && locks[4] == false)
                {
                    

                }

                if (clickedon == "icon6" && locks[5] == false)
                {
                   

                }
                if (clickedon == "icon7" && locks[6] == false)
                {

                    
                }
                if (clickedon == "icon8" && locks[7] == false)
                {


                }
                if (clickedon == "icon9" && locks[8] == false)
                {

                    

                }
                if (clickedon == "icon10" && locks[9] == false)
                {
                    

                }
                if (clickedon == "icon11" && locks[10] == false)
                {


                }
                if (clickedon == "icon12" && locks[11] == false)
                {


                }
                if (clickedon == "icon13" && locks[12] == false)
                {
                }

                if (clickedon == "icon14" && locks[13] == false)
                {
                    
       

                }
                if (clickedon == "icon15" && locks[14] == false)
                {


                }
                if (clickedon == "icon16" && locks[15] == false)
                {
                  

                }
                if (clickedon == "icon17" && locks[16] == false)
                {
     

                }
                if (clickedon == "icon18" && locks[17] == false)
                {


                }
                if (clickedon == "icon19" && locks[18] == false)
                {
                    
                  
                }
                if (clickedon == "icon20" && locks[19] == false)
                {
                    

                }
                if (clickedon == "icon21" && locks[20] == false)
                {
                    
                }
            }
            // Both values are reset on every release, clicked or not, so a later release cannot
            // reuse an earlier pick.
            directclick = false;
            clickedon = "none";
        }

        // GetMouseButtonDown fires once per press; it decides whether this press drags the slider
        // and whether it starts on an icon.
        if (Input.GetMouseButtonDown(0))
        {
            // Input.mousePosition.y is in pixels from the bottom of the screen, so dividing by the
            // screen height gives a 0 to 1 fraction.
            float percconsumed = Input.mousePosition.y / Screen.height;
            // Dragging is allowed only when the press starts between 20 and 75 percent of the
            // height. On a 1080 px tall screen that is between 216 and 810 pixels; a press outside
            // this band leaves mousedown false, and the slider keeps coasting.
            if (percconsumed > 0.2f && percconsumed < 0.75f)
            {
                mousedown = true;
                // Seeds the previous-frame x with the press point, so the first drag frame
                // measures movement from where the finger or cursor went down.
                inix = Input.mousePosition.x;
            }
            
            // Hit tests run whether or not the press was inside the drag band. GetScreenRect gives
            // the icon's rectangle in screen pixels, which matches the units of
            // Input.mousePosition.
            if (icon1.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon1";
                // Marks the press as a possible tap; the drag step in Update may clear this again
                // before release.
                directclick = true;
            }
            // The tests are not exclusive, so where rectangles overlap the later, higher-numbered
            // icon overwrites clickedon and wins.
            if (icon2.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon2";
                directclick = true;
            }
            if (icon3.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon3";
                directclick = true;
            }
            if (icon4.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon4";
                directclick = true;
            }
            if (icon5.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon5";
                directclick = true;
            }
            if (icon6.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon6";
                directclick = true;
            }

            if (icon7.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon7";
                directclick = true;
            }

            if (icon8.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon8";
                directclick = true;
            }

            if (icon9.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon9";
                directclick = true;
            }

            if (icon10.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon10";
                directclick = true;
            }

            if (icon11.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon11";
                directclick = true;
            }

            if (icon12.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon12";
                directclick = true;
            }

            if (icon13.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon13";
                directclick = true;
            }

            if (icon14.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon14";
                directclick = true;
            }

            if (icon15.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon15";
                directclick = true;
            }
            if (icon16.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon16";
                directclick = true;
            }

            if (icon17.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon17";
                directclick = true;
            }

            if (icon18.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon18";
                directclick = true;
            }

            if (icon19.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon19";
                directclick = true;
            }

            if (icon20.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon20";
                directclick = true;
            }
            // A press that hits no icon leaves clickedon as reset by the last release and
            // directclick false, so its release picks nothing.
            if (icon21.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon21";
                directclick = true;
            }

            

            

        }

        
	}

    /// <summary>
    /// Activates each of the first twelve icons only while its world x lies inside a visible band,
    /// and deactivates it otherwise. Deactivating an icon also hides its padlock child, and icons
    /// 13 to 21 are not touched here.
    /// </summary>
    private void hideUnnecessary()
    {
        // Icons 1 to 8 stay active down to x -0.2, so an icon sliding past the left edge stays
        // visible until it has moved a little further left.
        if (icon1.transform.position.x < -0.2f || icon1.transform.position.x > 1f)
            icon1.gameObject.SetActive(false);
        else
            icon1.gameObject.SetActive(true);
        if (icon2.transform.position.x < -0.2f || icon2.transform.position.x > 1f)
            icon2.gameObject.SetActive(false);
        else
            icon2.gameObject.SetActive(true);
        if (icon3.transform.position.x < -0.2f || icon3.transform.position.x > 1f)
            icon3.gameObject.SetActive(false);
        else
            icon3.gameObject.SetActive(true);
        if (icon4.transform.position.x < -0.2f || icon4.transform.position.x > 1f)
            icon4.gameObject.SetActive(false);
        else
            icon4.gameObject.SetActive(true);
        if (icon5.transform.position.x < -0.2f || icon5.transform.position.x > 1f)
            icon5.gameObject.SetActive(false);
        else
            icon5.gameObject.SetActive(true);
        if (icon6.transform.position.x < -0.2f || icon6.transform.position.x > 1f)
            icon6.gameObject.SetActive(false);
        else
            icon6.gameObject.SetActive(true);
        if (icon7.transform.position.x < -0.2f || icon7.transform.position.x > 1f)
            icon7.gameObject.SetActive(false);
        else
            icon7.gameObject.SetActive(true);
        if (icon8.transform.position.x < -0.2f || icon8.transform.position.x > 1f)
            icon8.gameObject.SetActive(false);
        else
            icon8.gameObject.SetActive(true);
        // Icons 9 to 12 use 0 as the left limit, so they are deactivated as soon as their x
        // becomes negative.
        if (icon9.transform.position.x < 0f || icon9.transform.position.x > 1f)
            icon9.gameObject.SetActive(false);
        else
            icon9.gameObject.SetActive(true);
        if (icon10.transform.position.x < 0f || icon10.transform.position.x > 1f)
            icon10.gameObject.SetActive(false);
        else
            icon10.gameObject.SetActive(true);
        if (icon11.transform.position.x < 0f || icon11.transform.position.x > 1f)
            icon11.gameObject.SetActive(false);
        else
            icon11.gameObject.SetActive(true);
        // The right limit is 1 for every icon handled here, the right edge of the 0 to 1 range
        // that GUITexture positions use.
        if (icon12.transform.position.x < 0f || icon12.transform.position.x > 1f)
            icon12.gameObject.SetActive(false);
        else
            icon12.gameObject.SetActive(true);
    }

    


}
