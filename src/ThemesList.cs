/*
 * The level editor's themes list. When it opens (its object is enabled) it raises
 * isThemesOpenEvent, so the inventory lists (InventoryList, InventoryObjTypeList) slide shut.
 */
using UnityEngine;

public class ThemesList : MonoBehaviour
{
	public delegate void isThemesOpen();
	public static event isThemesOpen isThemesOpenEvent;

	void OnEnable ()
	{
		if (isThemesOpenEvent != null)
			isThemesOpenEvent();
	}
}
