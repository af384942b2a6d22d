/*
 * Runs the slide-down panel of track pieces in the editor. Start builds the buttons by cloning a
 * template Image and fills their sprites and names one second later. It also hooks the theme,
 * testing and editor events and opens the panel. ShowInventoryList toggles the panel with 0.5 s
 * slides of 180 units and raises open and close events, while HideInventoryList only closes it. A
 * click in the lower part of the screen, after a piece was picked, asks Inventory to create that
 * piece.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class InventoryList : MonoBehaviour
{
    public static InventoryList mee;
    public Image gob;
    public List<Image> items;
    public Inventory inventoryScript;
    public Scrollbar _scrollBar;
    public GameObject ListObject;
    public GameObject ListButton;
    public GameObject ListButton2;
    int _clicks = 0;
    /// <summary>
    /// Static, and reset in Start, so it reflects only the current scene's panel.
    /// </summary>
    public static bool isOpen = false;
    /// <summary>
    /// Order matters: index i pairs with Inventory.ObjImages[i] and becomes the button id, and each
    /// name is a prefab under Resources/OBJECTS.
    /// </summary>
    public static string[] objectNames = { "Long1", "Long2", "Long3", "Up1", "Up2", "Up4", "Pipe1", "Pipe2", "SavePoint", "Bomb1", "Chain1", "train bogi", "Ramp10", "Ramp2", "Container1", "AnimType2", "AnimType1","AnimType5","AnimType4","AnimType6","BalancingTrack","FallingTrack" };

    int slideValue = 180;
    Vector3 listClosedPos, buttonClosedPos;
    public GameObject ObjectHintText;
    /// <summary>
    /// Set by InventoryObjectBase when a category button is used, and read when a placing click
    /// creates the piece.
    /// </summary>
    public static string objectNameToCreate = string.Empty;
    void Start()
    {
        mee = this;
        isOpen = false;
        objectNameToCreate = string.Empty;
        // Adds objectNames.Length - 1 clones (21). AssignTextures later reads items up to index
        // objectNames.Length - 1, so items needs at least that many entries by then.
        for (int i = 0; i < objectNames.Length - 1; i++)
        {
            Image t = Instantiate(gob) as Image;
            t.transform.SetParent(gob.transform.parent);
            t.name = gob.name + i;
            t.transform.localScale = Vector3.one;
            items.Add(t);
        }

        Invoke("AssignTextures", 1f);
        ThemesList.isThemesOpenEvent += new ThemesList.isThemesOpen(HideInventoryList);
        MainView.IsTestingModeEvent += new MainView.TestingMode(TestingOpened);
        MainView.IsEditorModeEvent += new MainView.EditorMode(EditorOpened);
        // The scene places the panel closed; the slides go between that spot and 180 units below it.
        listClosedPos = ListObject.transform.localPosition;
        buttonClosedPos = ListButton2.transform.localPosition;
        // isOpen was just set to false, so this call opens the panel.
        ShowInventoryList();
    }

    private void OnDisable()
    {
        // A new delegate for the same method and instance compares equal to the one added in
        // Start, so each line removes that handler.
        ThemesList.isThemesOpenEvent -= new ThemesList.isThemesOpen(HideInventoryList);
        MainView.IsTestingModeEvent -= new MainView.TestingMode(TestingOpened);
        MainView.IsEditorModeEvent -= new MainView.EditorMode(EditorOpened);
    }
    void AssignTextures()
    {
        for (int i = 0; i < objectNames.Length; i++)
        {
            items[i].overrideSprite = inventoryScript.ObjImages[i];
            items[i].GetComponent<InventoryObjectBase>().objectName = objectNames[i];
            items[i].GetComponent<InventoryObjectBase>().id = i;
        }
        _scrollBar.value = 0;
    }

    public void ShowInventoryList()
    {
        if (!isOpen)
        {
            // The targets are the fixed open and closed spots, so a toggle during a slide still ends on one.
            iTween.MoveTo(ListObject, iTween.Hash("position", listClosedPos - Vector3.up * slideValue, "time", 0.5f,"isLocal",true));
            iTween.MoveTo(ListButton2, iTween.Hash("position", buttonClosedPos - Vector3.up * slideValue, "time", 0.5f, "isLocal", true));

            if (isInventoryOpenEvent != null)
                isInventoryOpenEvent();

            _clicks = 0;
            HideObjectHintText();
            InventoryObject.objectSelected = false;
        }
        else
        {
            iTween.MoveTo(ListObject, iTween.Hash("position", listClosedPos, "time", 0.5f, "isLocal", true));
            iTween.MoveTo(ListButton2, iTween.Hash("position", buttonClosedPos, "time", 0.5f, "isLocal", true));
            InventoryObjTypeList.mee.HideInventorySubList();

            if (isInventoryCloseEvent != null)
                isInventoryCloseEvent();
        }
        isOpen = !isOpen;
    }

    void HideInventoryList()
    {
        Debug.Log("hide Inventory "+isOpen);
        if (isOpen)
        {
            iTween.MoveTo(ListObject, iTween.Hash("position", listClosedPos, "time", 0.5f, "isLocal", true));
            iTween.MoveTo(ListButton2, iTween.Hash("position", buttonClosedPos, "time", 0.5f, "isLocal", true));
            isOpen = false;
            HideObjectHintText();

            if (isInventoryCloseEvent != null)
                isInventoryCloseEvent();
        }
    }

    void HideListButton()
    {
        ListButton.SetActive(false);
        ListButton2.SetActive(false);
    }

    /// <summary>
    /// The 0.5 s Invoke matches the slide time, so the buttons vanish after the panel has moved up.
    /// </summary>
    void TestingOpened()
    {
        HideInventoryList();
        Invoke("HideListButton", 0.5f);
    }

    void EditorOpened()
    {
        ListButton.SetActive(true);
        ListButton2.SetActive(true);
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            StartCoroutine(createSelectedObject());
        }
    }

    /// <summary>
    /// The 0.1 s wait lets handlers from the same click, such as InventoryObject.selectObject, set
    /// their flags before they are read. Only clicks below 70% of the screen height count; on a
    /// 1080-pixel screen that means y &lt; 756. Clicks higher up only close the sub-list.
    /// </summary>
    IEnumerator createSelectedObject()
    {
        yield return new WaitForSeconds(0.1f);
        if (Input.mousePosition.y < Screen.height * 0.7f)
        {
            _clicks++;

            // Creation needs both a picked button and a name. The flag is then cleared, so each
            // pick creates only once.
            if (InventoryObject.objectSelected && objectNameToCreate != string.Empty)
            {
                InventoryObjTypeList.mee.HideInventorySubList();
                inventoryScript.creatObject(objectNameToCreate);
                ShowObjectHintText();
                InventoryObject.objectSelected = false;

                _clicks = 0;
            }
        }
        else
        {
            InventoryObjTypeList.mee.HideInventorySubList();
            _clicks = 0;
        }
    }
    /// <summary>
    /// Flips visibility rather than showing it: after a pick has turned the hint on, creating the
    /// piece turns it off.
    /// </summary>
    public void ShowObjectHintText()
    {
        ObjectHintText.SetActive(!ObjectHintText.activeSelf);
    }

    public void OnlyShowHintText()
    {
        ObjectHintText.SetActive(true);
    }

    void HideObjectHintText()
    {
        ObjectHintText.SetActive(false);
    }

    /// <summary>
    /// Static events raised when the panel opens or closes; other classes subscribe to them.
    /// </summary>
    public delegate void isInventoryOpen();
    public static event isInventoryOpen isInventoryOpenEvent;

    public delegate void isInventoryClose();
    public static event isInventoryClose isInventoryCloseEvent;
}
