/*
 * Holds the sub-list of piece variants shown under a category button. Start adds total - 1 clones
 * of the template Image and subscribes to the theme, testing and editor events, which OnDisable
 * removes. AssignTextures is started by InventoryObjectBase with the category id. It waits, then
 * gives each entry that category's sprite, a variant name and its index.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class InventoryObjTypeList : MonoBehaviour
{
    public static InventoryObjTypeList mee = null;

    public Image gob;
    public GameObject ListObject;
    public static bool isOpen;
    public List<Image> items;
    /// <summary>
    /// One sprite array per category, indexed by the id passed to AssignTextures; each array needs
    /// at least total sprites.
    /// </summary>
    public INVObjTypes[] ObjImagesArr;
    int slideValue = 130;
    /// <summary>
    /// Number of sub-list entries that get filled; with 2, only the first two objectNames are ever
    /// assigned.
    /// </summary>
    int total = 2;
    string[] objectNames = { "BoxBiglThin", "BoxSmallThin", "Curve90", "One4CircleSmall", "One4Circle", 
                                          "Ramp", "InsideCurve", "SmallCone", "HalfCircle", "BoxAngle", 
                                          "BoxSmallThick","BoxBiglThick","HalfRamp","BigCone","CurveConeSmall",
                                "CurveConeLong", "CircleRotater", "circle","Booster","bomb" };

    void Start()
    {
        mee = this;
        for (int i = 0; i < total - 1; i++)
        {
            Image t = Instantiate(gob) as Image;
            t.transform.parent = gob.transform.parent;
            t.name = gob.name + i;
            t.transform.localScale = Vector3.one;
            items.Add(t);
        }
        ThemesList.isThemesOpenEvent += new ThemesList.isThemesOpen(HideInventorySubList);
        MainView.IsTestingModeEvent += new MainView.TestingMode(TestingOpened);
        MainView.IsEditorModeEvent += new MainView.EditorMode(EditorOpened);
    }

    private void OnDisable()
    {
        ThemesList.isThemesOpenEvent -= new ThemesList.isThemesOpen(HideInventorySubList);
        MainView.IsTestingModeEvent -= new MainView.TestingMode(TestingOpened);
        MainView.IsEditorModeEvent -= new MainView.EditorMode(EditorOpened);
    }

    /// <summary>
    /// Waits 0.2 s by default before filling. _index must be a valid index into ObjImagesArr, and
    /// items must hold total entries by then, each with an InventoryObject.
    /// </summary>
    public IEnumerator AssignTextures(int _index, float delay = 0.2f)
    {
        yield return new WaitForSeconds(delay);
        Debug.Log("assignTextures to sub types of objects");
        for (int i = 0; i < total; i++)
        {
            items[i].overrideSprite = ObjImagesArr[_index].ObjImages[i];
            items[i].GetComponent<InventoryObject>().objectName = objectNames[i];
            items[i].GetComponent<InventoryObject>().objSubIndex = i;
        }
    }

    public void HideInventorySubList()
    {
    }

    void TestingOpened()
    {
        HideInventorySubList();
    }

    void EditorOpened()
    {
    }

    /// <summary>
    /// Serializable, so each category's sprite array can be edited in the Inspector.
    /// </summary>
    [System.Serializable]
    public class INVObjTypes
    {
        public Sprite[] ObjImages;
        public INVObjTypes()
        {
        }
    }
}
