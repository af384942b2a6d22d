/*
 * Keeps a global back-navigation stack for popups. Objects passed to Checklist are held in
 * Totalobjs, and pageNavigationStr holds page names joined by underscores, newest last. Escape
 * calls BackNavigationCheck, which trims the last name from that string and sends backClose to the
 * registered objects of that name. When the string is empty, it falls back to in-game exit
 * handling. All state is static, so it is shared across scenes until OnLevelWasLoaded clears the
 * stack.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BackNavController : MonoBehaviour {

    public delegate void backFunction();
    /// <summary>
    /// The last segment is closed on the next back press, so a page name cannot itself contain an
    /// underscore.
    /// </summary>
    public static string pageNavigationStr = string.Empty;
    public static List<GameObject> Totalobjs = new List<GameObject>();
    public static event backFunction backfunctionEvent;
    public static BackNavController _instance;
    public GameObject tintImage;
    public static GameObject tintImageStatic;
    /// <summary>
    /// Returns the scene's controller, creating a new persistent one with DontDestroy when none
    /// exists.
    /// </summary>
    public static BackNavController Instance
    {
        get
        {

            if (!_instance)
            {
                _instance = (BackNavController)FindObjectOfType(typeof(BackNavController));
            }
            if (!_instance)
            {
                _instance =
                    new GameObject().AddComponent<BackNavController>();

                _instance.gameObject.AddComponent<DontDestroy>();
            }
            return _instance;
        }
    }

    void Awake()
    {
        _instance = this;
        if(tintImage){
            tintImageStatic = tintImage;
        }
    }

    // Update is called once per frame
    void Update () {

        // Unity also reports the Android back button as Escape.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            BackNavigationCheck();

        }

    }

    /// <summary>
    /// Registers a newly opened object, shows the tint and asks every earlier registered object to
    /// close.
    /// </summary>
    public void Checklist(GameObject obj){
        Totalobjs.Add(obj);
        showTint();
        Closeprevious();

    }

    public static void showTint(){
        if(tintImageStatic){
            tintImageStatic.SetActive(true);
        }

    }
    public static void hideTint(){
        if(tintImageStatic){
            tintImageStatic.SetActive(false);
        }
        
    }


    //Activate the Object if we Closed that Object in Sequences
    static void Showobjects(string objecttoshow)
    {
        if (Totalobjs.Count > 0)
        {
            for (int i = 0; i < Totalobjs.Count; i++)
            {
                if (Totalobjs[i].name == string.Empty + objecttoshow)
                {
                    Totalobjs[i].SetActive(true);
                }
            }
        }


    }

    static void Removelist(string nameofobj)
    {
        if (Totalobjs.Count > 0)
        {
            for (int i = 0; i < Totalobjs.Count; i++)
            {
                if (Totalobjs[i].name == nameofobj)
                {
                    // backClose is sent before the entry is removed, so the object can react while
                    // still listed; a receiver is optional.
                    Totalobjs[i].SendMessage("backClose",SendMessageOptions.DontRequireReceiver);
                    Totalobjs.RemoveAt(i);
                    i--;
                    hideTint();
                }
            }
        }
    }

    void OnLevelWasLoaded()
    {
        // The stack is static, so it is emptied on each scene load.
        pageNavigationStr=string.Empty;
        Totalobjs.Clear();

    }

    /// <summary>
    /// Removes one page name and its separating underscore, then closes its objects. For example,
    /// with Store_Settings and Settings, index is 6, the 8 characters from 6 are removed leaving
    /// Store_, and the underscore at 5 is removed, leaving Store.
    /// </summary>
    public static void Trimstring(string Nameofsubstring)
    {
        char[] separators = new char[] { '_' };
        int index = ("_" + pageNavigationStr + "_").LastIndexOf("_" + Nameofsubstring + "_");
        string[] resArray = pageNavigationStr.Split(separators);
        int indx = 0;

        for (int i = 0; i < resArray.Length; i++)
        {
          
            if (resArray[i] == Nameofsubstring)
            {
                indx = i;

            }
        }
       
        string TrimendString = pageNavigationStr.Remove(index, resArray[indx].Length);
        char[] trimmedChars = TrimendString.ToCharArray();

        // At index 0 there is no underscore before the name, so removing Store from Store leaves
        // an empty string.
        if (index > 0)
        {
            
            if (trimmedChars[index - 1] == '_')
            {
                TrimendString = TrimendString.Remove(index - 1, 1);
            }
          
        }
        pageNavigationStr = TrimendString;
        Removelist(resArray[indx]);
        // Uses _instance because a static method has no MonoBehaviour to run a coroutine on, so a
        // controller must exist.
        _instance.StartCoroutine(checklevelstatus(Nameofsubstring));
    }
    static IEnumerator checklevelstatus(string stringname)
    {
        yield return new WaitForSeconds(.5f);
    }
    static IEnumerator checklevelfail(int i)
    {
        yield return new WaitForSeconds(.5f);
        if (Totalobjs.Count > 0)
            Totalobjs[i].SendMessage("backClose", SendMessageOptions.DontRequireReceiver);
    }
    static IEnumerator Showobjectsnow(string stringname, float delayvalue=.5f)
    {
        yield return new WaitForSeconds(delayvalue);
        Showobjects(stringname);
    }
    public static void BackNavigationCheck()
    {
        Debug.Log(" Closing.. pageNavigationStr " + pageNavigationStr);

        if (pageNavigationStr.Length > 0)
        {

            char[] separators = new char[] { '_' };
            int index = pageNavigationStr.IndexOf(string .Empty + pageNavigationStr);
            string[] resArray = pageNavigationStr.Split(separators);
            if (resArray.Length > 0)
            {
                Trimstring(resArray[resArray.Length - 1]);
            }
        }
        else
        {
			Debug.Log ("In back final");
            // With no pages open, back in the gameplay scene returns to MainMenu after a win or
            // loss. Otherwise, only while status is Ingame, it shows the exit popup unless the
            // exit page image is already up.
            if (Application.loadedLevelName == "InGameNew"){
				Debug.Log ("In back final "+GameController.Instance.Gamestatus);
				if(GameController.Instance.Gamestatus == "Levelcomplete" || GameController.Instance.Gamestatus == "Levelfail"){
					
					loading.LoadTheLevel("MainMenu");
				}
				if(GameController.Instance){
				if(GameController.Instance.Gamestatus != "Ingame")
						return;
				}
				if(Ingameexit.obj && ExitPageImage.obj)
				if(!ExitPageImage.obj.gameObject.activeSelf )
	            	Ingameexit.obj.gameObject.SetActive(true);
            }
        }
        Debug.Log(" After Closing.. pageNavigationStr " + pageNavigationStr);
    }

    public static void Closeprevious()
    {
       
        // Every entry except the newest gets Closeit(false), sent up its parent chain, so fewer
        // than two entries means nothing to close.
        if (Totalobjs.Count <= 1)
        {
            return;
        }
        for (int i = 0; i < Totalobjs.Count; i++)
        {
            if (i < Totalobjs.Count - 1)
            {
                Totalobjs[i].SendMessageUpwards("Closeit", false, SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
