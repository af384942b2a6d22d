/*
 * A world button in a selection menu. Objects named like World_2 read their number from the name,
 * show a star count or an unlock requirement, and on a click open that world's levels through
 * BS_Menu. The lock state is refreshed whenever BS_Menu raises WorldlUnlockSetupEvent, which is
 * subscribed only while enabled.
 */
using UnityEngine;
using System;

public class selectingWorld : MonoBehaviour
{
    public bool isLocked=false;
	public int WorldNo;
	public TextMesh  Star_text;
	// Use this for initialization
	void Start () 
	{
        if (gameObject.name.StartsWith("World"))
        {
            if (!isLocked)
            {
                string[] namesplit = gameObject.name.Split('_');
                // The number is the text after the first underscore: World_3 gives 3.
                WorldNo = int.Parse(namesplit[1]);
            }
        }
	}

	public void ShowStarsCount(){
		
		if (WorldNo == 1)
		{
			// WorldNo is 1-based and the arrays are 0-based; world 1 always shows its count.
			Star_text.text = BS_Menu.Obj.TotalaStarCount[WorldNo-1].ToString()+"/45";
		}else
		{
			if(BS_Menu.AllStarCount >= BS_Menu.unlockWorld[WorldNo-1])
				{
				Star_text.text = BS_Menu.Obj.TotalaStarCount[WorldNo-1].ToString() + "/45";
			}else
			{
				Star_text.text = "Unlock with \n"+BS_Menu.unlockWorld[WorldNo-1]+" Stars";
				Star_text.GetComponent<TextMesh>().characterSize = 0.015f;

			}
		}
			
	}

	public void CheckLocks(){
        Debug.Log("LevelData:=" + PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked,1));
        // World 1 is always unlocked; other worlds unlock when WorldNo is at most the stored
        // value, which defaults to 1.
        if (WorldNo <= PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked, 1) || WorldNo == 1)
			{
				isLocked = false;
            }
			else
			{
				isLocked = true;
            }
		
		GameObject lockFlag = gameObject.transform.FindChild ("Lock_N_Unlock").gameObject;
		if (!isLocked)
			{
				lockFlag.SetActive (false);
			}
			else
			{
				lockFlag.SetActive (true);
			}
	}
	void OnMouseDown()
	{
		// directClick is set on press and read 0.2 s after release, so anything that clears it in
		// between cancels the selection.
		BS_Menu.directClick = true;
	}
	void OnMouseUp()
    {
        if (gameObject.name.StartsWith("World"))
        {
			if(!isLocked)			
                Invoke("AfterMouseUp", 0.2f);
        }
    }
	void AfterMouseUp()
	{
		if (BS_Menu.directClick)
              {
			SelectWorld_BM.selectedWorld = WorldNo;

			BS_Menu.Obj.ShowLevels();
            }
	}
	void OnEnable()
	{
		BS_Menu.WorldlUnlockSetupEvent += WorldUnlockSetupEventHandler;
	}
	
	void OnDisable()
	{
		BS_Menu.WorldlUnlockSetupEvent -= WorldUnlockSetupEventHandler;
	}
	
	public void WorldUnlockSetupEventHandler()
	{
		
		CheckLocks();

	}
    // Update is called once per frame
    void Update()
    {
    }
}
