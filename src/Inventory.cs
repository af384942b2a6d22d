/*
 * Creates a track piece from the editor panel. creatObject plays a sound, finds a point 28 units
 * along the mouse ray, and advances the tutorials. It then loads every prefab from
 * Resources/OBJECTS whose listed name contains the requested name. In tutorial mode only the piece
 * the current step expects is accepted, and that step's popup, arrow and planes are updated; any
 * other pick is renamed so nothing matches. ApplyRtController places each new piece on the z = 0
 * plane, registers it with MainView and RTController, and makes it the selected object.
 */
using UnityEngine;
using System;

public class Inventory : MonoBehaviour
{
    /// <summary>
    /// Sprites for the panel buttons, read by index alongside InventoryList.objectNames, so their
    /// order must match that list.
    /// </summary>
    public Sprite[] ObjImages = new Sprite[30];
    private int totalObjs;

    /// <summary>
    /// Static; holds the world point last computed in creatObject, which ApplyRtController reads.
    /// </summary>
    public static Vector2 point;
    Ray raay;

    GameObject scenario1;
    GameObject scenario2;
    Transform bikeBody;
    public static GameObject conformationPage;
    private GameObject inv_Object;
    private GameObject rtc;
    public static bool IsTestingModeEnabled;
    void Start()
    {
        conformationPage = GameObject.Find("conformationPage");
        scenario1 = GameObject.Find("scenario");
        scenario2 = GameObject.Find("scenario2");
    }

    public void creatObject(string name)
    {
        GameObject.Find("Soundmanager").SendMessage("Checksound", 4);

        raay = Camera.main.ScreenPointToRay(Input.mousePosition);
        // The point lies 28 units along the ray; only its x and y are used later.
        point = raay.origin + raay.direction * 28f;
        print("Obj to create :: " + name);

        // Each creation counts as one step of the Tutorialhelp guide while it is running.
        if (Tutorialhelp.Obj && Tutorialhelp.HelpMode)
        {
            Tutorialhelp.Helpcount++;
            Tutorialhelp.Obj.Nexthelp();
        }
        rtc = GameObject.Find("RTControllers");

        // Accepted picks by step: HelpCount 0 with ObjecttoSelect[0], 4 with [1], and 7 with [2].
        // The first two branches also advance HelpCount and the popup texture.
        if (TutorialCheck.inTutorialMoode)			//tutorial mode only
        {
            if (TutorialCheck.HelpCount == 0 && TutorialCheck.ObjecttoSelect[0] == name)
            {
                name = TutorialCheck.ObjecttoSelect[0];
                TutorialCheck.HelpCount++;
                TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
                TutorialCheck.mee.helpArrow.GetComponent<GUITexture>().enabled = true;
                TutorialCheck.mee.helpArrow.gameObject.transform.position = new Vector3(.542f, .62f, 0);
                TutorialCheck.mee.helpArrow.GetComponent<GUITexture>().texture = TutorialCheck.mee.Arrowdirection[2];

                foreach (Transform child in GameObject.Find("Playarecontrols").transform)
                {
                    child.GetComponent<GUITexture>().enabled = false;
                }
            }
            else if (TutorialCheck.HelpCount == 4 && TutorialCheck.ObjecttoSelect[1] == name)
            {
                TutorialCheck.mee.helpArrow.enabled = true;
                TutorialCheck.mee.helpArrow.gameObject.transform.position = new Vector3(.87f, .3f, 0);
                name = TutorialCheck.ObjecttoSelect[1];
                TutorialCheck.mee.planess[0].SetActive(false);
                TutorialCheck.mee.planess[1].SetActive(true);
                TutorialCheck.HelpCount++;
                TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
                foreach (Transform child in GameObject.Find("Playarecontrols").transform)
                {
                    child.GetComponent<GUITexture>().enabled = false;
                }
            }
            else if (TutorialCheck.HelpCount == 7 && TutorialCheck.ObjecttoSelect[2] == name)
            {
                TutorialCheck.mee.helpArrow.GetComponent<GUITexture>().texture = TutorialCheck.mee.Arrowdirection[1];
                TutorialCheck.mee.helpArrow.gameObject.transform.position = new Vector3(.6f, .5f, 0);
                name = TutorialCheck.ObjecttoSelect[2];
                TutorialCheck.mee.planess[1].SetActive(false);
                TutorialCheck.mee.planess[2].SetActive(true);

                foreach (Transform child in GameObject.Find("Playarecontrols").transform)
                {
                    child.GetComponent<GUITexture>().enabled = false;
                }
            }
            else
            {
                // No entry in objectNames contains this text, so the loop below creates nothing.
                name = "wrongselection";
            }
        }
        else
        {
            foreach (Transform child in GameObject.Find("Playarecontrols").transform)
            {
                child.GetComponent<GUITexture>().enabled = false;
            }
        }

        // Matching is by substring, so one request can create several pieces: "Long1" matches only
        // Long1, while "Up" would match Up1, Up2 and Up4.
        for (int i = 0; i < InventoryList.objectNames.Length; i++)
        {
            if (InventoryList.objectNames[i].Contains(name))
            {
                // The prefab path uses the full list name, while ApplyRtController renames the new
                // object to the requested name.
                inv_Object = Instantiate(Resources.Load("OBJECTS/" + InventoryList.objectNames[i])) as GameObject;

                ApplyRtController(inv_Object, name);
            }
        }
    }
    /// <summary>
    /// rtc must already have been found in creatObject, since this method moves it onto the new
    /// piece. The piece joins both static lists and becomes the highlighted and the selected object
    /// together.
    /// </summary>
    void ApplyRtController(GameObject inv_Object, string _name)
    {
        inv_Object.name = _name;

        inv_Object.transform.position = new Vector3(point.x, point.y, 0f);
        inv_Object.tag = "Inventory";
        MainView.allobjs.Add(inv_Object);
        rtc.transform.position = inv_Object.transform.position;

        RTController.InventortList.Add(inv_Object);
        RTController.highLightedObject = RTController.selectedObject = inv_Object;
    }
}
