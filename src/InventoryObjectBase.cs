/*
 * Backs a category button: it stores the category's name and id, records the name as the piece to
 * create, and slides the variant list into place.
 */
using UnityEngine;

public class InventoryObjectBase : MonoBehaviour {

    public string objectName;
    public GameObject InvSubObjList;
    public InventoryObjTypeList InvObjTypeListRef;
    public int id;

    void Start () {
	
	}

    /// <summary>
    /// The list starts half a screen width above the button, because subtracting Vector3.down moves
    /// it up, and tweens to 0.18 of the screen width below it. On a 1920-pixel-wide screen, that is
    /// from 960 above to about 346 below. Stopping earlier tweens first keeps repeated taps from
    /// stacking moves.
    /// </summary>
    public void OpenSubTypes()
    {
        InventoryList.objectNameToCreate = objectName;
        iTween.Stop(InvSubObjList);
        InvSubObjList.transform.position = transform.position - Vector3.down  * Screen.width * 0.5f;
        iTween.MoveTo(InvSubObjList, iTween.Hash("position", transform.position + Vector3.down * (Screen.width * 0.18f), "time", 0.5f));
        StartCoroutine(InvObjTypeListRef.AssignTextures(id));
    }

    public void selectObjectName()
    {
        InventoryList.objectNameToCreate = objectName;
    }

    public void CloseSubTypes()
    {
        InvSubObjList.transform.position = transform.position + Vector3.up * (Screen.width * 0.5f);
    }
}
