/*
 * Lists top shared levels from MironoJsonListParser.AllUserLevelsList as tiles cloned from
 * refObj under sliderpage, up to fifty per page. Tiles are rebuilt when the parser raises
 * topLevelsReadyEvent, which is subscribed only while this object is enabled, or when
 * ShowLevelsList maps a tab to a list offset through tabSeries. createTiles destroys the old tiles
 * before Create builds new ones. The loading animation shows until the list holds more than one
 * entry, and dataErrorText reports no network or missing data.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class SliderControlVertical : MonoBehaviour {

	public static SliderControlVertical mee;
	public GameObject sliderpage;
	public GameObject loadingAnim;
	private bool mousedown = false;
	private float inix = 0.0f;
	private float finx = 0.0f;
	private float diff = 0.0f;
	private Vector3 sliderpos;
	private float outspeed;
	public static bool[] locks = { false, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true };
	private bool directclick = false;
	public Text headTxt;
		string clickedon = string.Empty;
	int totalButtons = 2;
	public int rows=1;
	private float yDeff=2f;
	private GameObject[] iconArray;
	public GameObject refObj;
	public Scrollbar _scroller;
	public Text dataErrorText;
	/// <summary>
	/// List offset for each tab: tab n starts at 1 + 50n, one page of fifty tiles apart, so tab 2
	/// starts at element 101.
	/// </summary>
	private int[] tabSeries = { 1, 51, 101, 151, 201, 251, 301, 351, 401, 451, 501, 551, 601, 651, 701, 751, 801, 851, 901, 951 };
	private float TileVerticalCreationStart = 0.67f;
	/// <summary>
	/// Stays 0 until a tab is chosen, so the first build starts at element 0, while tab 0 picked in
	/// ShowLevelsList starts at element 1.
	/// </summary>
	public static int currentSlectedTab = 0;
	private int listOffset;
	public Button[] allBtns;
	public GameObject sortListObject;
	public float minXLimit;
	private float maxXLimit = 0.4f;

	void Start()
	{
		mee = this;
		
		// iconArray is sized once here for fifty tiles and reused by every rebuild.
		totalButtons = 50;
		print(totalButtons + "totalButtons");
		iconArray = new GameObject[totalButtons];
		// Builds at once if the parser already has data; otherwise the loading animation shows and
		// the event subscribed in OnEnable, which runs before Start, triggers the build later.
		checkDataReadyForTiles();
		dataErrorText.text = string.Empty;
		print("NetworkReachability.NotReachable " + Application.internetReachability);
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			dataErrorText.text = "Network Error..Pls check Internet..";
		}
	}

	void OnEnable()
	{
		MironoJsonListParser.topLevelsReadyEvent += checkDataReadyForTiles;
	}
	void OnDisable()
	{
		MironoJsonListParser.topLevelsReadyEvent -= checkDataReadyForTiles;
	}

	public void checkDataReadyForTiles()
	{
		// A list with a single entry still counts as not ready.
		if (MironoJsonListParser.AllUserLevelsList.Count > 1)
		{
			createTiles(currentSlectedTab);
			loadingAnim.SetActive(false);
		}
		else
		{
			print("mirono list data not yet ready...");
			loadingAnim.SetActive(true);
		}
	}

	public void createTiles(int num)
	{
		listOffset = num;
		clearTiles();
		Create();
		print("createTiles..");
	}

	void Create()
	{
		
		if (rows == 1)
		{
			// Builds totalButtons - 1 numbered tiles in world space, yDeff apart upward from y 2,
			// without reading the level list; tile 3 (i = 2) sits at y 6.
			for (int i = 0; i < totalButtons - 1; i++)
			{
				
				iconArray[i] = (GameObject)Instantiate(refObj);
				iconArray[i].SetActive(true);
				iconArray[i].transform.position = new Vector3(0.3f, 2 + (i * yDeff), 0.1f);
				iconArray[i].transform.parent = sliderpage.transform;
				iconArray[i].name = "Button" + i;
				iconArray[i].GetComponent<Tile>().srNoTxt.text = (i + 1).ToString();
			}
		}
		else
		{
			for (int i = 0; i < totalButtons; i++)
			{
				// Stops at the end of the list, and if fewer than five tiles were made after
				// loading finished, reports missing data. With 120 entries and offset 101, tiles i
				// = 0 to 18 are made and the loop stops at i = 19.
				if (MironoJsonListParser.AllUserLevelsList.Count <= (listOffset + i))
				{
					print("mirono stopping loop and returned..");
					if (i < 5 && loadingAnim.activeSelf==false)
					{
						dataErrorText.text = "Data not available";
					}
					break;
				}
				iconArray[i] = (GameObject)Instantiate(refObj);
				iconArray[i].SetActive(true);
				iconArray[i].transform.SetParent(sliderpage.transform);
				iconArray[i].transform.localScale = Vector3.one;
				iconArray[i].transform.localRotation = Quaternion.identity;
                // Each tile gets its list entry through SendMessage to a TimeMsg method.
                iconArray[i].SendMessage("TimeMsg", MironoJsonListParser.AllUserLevelsList[i + listOffset]);
				dataErrorText.text = string.Empty;
			}

			Invoke("SetScrolValToZero", 0.5f);
		}
	}

	void SetScrolValToZero()
	{
		_scroller.value = 0;
	}
	public void clearTiles()
	{
		Debug.Log("total tiles created"+totalButtons + " " + iconArray.Length);
		// Every slot is passed to Destroy, including slots not refilled since an earlier, longer
		// page.
		for (int j = 0; j < iconArray.Length; j++)
		{
			Destroy(iconArray[j]);
		}
	}

	void posDelay()
	{
		transform.position = new Vector3(0, minXLimit, 10);
	}

	public void ShowLevelsList(int serialNo)
	{
		// serialNo must index both tabSeries (0 to 19) and the buttons found under sortListObject.
		currentSlectedTab = tabSeries[serialNo];
		createTiles(currentSlectedTab);
		Debug.Log(" " + sortListObject.transform.childCount);
		// Re-enables every sort button, then disables the chosen tab's button, so the current tab
		// cannot be picked again.
		allBtns = sortListObject.transform.GetComponentsInChildren<Button>();
		for (int i = 0; i < allBtns.Length; i++)
		{
			allBtns[i].interactable = true;
		}
		Debug.Log("serialNo " + serialNo);
		allBtns[serialNo].interactable = false;
		// Only tab 1 gets the new-levels heading; every other tab shows the top-levels heading.
		if (serialNo == 1)
		{
			headTxt.text = "New user created levels";
		}
		else
		{
			headTxt.text = "Top user created levels";
		}
	}
}
