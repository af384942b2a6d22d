/*
 * Shows an exit popup during play that pauses the game. Enabling it hides the on-screen controls,
 * registers the popup with BackNavController and sets Time.timeScale to 0. Closing it restores the
 * controls and the time scale, and going to the menu runs the level-fail path.
 */
using UnityEngine;

public class Ingameexit : MonoBehaviour
{
    public static Ingameexit obj;

    GameObject Uicontrolobj;

    void Awake()
    {
        obj = this;
        this.gameObject.SetActive(false);
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Closeexitpopup()
    {
        if (Uicontrolobj)
        {
            Uicontrolobj.SetActive(true);
        }
        this.gameObject.SetActive(false);
        Time.timeScale = 1;
    }

    void OnEnable()
    {

        // The controls object is found by its clone name only while nothing is cached. If it is
        // missing, every show and hide step for it is skipped.
        if ((Uicontrolobj == null) && GameObject.Find("UICamera(Controls)(Clone)"))
        {
            Uicontrolobj = GameObject.Find("UICamera(Controls)(Clone)");
        }
        if (Uicontrolobj)
        {
            Uicontrolobj.SetActive(false);
        }
        UpdatePageStatus();

        this.gameObject.SetActive(true);
        Time.timeScale = 0;
    }

    void OnDisable()
    {
        BackNavController.backfunctionEvent -= new BackNavController.backFunction(checkBack);
    }

    public void GotoMenu()
    {
        Closeexitpopup();
        if (Uicontrolobj)
        {
            Uicontrolobj.SetActive(false);
        }
        Time.timeScale = 1;

        GameController.Instance.levelFailed();
        // levelFailed increments totalFails, so resetting it afterwards keeps quitting from this
        // popup out of the fail count.
        GameController.totalFails=0;
    }

    public void backClose()
    {
        Closeexitpopup();
    }

    public void Closeexitpopupbtn()
    {
        if (Uicontrolobj)
        {
            Uicontrolobj.SetActive(true);
        }
        this.gameObject.SetActive(false);
        Time.timeScale = 1;
        BackNavController.BackNavigationCheck();
    }

    public void UpdatePageStatus()
    {
        Debug.Log("-- UpdatePageStatus " + BackNavController.pageNavigationStr);
        // This runs on every enable, and OnDisable removes the handler, so each open holds one
        // subscription.
        BackNavController.backfunctionEvent += new BackNavController.backFunction(checkBack);
        {
            if (!BackNavController.pageNavigationStr.Contains("" + name))
            {
                // The name is joined with an underscore and passed to Checklist only when it is
                // not already in the navigation string.
                BackNavController.pageNavigationStr = BackNavController.pageNavigationStr + "_" + name;
                BackNavController.Instance.Checklist(this.gameObject);
                Debug.Log(" add this Name " + name);
            }
            Debug.Log("-- After Updating Status " + BackNavController.pageNavigationStr);
        }
    }


    void checkBack()
    {
        if (this.gameObject.activeSelf)
        {
        }
    }

}
