/*
 * Marks a piece as picked from the sub-list. selectObject sets the shared objectSelected flag,
 * which InventoryList reads and clears on the next placing click. It also shows the hint text and
 * advances the Tutorialhelp guide while that guide runs.
 */
using UnityEngine;

public class InventoryObject : MonoBehaviour
{
    public Inventory inventoryRef;
    public InventoryList inventoryListRef;
    public string objectName;
    public static bool objectSelected =false;
    public void selectObject()
    {
        objectSelected = true;
        Debug.Log("objectSelected  " + objectSelected);
        inventoryListRef.OnlyShowHintText();

        if (Tutorialhelp.Obj && Tutorialhelp.HelpMode)
        {
            Tutorialhelp.Helpcount++;
            Tutorialhelp.Obj.Nexthelp();
        }
    }

    public int objSubIndex;
    public InventoryObjectBase inventoryObjBaseRef;
}
