/*
 * Loads, saves and publishes user-built levels as small XML strings, and also runs a version
 * check, an update popup and a day-long countdown. Loading goes from getLevelDataAt to either
 * PlayerPrefs or the getServerLevel download, then to parseLevelXMAndLCreateObjs. That method
 * keeps the el nodes in the static allnodes and loads a scene, and loadMyObjectsAfterSceneLoad
 * later turns those nodes into objects. Saving goes from saveToServer through getallobj_str to
 * localSaveFun or the uploadLevel coroutine, whose result flags Update passes to
 * UpdateMeForUpLoadxMLParse every frame. Saved and played codes are kept in PlayerPrefs as
 * '_'-joined strings, with per-level keys formed by suffixing the code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using UnityEngine;

public class LevelParser : MonoBehaviour
{
    private string timedis;
    /// <summary>
    /// sec, min and hou hold the countdown that Update runs; Start zeroes them and a dialychallenge
    /// request refills them to 23:59:60.
    /// </summary>
    private float sec;
    private int min;
    private int hou;
    public static GUIText displaytimer;
    /// <summary>
    /// Set in Start; the object survives scene loads, so static callers reach the same component
    /// across scenes.
    /// </summary>
    public static LevelParser mee;
    /// <summary>
    /// Code or PlayerPrefs key of the level being loaded; loadMyObjectsAfterSceneLoad later records
    /// it in the ulevelss list.
    /// </summary>
    private static string levelpath;
    public GUIStyle spublishStyle;
    /// <summary>
    /// One-shot request: Update consumes it, resets it to false and restarts the countdown.
    /// </summary>
    public static bool dialychallenge;
    public GameObject loadingscreen;
    public GUITexture preloaderScreen;
    public GUITexture updateBtn;
    public GUITexture UpdatePopup;
    public GUITexture CloseBtn;
    public GUITexture publishpopup;
    public GUITexture publishpopupokbtn;
    public Material[] skybox;
    /// <summary>
    /// el nodes of the last parsed level, kept static so loadMyObjectsAfterSceneLoad can build
    /// objects after the scene change; null until a level has been parsed.
    /// </summary>
    private static XmlNodeList allnodes;
    private byte[] bytes;
    /// <summary>
    /// Code of the level being saved or published: a random six-digit code for a new level, or
    /// prevCreated.overwriteLevelName when editing.
    /// </summary>
    public static string _FileName;
    /// <summary>
    /// Set by uploadLevel when its request ends and cleared by UpdateMeForUpLoadxMLParse after it
    /// acts; both false means no upload result is pending.
    /// </summary>
    public bool UploadError;
    public bool Uploaddone;
    /// <summary>
    /// XML of the level being saved; saveToServer fills it from getallobj_str before it is stored
    /// or posted.
    /// </summary>
    private string XmlizedString = "<main></main>";
    private string[] atoz = new string[]
    {
        "A",
        "B",
        "C",
        "D",
        "E",
        "F",
        "G",
        "H",
        "I",
        "J",
        "k",
        "L",
        "M",
        "N",
        "O",
        "P",
        "Q",
        "R",
        "S",
        "T",
        "U",
        "V",
        "W",
        "X",
        "Y",
        "Z"
    };
    public static string baseUrl = "http://levels.example/levels/";
    /// <summary>
    /// Built once from baseUrl when the component is created, so later changes to baseUrl don't
    /// reach these two URLs.
    /// </summary>
    private string countPlayedURL = LevelParser.baseUrl + "totalplayed.php?levelname=";
    private string versioncheckurl = LevelParser.baseUrl + "currentversion.php";
    /// <summary>
    /// Compared with the server's reply as integers in getCurrentVerion.
    /// </summary>
    private string mycurrentVerion = "21";
    /// <summary>
    /// True while the countdown in Update runs; Update resets it each frame from whether sec is
    /// still above zero.
    /// </summary>
    public static bool startime = false;
    private void Start()
    {
        this.loadingscreen.gameObject.SetActive(false);
        // Kept across scene loads, since the loaders below change scenes and later calls still go
        // through mee.
        UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
        UnityEngine.Object.DontDestroyOnLoad(this);
        LevelParser.mee = this;
        LevelParser.startime = true;
        this.sec = 0f;
        this.min = 0;
        this.hou = 0;
        // Needs an object named CountDowntimer with a GUIText in the starting scene, otherwise
        // GetComponent is called on null and throws. Font size scales with width, e.g. 1200 pixels
        // gives 20.
        LevelParser.displaytimer = GameObject.Find("CountDowntimer").GetComponent<GUIText>();
        LevelParser.displaytimer.fontSize = Screen.width / 60;
        // Both PlayerPrefs lists start as empty strings when missing, so later Contains and Length
        // checks begin from an empty list.
        if (!PlayerPrefs.HasKey("ulevelss"))
        {
            PlayerPrefs.SetString("ulevelss", string.Empty);
        }
        if (!PlayerPrefs.HasKey("createulevels"))
        {
            PlayerPrefs.SetString("createulevels", string.Empty);
        }
        print("facebook Inteddd..");
        base.StartCoroutine("getCurrentVerion");
    }
    /// <summary>
    /// Clears the current objects and loads level id either from PlayerPrefs (local, where id is
    /// the key) or from the server (where id is the level code). With no connection a server load
    /// stops here after a toast, while a local load carries on because it needs no network.
    /// </summary>
    public void getLevelDataAt(string id, bool local)
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            print("no internet connection Error..");
            gameConfigs.mee.jarToast(" No Internet connection");
            this.loadingscreen.gameObject.SetActive(false);
            if (!local)
            {
                return;
            }
        }
        print("InterNet..?" + Application.internetReachability);
        // Destroys every tracked object and empties MainView.allobjs, so pieces of the previous
        // level don't end up in the new one or in its next save.
        while (MainView.allobjs.Count > 0)
        {
            UnityEngine.Object.Destroy(MainView.allobjs[0]);
            MainView.allobjs.RemoveAt(0);
        }
        LevelParser.levelpath = id;
        if (local)
        {
            Debug.Log(string.Concat(new object[]
            {
                "started loading Locallll level xml...",
                LevelParser.levelpath,
                " data=",
                PlayerPrefs.GetString(LevelParser.levelpath)
            }));
            XmlDocument xmlDocument = new XmlDocument();
            // With no resolver, the parser doesn't fetch external entities or DTDs named in the
            // XML.
            xmlDocument.XmlResolver = null;
            xmlDocument.LoadXml(PlayerPrefs.GetString(LevelParser.levelpath));
            this.parseLevelXMAndLCreateObjs(xmlDocument);
        }
        else
        {
            this.ShowLoading();
            Debug.Log("started loading Serverrrrr level xml....w8");
            base.StartCoroutine(this.getServerLevel(id));
        }
    }
    /// <summary>
    /// Downloads the level XML and hides the loading screen whatever the outcome. On success it
    /// starts the play-count request and parses the level. On failure it only shows a toast, and
    /// the previous objects have already been destroyed by then.
    /// </summary>
    private IEnumerator getServerLevel(string id)
    {
        WWW www = new WWW(LevelParser.baseUrl + "getlevel.php?levelname=" + id);
        yield return www;
        this.HideLoading();
        if (www.error != null)
        {
            gameConfigs.mee.jarToast("Level " + id + " not found..!");
            yield break;
        }
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.XmlResolver = null;
        xmlDocument.LoadXml(www.text);
        base.StartCoroutine(this.hitCountPlay(id));
        this.parseLevelXMAndLCreateObjs(xmlDocument);
    }
    private void ShowLoading()
    {
        this.loadingscreen.gameObject.SetActive(true);
    }
    private void HideLoading()
    {
        this.loadingscreen.gameObject.SetActive(false);
    }
    public void readDataOneLevelready()
    {
    }
    /// <summary>
    /// Reads the level header and hands off to a scene load; objects are created later in
    /// loadMyObjectsAfterSceneLoad, once the new scene exists. The skyno attribute joins skybox and
    /// end distance with '_', so '3_2' sets skyboxnumber 3 and lvldistance 2. Without a levels
    /// element carrying skyno, this line throws.
    /// </summary>
    private void parseLevelXMAndLCreateObjs(XmlDocument xmlDoc)
    {
        print("level loaded and skyno before==" + Menu.skyboxnumber);
        LevelParser.allnodes = xmlDoc.GetElementsByTagName("el");
        string[] skyno = xmlDoc.GetElementsByTagName("levels")[0].Attributes.GetNamedItem("skyno").Value.Split(new char[]
        {
            '_'
        });
        Menu.skyboxnumber = int.Parse(skyno[0]);
        Menu.lvldistance = int.Parse(skyno[1]);
        print(string.Concat(new object[]
        {
            "level loaded and skyno==",
            Menu.skyboxnumber,
            " end distanceis=",
            Menu.lvldistance
        }));
        Debug.Log("found all objects in XMl= " + LevelParser.allnodes.Count);
        // Editing returns to the editor scene; otherwise the level opens in the play scene.
        if (prevCreated.lvledit)
        {
            print("rrr");
            loading.LoadTheLevel("LevelEditor");
        }
        else
        {
            loading.LoadTheLevel("LEVEL_USERS");
        }
    }
    /// <summary>
    /// Must run after parseLevelXMAndLCreateObjs has filled allnodes. Each el node names a prefab
    /// under Resources/OBJECTS and gives its x, y and z rotation, the same attributes getallobj_str
    /// writes, so a saved level loads back in the same layout.
    /// </summary>
    public static void loadMyObjectsAfterSceneLoad()
    {
        foreach (XmlNode xmlNode in LevelParser.allnodes)
        {
            string pieceName = xmlNode.Attributes.GetNamedItem("name").Value;
            string xx = xmlNode.Attributes.GetNamedItem("xx").Value;
            string yy = xmlNode.Attributes.GetNamedItem("yy").Value;
            string rotz = xmlNode.Attributes.GetNamedItem("rotz").Value;
            // Objects sit at z 0 and are rotated only about z; a name with no matching resource
            // makes Instantiate throw.
            GameObject gameObject = UnityEngine.Object.Instantiate(Resources.Load("OBJECTS/" + pieceName), new Vector3(float.Parse(xx), float.Parse(yy), 0f), Quaternion.identity) as GameObject;
            gameObject.transform.eulerAngles = new Vector3(0f, 0f, float.Parse(rotz));
            gameObject.name = pieceName;
            MainView.allobjs.Add(gameObject);
            // In the editor, loaded pieces also go into RTController.InventortList besides
            // MainView.allobjs.
            if (prevCreated.lvledit)
            {
                RTController.InventortList.Add(gameObject);
            }
        }
        Debug.Log(string.Concat(new object[]
        {
            " before setting lvl dist ",
            GameObject.Find("LevelComplete_End"),
            " and ",
            GameObject.Find("Endpoint" + Menu.lvldistance)
        }));
        // Moves the finish marker onto the Endpoint object picked by lvldistance, e.g. 2 uses
        // Endpoint2; if that endpoint is missing, Find returns null and reading its position
        // throws.
        if (GameObject.Find("LevelComplete_End"))
        {
            GameObject.Find("LevelComplete_End").transform.position = GameObject.Find("Endpoint" + Menu.lvldistance).transform.position;
            Debug.Log(" levelEndPoint position has been set to " + Menu.lvldistance);
        }
        print(PlayerPrefs.GetString("ulevelss") + "...levelpath" + LevelParser.levelpath);
        // Records a played code once in ulevelss: the first entry goes in bare and later ones
        // after '_', so 111111 then 222222 give '111111_222222'. The skybox is stored under the
        // code plus 'skyboxnumber'.
        if (!PlayerPrefs.GetString("ulevelss").Contains(LevelParser.levelpath))
        {
            print("loadMyObjectsAfterSceneLoad saved levelcodes in local database=" + PlayerPrefs.GetString("ulevelss"));
            print(PlayerPrefs.GetString("ulevelss").Length + "    Length");
            if (PlayerPrefs.GetString("ulevelss").Length < 2)
            {
                PlayerPrefs.SetString("ulevelss", PlayerPrefs.GetString("ulevelss") + LevelParser.levelpath);
            }
            else
            {
                PlayerPrefs.SetString("ulevelss", PlayerPrefs.GetString("ulevelss") + "_" + LevelParser.levelpath);
            }
            PlayerPrefs.SetInt(LevelParser.levelpath + "skyboxnumber", Menu.skyboxnumber);
        }
    }
    /// <summary>
    /// Strips spaces from the last user name and clears both result flags before starting, so
    /// Update can't act on an earlier upload's result.
    /// </summary>
    public void UploadXMLDataToParse()
    {
        string text = PlayerPrefs.GetString(PlayerPrefManager.Last_UserName).Replace(" ", string.Empty);
        text = text.Replace(" ", string.Empty);
        this.UploadError = false;
        this.Uploaddone = false;
        base.StartCoroutine(this.uploadLevel(text));
    }
    /// <summary>
    /// Posts code, user name and XML as form fields; when the request ends, exactly one of
    /// Uploaddone and UploadError is set, and Update picks it up on a later frame.
    /// </summary>
    private IEnumerator uploadLevel(string uname)
    {
        WWWForm form = new WWWForm();
        form.AddField("levelname", LevelParser._FileName);
        form.AddField("uname", uname);
        form.AddField("xml", this.XmlizedString);
        WWW www = new WWW(LevelParser.baseUrl + "upload.php", form);
        yield return www;
        this.Uploaddone = www.error == null;
        this.UploadError = www.error != null;
    }
    /// <summary>
    /// Called every frame from Update and does nothing until uploadLevel sets a flag; each branch
    /// clears its flag first, so a result is handled once. Success records the code in lastlevel
    /// and createulevels, marks it published and shows it on the publish screen; failure falls back
    /// to a local save.
    /// </summary>
    private void UpdateMeForUpLoadxMLParse()
    {
        if (this.Uploaddone)
        {
            this.Uploaddone = false;
            if (this.loadingscreen)
            {
                this.loadingscreen.SetActive(false);
            }
            PlayerPrefs.SetString("lastlevel", PlayerPrefs.GetString("lastlevel") + "_" + LevelParser._FileName);
            MainView.mee.checkLevels();
            print("xml saving done in server" + LevelParser._FileName);
            LevelEditorController.instance.ShowPublish(LevelParser._FileName + string.Empty);
            if (GameObject.Find("lvlcode"))
            {
                GameObject.Find("lvlcode").GetComponent<GUIText>().text = LevelParser._FileName;
            }
            // Same registration as localSaveFun: only a code not yet in createulevels is appended
            // along with its skybox, distance and user name. Unlike localSaveFun, this branch
            // doesn't store the XML under the code.
            if (!PlayerPrefs.GetString("createulevels").Contains(LevelParser._FileName))
            {
                print("saved level in local database=" + PlayerPrefs.GetString("createulevels"));
                if (PlayerPrefs.GetString("createulevels").Length < 2)
                {
                    PlayerPrefs.SetString("createulevels", PlayerPrefs.GetString("createulevels") + LevelParser._FileName);
                }
                else
                {
                    PlayerPrefs.SetString("createulevels", PlayerPrefs.GetString("createulevels") + "_" + LevelParser._FileName);
                }
                PlayerPrefs.SetInt(LevelParser._FileName + "skyboxnumber", Menu.skyboxnumber);
                PlayerPrefs.SetInt(LevelParser._FileName + "lvldistance", Menu.lvldistance);
                PlayerPrefs.SetString(LevelParser._FileName + "uname", PlayerPrefs.GetString(PlayerPrefManager.Last_UserName));
            }
            // Written on every successful publish, even for a code already listed, so a level
            // first saved locally now counts as published.
            PlayerPrefs.SetString(LevelParser._FileName + "ispublished", "true");
            print(string.Concat(new string[]
            {
                "dev allcreatedlevels stored=",
                PlayerPrefs.GetString("createulevels"),
                " ispublished data=",
                LevelParser._FileName,
                "ispublished"
            }));
            print("storeToServer success...");
            GameConfigs2015.myClicksfun("PublishDone");
        }
        else if (this.UploadError)
        {
            // A failed upload keeps the work through a local save, which records ispublished as
            // false for a new code.
            this.UploadError = false;
            if (this.loadingscreen)
            {
                this.loadingscreen.SetActive(false);
            }
            this.localSaveFun();
            gameConfigs.mee.jarToast("Internet Error..!");
            this.localSaveFun();
            gameConfigs.mee.jarToast("Internet error.. Level " + LevelParser._FileName + " Saved in Local..!");
            GameConfigs2015.myClicksfun("PublishERROR");
        }
    }
    private byte[] StringToUTF8ByteArray(string pXmlString)
    {
        return new UTF8Encoding().GetBytes(pXmlString);
    }
    /// <summary>
    /// Works only in the LevelEditor scene. An edited level keeps its code so the save replaces it;
    /// a new level gets a fresh random code. local true writes PlayerPrefs at once; otherwise the
    /// loading screen stays up until UpdateMeForUpLoadxMLParse sees the upload result.
    /// </summary>
    public void saveToServer(bool local)
    {
        if (Application.loadedLevelName != "LevelEditor")
        {
            print("you are not into LevelEditor saveToServer Not Works..");
            return;
        }
        this.XmlizedString = this.getallobj_str();
        if (prevCreated.lvledit)
        {
            LevelParser._FileName = prevCreated.overwriteLevelName;
            print("Same file saving Overwrite...");
        }
        else
        {
            LevelParser._FileName = this.randomIDGenerator();
            print("New file saving..." + LevelParser._FileName);
        }
        if (local)
        {
            this.localSaveFun();
        }
        else
        {
            if (this.loadingscreen)
            {
                this.loadingscreen.gameObject.SetActive(true);
            }
            this.bytes = this.StringToUTF8ByteArray(this.XmlizedString);
            this.UploadXMLDataToParse();
        }
    }
    /// <summary>
    /// Stores the XML with the code as key. The first save of a code also adds it to createulevels
    /// with its settings and ispublished false, and switches prevCreated into edit mode on that
    /// code, so the next saveToServer overwrites it instead of drawing a new code.
    /// </summary>
    private void localSaveFun()
    {
        PlayerPrefs.SetString(LevelParser._FileName, this.XmlizedString);
        if (!PlayerPrefs.GetString("createulevels").Contains(LevelParser._FileName))
        {
            print("saved prev level in local database=" + PlayerPrefs.GetString("createulevels"));
            if (PlayerPrefs.GetString("createulevels").Length < 2)
            {
                PlayerPrefs.SetString("createulevels", PlayerPrefs.GetString("createulevels") + LevelParser._FileName);
            }
            else
            {
                PlayerPrefs.SetString("createulevels", PlayerPrefs.GetString("createulevels") + "_" + LevelParser._FileName);
            }
            PlayerPrefs.SetInt(LevelParser._FileName + "skyboxnumber", Menu.skyboxnumber);
            PlayerPrefs.SetInt(LevelParser._FileName + "lvldistance", Menu.lvldistance);
            PlayerPrefs.SetString(LevelParser._FileName + "ispublished", "false");
            PlayerPrefs.SetString(LevelParser._FileName + "uname", PlayerPrefs.GetString(PlayerPrefManager.Last_UserName));
            prevCreated.overwriteLevelName = LevelParser._FileName;
            prevCreated.lvledit = true;
        }
        print(string.Concat(new object[]
        {
            "saved to local =",
            PlayerPrefs.GetString("createulevels"),
            " ",
            LevelParser._FileName,
            "uname=",
            PlayerPrefs.GetString(LevelParser._FileName + "uname")
        }));
    }
    /// <summary>
    /// Six digits, each from Random.Range(1, 9), whose integer form excludes the upper bound, so
    /// every digit is 1 to 8 and no code starts with 0, e.g. '418273'.
    /// </summary>
    private string randomIDGenerator()
    {
        return string.Concat(new string[]
        {
            UnityEngine.Random.Range(1, 9).ToString(),
            UnityEngine.Random.Range(1, 9).ToString(),
            UnityEngine.Random.Range(1, 9).ToString(),
            UnityEngine.Random.Range(1, 9).ToString(),
            UnityEngine.Random.Range(1, 9).ToString(),
            UnityEngine.Random.Range(1, 9).ToString()
        });
    }
    /// <summary>
    /// Writes every live object in MainView.allobjs as an el element inside a levels root, e.g.
    /// &lt;levels skyno='3_2'&gt;&lt;el name='Ramp' xx='1.5' yy='-2' rotz='90'
    /// /&gt;&lt;/levels&gt;. Entries whose objects were destroyed fail the Unity null test and are
    /// skipped.
    /// </summary>
    private string getallobj_str()
    {
        string text = "<levels skyno='" + Menu.skyboxnumber + "_" + Menu.lvldistance + "'>";
        print(string.Concat(new object[]
        {
            "getAllObjs=",
            MainView.allobjs,
            "_",
            MainView.allobjs.Count
        }));
        foreach (GameObject gameObject in MainView.allobjs)
        {
            if (gameObject)
            {
                text = string.Concat(new object[]
                {
                    text,
                    "<el name='",
                    gameObject.name,
                    "' xx='",
                    gameObject.transform.position.x,
                    "' yy='",
                    gameObject.transform.position.y,
                    "' rotz='",
                    gameObject.transform.eulerAngles.z,
                    "' />"
                });
            }
        }
        text += "</levels>";
        Debug.Log("Saving XML=" + text);
        return text;
    }
    private void Update()
    {
        this.UpdateMeForUpLoadxMLParse();
        // Clicks are checked against the update popup only while CloseBtn is assigned.
        if (Input.GetMouseButtonDown(0) && this.CloseBtn)
        {
            this.forerrorpop(Input.mousePosition);
        }
        // A daily challenge restarts the countdown at 23 h 59 min 60 s. If startime was false,
        // this frame only turns it back on at the sec check below, and counting starts next frame.
        if (LevelParser.dialychallenge)
        {
            LevelParser.dialychallenge = false;
            this.sec = 60f;
            this.min = 59;
            this.hou = 23;
        }
        // Each time whole seconds hit 0 with minutes left, sec refills to 60 and a minute is
        // taken. When min is 0, an hour is taken and min refills to 60, unless hou has reached 0,
        // where it stays. The text is unpadded, e.g. 23:59:7.
        if (LevelParser.startime)
        {
            this.sec -= Time.deltaTime;
            if (Mathf.Floor(this.sec) == 0f && this.min != 0)
            {
                this.sec = 60f;
                this.min--;
            }
            if (this.min == 0)
            {
                this.hou--;
                if (this.hou <= 0)
                {
                    this.hou = 0;
                }
                else
                {
                    this.min = 60;
                }
            }
            this.timedis = string.Concat(new string[]
            {
                this.hou.ToString(),
                ":",
                this.min.ToString(),
                ":",
                Mathf.Floor(this.sec).ToString()
            });
        }
        // Stops the countdown once sec runs out. Because Start leaves sec at 0, the first frame
        // takes it just below 0, and the timer stays off until a daily challenge refills it.
        if (this.sec <= 0f)
        {
            LevelParser.startime = false;
        }
        else
        {
            LevelParser.startime = true;
        }
    }
    /// <summary>
    /// Hit-tests a click in screen pixels. The update button opens the store page. The close button
    /// sets Premenu.runWithOutStop, slides the popup and both buttons to negative viewport heights
    /// below the screen over 0.5 s, and loads Menu one second later, after the slides end.
    /// </summary>
    private void forerrorpop(Vector2 poss)
    {
        if (this.updateBtn.GetComponent<GUITexture>().GetScreenRect().Contains(poss))
        {
            Application.OpenURL("market://details?id=com.example.wipeoutbikerider");
        }
        if (this.CloseBtn.GetComponent<GUITexture>().GetScreenRect().Contains(poss))
        {
            Premenu.runWithOutStop = true;
            iTween.MoveTo(this.UpdatePopup.gameObject, iTween.Hash(new object[]
            {
                "y",
                -0.45,
                "time",
                0.5f,
                "delay",
                0,
                "easetype",
                "easeInExpo"
            }));
            iTween.MoveTo(this.updateBtn.gameObject, iTween.Hash(new object[]
            {
                "y",
                -0.48,
                "time",
                0.5f,
                "delay",
                0,
                "easetype",
                "easeInExpo"
            }));
            iTween.MoveTo(this.CloseBtn.gameObject, iTween.Hash(new object[]
            {
                "y",
                -0.65,
                "time",
                0.5f,
                "delay",
                0,
                "easetype",
                "easeInExpo"
            }));
            base.Invoke("gomenuf", 1f);
        }
    }
    private void gomenuf()
    {
        Application.LoadLevel("Menu");
    }
    /// <summary>
    /// Blocking request that returns one Read of the body, at most 80 characters. All 80 array
    /// slots are appended, so unfilled ones add '\0' characters. Status codes outside 200 to 298
    /// and any exception give an empty string.
    /// </summary>
    public string GetHtmlFromUri(string resource)
    {
        string text = string.Empty;
        HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(resource);
        try
        {
            using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
            {
                if ((int)httpWebResponse.StatusCode >= 200 && (int)httpWebResponse.StatusCode < 299)
                {
                    using (StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream()))
                    {
                        char[] array = new char[80];
                        streamReader.Read(array, 0, array.Length);
                        foreach (char value in array)
                        {
                            text += value;
                        }
                    }
                }
            }
        }
        catch
        {
            return string.Empty;
        }
        return text;
    }
    /// <summary>
    /// Asks the server to count one play; a code containing '.xml' is cut at its first dot, so
    /// '123456.xml' sends '123456'. The reply only affects a log line.
    /// </summary>
    private IEnumerator hitCountPlay(string lvl)
    {
        if (lvl.Contains(".xml"))
        {
            lvl = lvl.Split(new char[]
            {
                '.'
            })[0];
        }
        WWW www = new WWW(this.countPlayedURL + lvl);
        Debug.Log("play count incrementor" + lvl);
        yield return www;
        if (www.error == null)
        {
            print("added play count +++");
        }
        yield break;
    }
    /// <summary>
    /// Shares a level code through gameConfigs.mee's native share popup; the message is the
    /// description, '. ' and the line holding the code. Nothing happens when gameConfigs.mee is
    /// missing.
    /// </summary>
    public static void shareMyLevelCode(string levelcodee)
    {
        Dictionary<string, object> data = new Dictionary<string, object>
        {
            {
                "link",
                "http://games.example/apps/moregames/share.php?game_id=com.example.stuntman3d"
            },
            {
                "name",
                "My Level code: " + levelcodee
            },
            {
                "picture",
                "http://games.example/apps/moregames/images/2697stuntman3d.jpg"
            },
            {
                "caption",
                "Stunt Man 3D -New Bike Racing Game"
            },
            {
                "description",
                "Can you Play my created level in stuntman 3D -New Bike Racing Game"
            }
        };
        if (gameConfigs.mee)
        {
            gameConfigs.mee.ShareNativePopup((string)data["link"], (string)data["caption"], data["description"] + ". " + data["name"], levelcodee);
        }
    }
    /// <summary>
    /// Compares the server's number with mycurrentVerion as integers. When they differ, it sets
    /// Premenu.runWithOutStop to false and slides the update popup and its two buttons up into
    /// view, and forerrorpop handles their clicks. A failed request leaves the popup hidden, and a
    /// reply that isn't an integer makes int.Parse throw, ending the coroutine.
    /// </summary>
    private IEnumerator getCurrentVerion()
    {
        WWW www = new WWW(this.versioncheckurl);
        Debug.Log("dev getting versionr");
        yield return www;
        if (www.error == null)
        {
            if (int.Parse(this.mycurrentVerion) != int.Parse(www.text))
            {
                print("dev got current version=" + www.text + "!==?? myveriosn=" + this.mycurrentVerion);
                Premenu.runWithOutStop = false;
                iTween.MoveTo(this.UpdatePopup.gameObject, iTween.Hash(new object[]
                {
                    "y",
                    0.62,
                    "time",
                    0.5f,
                    "delay",
                    0,
                    "easetype",
                    "easeInExpo"
                }));
                iTween.MoveTo(this.updateBtn.gameObject, iTween.Hash(new object[]
                {
                    "y",
                    0.66,
                    "time",
                    0.5f,
                    "delay",
                    0,
                    "easetype",
                    "easeInExpo"
                }));
                iTween.MoveTo(this.CloseBtn.gameObject, iTween.Hash(new object[]
                {
                    "y",
                    0.8,
                    "time",
                    0.5f,
                    "delay",
                    0,
                    "easetype",
                    "easeInExpo"
                }));
            }
        }
        yield break;
    }
}
