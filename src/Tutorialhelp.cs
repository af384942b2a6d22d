/*
 * Runs a first-time editor tutorial. Awake reads the EditorHelpDone pref, and while HelpMode is
 * on, Start locks buttons and the inventory scroll after short delays. Nexthelp reads the static
 * Helpcount to choose each step's image number and position. ShowHelp then displays that image
 * with an optional rotated arrow. gotoEditor marks the tutorial done and loads the main menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tutorialhelp : MonoBehaviour {

	public GameObject Objlistpar;
	public GameObject Themeslistpar;
	public GameObject Inventorybtn;
	public GameObject Themebtn;
	public GameObject Scorebar;
	public GameObject Inventorylist;
	public GameObject Snapbtn;
	public GameObject Themesbtn;
	public GameObject Endpointbtn;
	public GameObject Startpointbtn;
	public GameObject Testlevelbtn;
	public InventoryList _Inventlist;
	public MainView _mainview;
	public static int Helpcount;
	public static Tutorialhelp Obj;
    [Multiline(2)] public string Allimages="***********imgs****";
    public GameObject Help_images;
    
    public GameObject HelpHolder;
    
	public GameObject Arrow;
    public GameObject okBtn;
    /// <summary>
    /// CallAfterDlay runs later through Invoke, so these statics carry the step that Nexthelp chose
    /// over to it.
    /// </summary>
    public static int HelpNum;
    public static int Xpos;
    public static int Ypos;

    public static bool HelpMode = true;
    void Awake()
    {
        HelpHolder.SetActive(false);
        Obj = this;
        // A missing key reads as 0, so help keeps running until gotoEditor stores 1.
        HelpMode = PlayerPrefs.GetInt("EditorHelpDone") == 0;
        if (HelpMode == true)
            Helpcount = 0;
        
    }

    // Use this for initialization
    void Start () {
        if (HelpMode == true)
        {
            Help_images.SetActive(false);
            // Disableallbtns switches InventoryObj entries off and Checknow switches them on. Both
            // are due at one second, so whichever runs last decides their final state.
            Invoke("Disablescrollbar", 2);
            Invoke("Disableallbtns" , 1);
            Invoke("Checknow" , 1);

        }

    }
	

	public void Nexthelp()
	{
		Debug.Log ("help count "+Helpcount);
		// Steps 1 and 7 only hide the holder, and step 3 shows at once. Steps 2, 4, 5, 6 and 8
		// show their image half a second later at Xpos, Ypos. Any other value does nothing.
		switch (Helpcount) 
		{
		case 1:
                HelpHolder.SetActive(false);
                break;
			// Select an object from the list 
		case 2:
                HelpHolder.SetActive(false);
                HelpNum = 2;
                Xpos = -401;
                Ypos = 119;
                Invoke("CallAfterDlay", 0.5f);
			break;
		case 3:
                // ShowHelp here passes 0,0 and direction 4, so the image keeps its previous
                // position and the arrow stays hidden.
                HelpNum = 2;
                Xpos = -383;
                Ypos = 107;
                ShowHelp(HelpNum, 0, 0, 4);
			break;
		case 4:
            // Steps 4 and 5 reuse the Xpos and Ypos left by earlier steps, for example -383, 107
            // after step 3.
            HelpNum = 3;
            Invoke("CallAfterDlay", 0.5f);
			break;
            
		case 5:
                HelpNum = 4;
                Invoke("CallAfterDlay", 0.5f); 
			break;
            
		case 6:
                HelpNum = 5;
                Xpos = 0;
                Ypos = 0;
                Invoke("CallAfterDlay", 0.5f); 
			break;
            
		case 7:
                HelpNum = 6;
                HelpHolder.SetActive(false);
			// Click on Save button
		break;
		case 8:
                HelpNum = 7;
                Invoke("CallAfterDlay", 0.5f); 
                okBtn.SetActive(true);
                break;

		}
	}
    void CallAfterDlay()
    {
        // Direction 5 matches no arrow case, so the arrow stays hidden and the image itself moves
        // to Xpos, Ypos.
        ShowHelp(HelpNum , Xpos, Ypos, 5);
    }
	public void gotoEditor()
	{
		PlayerPrefs.SetInt("EditorHelpDone", 1);
		AllMenuController_BikeMaster.startwithPage = 2;
		loading.LoadTheLevel ("MainMenu");
	}

    public void ShowHelp(int HelpNum , float xpos = 0, float ypos = 0, int direction = 4)
    {
        HelpHolder.SetActive(true);
        
        // HelpNum is 1-based: image n comes from tutImages[n-1], so 1 picks the first sprite.
        Help_images.GetComponent<Image>().sprite = Help_images.GetComponent<TutSprite>().tutImages[HelpNum - 1];

        Help_images.SetActive(true);
   
      
        // The arrow is moved and hidden first; only directions 0 to 3 show it, rotated 180, 90, 0
        // or 270 degrees.
        Arrow.transform.localPosition = new Vector3(xpos, ypos, 0);
        Arrow.SetActive(false);
        if (direction == 5)
        {
            Help_images.transform.localPosition = new Vector3(xpos, ypos, 0);

        }

        switch (direction)
        {
            case 0:
               Arrow.transform.localEulerAngles = new Vector3(0, 0, 180);
                Arrow.SetActive(true);
                break;

            case 1:
                Arrow.transform.localEulerAngles = new Vector3(0, 0, 90);
                Arrow.SetActive(true);
                break;

            case 2:
                Arrow.transform.localEulerAngles = new Vector3(0, 0, 0);
                Arrow.SetActive(true);
                break;

            case 3:
                Arrow.transform.localEulerAngles = new Vector3(0, 0, 270);
                Arrow.SetActive(true);
                break;

            case 4:
                Arrow.SetActive(false);
                break;
        }
    }
	public void Disableallbtns()
	{
		Inventorybtn.GetComponent<Button>().enabled = false;
		Snapbtn.GetComponent<Button>().enabled =   false;
		Themebtn.GetComponent<Button>().enabled = false;
		Endpointbtn.GetComponent<Button>().enabled = false;
		Testlevelbtn.GetComponent<Button>().enabled = false;
	
		foreach (Transform objs in Objlistpar.transform) {
			if(objs.name == "InventoryObj")
			{
				objs.GetComponent<Button>().enabled = false;
			}
		}
        // The first help image appears with its arrow at -579, 72, rotated 180 degrees.
        ShowHelp(1, -579, 72, 0);
	}
	void Checknow()
	{
		foreach (Transform objs in Objlistpar.transform) {
			// Leaves only the InventoryObj entries clickable among the list's children.
			if(objs.name == "InventoryObj")
			{
				objs.GetComponent<Button>().enabled = true;
			}
			else
			{
				objs.GetComponent<Button>().enabled = false;
			}
		}
	}
	void Disablescrollbar()
	{
		Inventorylist.GetComponent<ScrollRect>().enabled = false;
	}
	public void Disableobjbutton()
	{

		foreach (Transform objs in Objlistpar.transform) {
			if(objs.name == "InventoryObj")
			{
				objs.GetComponent<Button>().enabled = false;
			}
		}
		Inventorybtn.GetComponent<Button>().enabled = false;
		
	}
	public void Enableendpoint()
	{
		Endpointbtn.GetComponent<Button>().enabled = true;
	}
    /// <summary>
    /// Makes the end point button clickable again after Disableallbtns turned it off.
    /// </summary>
    public void HideRTController()
    {
        Enableendpoint();
    }
    public void DisbleStartPoint()
    {
        Startpointbtn.GetComponent<Button>().enabled = false;
    }
	// Update is called once per frame
	void Update () {
	
	}
}
