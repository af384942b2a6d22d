/*
 * Runs the level-complete screen. On scene start it rescales the child GUITextures, slides and
 * fades the scene's buttons and panels in with iTween, works out a time bonus from the
 * remaining-time value and the level distance, and adds half the level total to the cash saved in
 * PlayerPrefs. The score rows drawn in OnGUI live in LTRect fields that LeanTween moves in from
 * off screen, so Start must build them before OnGUI draws them. Input stays locked for three
 * seconds until Now runs. After that, Update passes a mouse press to clickcontrol, which loads the
 * menu or reloads the level and clears the static count.
 */
using UnityEngine;
public class Level_User : MonoBehaviour
{
    public static bool Isdailychallenge = true;
    bool nowclick;
    Font Textfont;
    /// <summary>
    /// Screen-space rectangles for the OnGUI rows. Start builds them off screen and LeanTween
    /// slides them into place. Which ones exist depends on Menu.Isdialymode.
    /// </summary>
    private LTRect FbGui, LevelboxGui, LevelscoreGui, FlipscoreGui, TimebonusGui, TotalscoreGui, DailychallengeGui, TimeGui;
    GameObject publishpopUp;
    GameObject succespopup;
    GameObject Confirmpopup;
    public static GameObject publishpopup;
    public static GUIText publishtext;
    float timebonus;
    float cashtoassign;
	public static string EmailString=string.Empty;
    float w, h;
    Texture2D Quit, Publish, NewlevelscoreGui, Editlevel;

    /// <summary>
    /// count is static, so it keeps its value across scene loads. A nonzero value skips the
    /// non-daily rescale in Start, and every button in clickcontrol sets it back to 0.
    /// </summary>
    public static int i = 0; public static int count = 0;
    public static float Finalminutes;
    public static float Finalseconds;
    float Minutes;
    float Seconds;
    bool TermsAccepted=false;
    GameObject publishBtn,pclosingBtn,destination;
    bool savedtoServer=false;
	bool publishit=false;
    void Start()
    {
        Debug.Log("Dailymode" + Menu.Isdialymode);
        Time.timeScale = 1.0f;
        Textfont = Resources.Load("calibrib") as Font;
        // In normal mode the rescale runs only while count is 0. Daily mode, below, rescales on
        // every Start.
        if (count == 0 && !Menu.Isdialymode)
        {
            foreach (Transform item in transform)
            {
               // Guitexscale.buttoncalculations takes the texture's inset size against a 1280x720
               // reference. The next line then reads the ydashval and zval it leaves behind.
               Guitexscale.buttoncalculations(item.GetComponent<GUITexture>().pixelInset.width, item.GetComponent<GUITexture>().pixelInset.height, 1280f, 720f);
               // Both the width and the height are divided from Screen.width. The inset also moves
               // to the origin.
               item.GetComponent<GUITexture>().pixelInset=new Rect(0,0, Screen.width/Guitexscale.ydashval, Screen.width/Guitexscale.zval);
            }
            count++;
            Minutes = Mathf.Abs(Leveltarget.roundedRestSeconds / 60);
            // The seconds part is the remainder after dividing by 60. For example, 130 remaining
            // gives 10.
            Seconds = Mathf.Abs(Leveltarget.roundedRestSeconds % 60);
            Finalminutes = Minutes;
            Finalseconds = Seconds;
        }
        if (Menu.Isdialymode)
        {
            foreach (Transform item in transform)
            {
                Guitexscale.buttoncalculations(item.GetComponent<GUITexture>().pixelInset.width, item.GetComponent<GUITexture>().pixelInset.height, 1280f, 720f);
                item.GetComponent<GUITexture>().pixelInset = new Rect(0, 0, Screen.width / Guitexscale.ydashval, Screen.width / Guitexscale.zval);
            }
        }
        w = Screen.width;
        h = Screen.height;
        GetComponent<AudioSource>().Play();
        Time.timeScale = 1.0f;
        nowclick = false;
        // The staggered delays bring the panels in first and the buttons later. Next settles at
        // 2.0 + 1 = 3 seconds, which matches the three-second Invoke of Now.
        iTween.FadeTo(GameObject.Find("Bg"), iTween.Hash("alpha", 0.3, "time", 1, "delay", 0.3, "easetype", "easeOutExpo"));
        iTween.FadeTo(GameObject.Find("Box"), iTween.Hash("alpha", 0.5, "time", 1, "delay", 0.3, "easetype", "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Moregames"), iTween.Hash("y",0, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Fb"), iTween.Hash("x", 0.17, "time", 1, "delay", 1.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("y", 0, "time", 1, "delay", 2.0, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Coins"), iTween.Hash("y", 0.86, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Footerup"), iTween.Hash("y", 0.86, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Home"), iTween.Hash("y", 0.86, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Title"), iTween.Hash("y", 0.86, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Cash"), iTween.Hash("y", 0.92, "time", 1, "delay", 2.25, "easetype", "easeOutExpo"));
        // This is the same width/35 size that OnGUI uses for its labels, so the GUIText and IMGUI
        // numbers match.
        GameObject.Find("Scorelevel").GetComponent<GUIText>().fontSize = Screen.width / 35;
        GameObject.Find("Totallevelscore").GetComponent<GUIText>().fontSize = Screen.width / 35;
        GameObject.Find("Timebonus").GetComponent<GUIText>().fontSize = Screen.width / 35;
        GameObject.Find("Flipsscore").GetComponent<GUIText>().fontSize = Screen.width / 35;
        GameObject.Find("Cash").GetComponent<GUIText>().fontSize = Screen.width / 35;

            print(Mathf.Abs(Leveltarget.roundedRestSeconds / 60) + "  aaaaaaaaaa >>  " + Mathf.Abs(Leveltarget.roundedRestSeconds % 60));
            // Menu.lvldistance picks the time limit that earns the 3000 bonus instead of 1000. Any
            // other value leaves timebonus at 0 and the Timebonus text unchanged.
            switch (Menu.lvldistance)
            {
                case 1:
                    // Both tests pass only under 40 seconds. For example, 35 gives 0 minutes and
                    // 35 seconds, so 3000. With 45, the remainder of 45 fails, so 1000.
                    if (Mathf.Abs(Leveltarget.roundedRestSeconds / 60) < 1 && Mathf.Abs(Leveltarget.roundedRestSeconds % 60) < 40)
                    {
                        GameObject.Find("Timebonus").GetComponent<GUIText>().text = "3000";
                        timebonus = 3000;
                    }
                    else
                    {
                        GameObject.Find("Timebonus").GetComponent<GUIText>().text = "1000";
                        timebonus = 1000;
                    }
                    break;
                case 2:
                    // The limit is 2*60+50 = 170 seconds, checked on the whole value.
                    if (Mathf.Abs(Leveltarget.roundedRestSeconds) < 2 * 60 + 50)
                    {
                        GameObject.Find("Timebonus").GetComponent<GUIText>().text = "3000";
                        timebonus = 3000;
                    }
                    else
                    {
                        GameObject.Find("Timebonus").GetComponent<GUIText>().text = "1000";
                        timebonus = 1000;
                    }
                    break;
                case 3:
                    // The limit is 4*60+54 = 294 seconds.
                    if (Mathf.Abs(Leveltarget.roundedRestSeconds) < 4 * 60 + 54)
                    {
                        GameObject.Find("Timebonus").GetComponent<GUIText>().text = "3000";
                        timebonus = 3000;
                    }
                    else
                    {
                        GameObject.Find("Timebonus").GetComponent<GUIText>().text = "1000";
                        timebonus = 1000;
                    }
                    break;
            
            }
            // The total is a fixed 1500, plus ten per point of Motorcycle_Controller.score, plus
            // the bonus read back from its text. For example, score 12 with bonus 3000 gives 1500
            // + 120 + 3000 = 4620.
            GameObject.Find("Totallevelscore").GetComponent<GUIText>().text = (1500 + (Motorcycle_Controller.score * 10) + int.Parse(GameObject.Find("Timebonus").GetComponent<GUIText>().text)).ToString();
            // Half of the total, in integer division, is added to the stored cash. The 4620 total
            // adds 2310.
            cashtoassign = PlayerPrefs.GetInt(gameEnum.Earnedcash) + int.Parse(GameObject.Find("Totallevelscore").GetComponent<GUIText>().text) / 2;
            // cashtoassign is a float, so it goes through ToString before int.Parse stores it as
            // an int.
            PlayerPrefs.SetInt(gameEnum.Earnedcash, int.Parse(cashtoassign.ToString()));
            GameObject.Find("Cash").GetComponent<GUIText>().text = PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();

        print("scr" + Screen.height / 5);
        // The saved position and the level target's reset flag are cleared so the next run of the
        // level starts fresh.
        triggercheck.savepos = Vector3.zero;
        Leveltarget.isreset = true;
        // Clicks are ignored until Now sets nowclick after three seconds, while the buttons are
        // still moving in.
        Invoke("Now",3f);
         // The rectangles start at 1.5 screen widths to the right, or to the left for Fb, so they
         // begin off screen. Every size and position is taken from the width, so the layout scales
         // with it.
         FbGui = new LTRect(-1.5f*w , w/2.5f, w/7f, w/6f);
         LevelboxGui = new LTRect(1.5f*w , w/8f, w/3f, w/2.75f);
         LevelscoreGui = new LTRect(1.5f*w , w/5.65f, w/3f, w/2.75f);
         FlipscoreGui = new LTRect(1.5f*w , w/4.3f, w/3f, w/2.75f);
         TimebonusGui = new LTRect(1.5f*w , w/3.5f, w/3f, w/2.75f);
         TotalscoreGui = new LTRect(1.5f*w , w/2.9f, w/3f, w/2.75f);
         // Daily mode moves only DailychallengeGui, TimeGui and TotalscoreGui. OnGUI draws only
         // those, so both methods depend on Menu.Isdialymode not changing after Start.
         if (Menu.Isdialymode)
         {
             iTween.FadeTo(GameObject.Find("DailyChallenge"), iTween.Hash("alpha", 0.2, "time", 0.2, "delay", 0.5, "easetype", "easeInExpo"));
             iTween.FadeTo(GameObject.Find("Congrats"), iTween.Hash("alpha", 0.5f, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
             DailychallengeGui = new LTRect(1.5f * w, w / 3.5f, w / 6f, w / 6f);
             LeanTween.move(DailychallengeGui, new Vector2(w * 0.25f, w / 3.5f), 1.5f, new object[] { "ease", LeanTweenType.easeOutQuad });
             TimeGui = new LTRect(1.5f * w, w / 3.5f, w / 6f, w / 6f);
             LeanTween.move(TimeGui, new Vector2(w * 0.55f, w / 3.5f), 1.5f, new object[] { "ease", LeanTweenType.easeOutQuad });
             LeanTween.move(TotalscoreGui, new Vector2(w / 1.6f, w / 2.355f), 1.5f, new object[] { "ease", LeanTweenType.easeOutQuad });
            
         }
         else
         {
             iTween.FadeTo(GameObject.Find("DailyChallenge"), iTween.Hash("alpha", 0.0, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
             iTween.FadeTo(GameObject.Find("Congrats"), iTween.Hash("alpha", 0, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
             // Replay slides in only outside daily mode and finishes at 2.5 + 0.5 = 3 seconds.
             iTween.MoveTo(GameObject.Find("Replay"), iTween.Hash("y", 0, "time", 0.5f, "delay", 2.5, "easetype", "easeOutExpo"));

             // These rows share one x of w/3.5 and keep the y each was built with, so only x
             // changes over three seconds.
             LeanTween.move(LevelscoreGui, new Vector2(w / 3.5f, w / 5.65f), 3f, new object[] { "ease", LeanTweenType.easeOutQuad });
             LeanTween.move(FlipscoreGui, new Vector2(w / 3.5f, w / 4.3f), 3f, new object[] { "ease", LeanTweenType.easeOutQuad });
             LeanTween.move(TimebonusGui, new Vector2(w / 3.5f, w / 3.5f), 3f, new object[] { "ease", LeanTweenType.easeOutQuad });
             LeanTween.move(TotalscoreGui, new Vector2(w / 3.5f, w / 2.9f), 3f, new object[] { "ease", LeanTweenType.easeOutQuad });
             LeanTween.move(FbGui, new Vector2(0.18f*w, w / 2.5f), 3f, new object[] { "ease", LeanTweenType.easeOutQuad });
             LeanTween.move(LevelboxGui, new Vector2(w / 11f, w / 8f), 3f, new object[] { "ease", LeanTweenType.easeOutQuad });
         }
            Invoke("adddelay", 3.0f);
            
    }
    
    void adddelay()
    {

    }
    void Now()
    {
        nowclick = true;
    }
    void Update()
    {
        // A press counts only after the three-second lock and while gameConfigs.ismoreGamesShowing
        // is false.
        if (Input.GetMouseButtonDown(0) && nowclick&&!gameConfigs.ismoreGamesShowing)
        {
            clickcontrol(Input.mousePosition);
        }
    }

    void clickcontrol(Vector2 pos)
    {
        // Each button is tested against its GUITexture screen rectangle. The tests are separate
        // ifs, so overlapping rectangles could all respond to one press.
        if (GameObject.Find("Next").guiTexture.GetScreenRect().Contains(pos))
        {
            // The flag is set before Menu loads, so that scene can tell it was reached by
            // finishing the level.
            Menu.islevelcomplete = true;
            Application.LoadLevel("Menu");
			 // Clearing count lets the next level-complete Start rescale the textures again.
			 count = 0;
            
        }
        if (GameObject.Find("Home").guiTexture.GetScreenRect().Contains(pos))
        {
            Application.LoadLevel("Menu");
			 count = 0;
        }
        if (GameObject.Find("Replay").guiTexture.GetScreenRect().Contains(pos))
        {
            // Replay reloads whichever scene is open now.
            Application.LoadLevel(Application.loadedLevelName);
			 count = 0;
        }
        
        if (GameObject.Find("Fb").guiTexture.GetScreenRect().Contains(pos))
        {
            
        }
        

    }
    void OnGUI()
    {

        // The style is rebuilt on each OnGUI call, with no padding, the loaded calibrib font and
        // white text.
        GUIStyle guiStyle = new GUIStyle();
		guiStyle.padding= new RectOffset(0 ,0 ,0 ,0);
        guiStyle.font = Textfont;
        guiStyle.fontSize = Screen.width / 35;
        guiStyle.normal.textColor = Color.white;
        if (!Menu.Isdialymode)
        {
            // The level box background reuses the texture of the LevelscoreGui object in the
            // scene.
            GUI.DrawTexture(LevelboxGui.rect, GameObject.Find("LevelscoreGui").guiTexture.texture);
            if (GUI.Button(FbGui.rect, GameObject.Find("Fb").guiTexture.texture, guiStyle))
            {
                
            }
            GUI.Label(LevelscoreGui.rect, 1500 + "", guiStyle);
            GUI.Label(FlipscoreGui.rect, (Motorcycle_Controller.score * 10) + "", guiStyle);
            GUI.Label(TimebonusGui.rect, timebonus + "", guiStyle);
            // This shown total starts from Leveltarget.Scoretoassign, while the stored total in
            // Start starts from a fixed 1500.
            GUI.Label(TotalscoreGui.rect,(Leveltarget.Scoretoassign+ (Motorcycle_Controller.score * 10) + timebonus )+ "", guiStyle);
        }
        else
        {
            GUI.DrawTexture(DailychallengeGui.rect, GameObject.Find("Bonus").guiTexture.texture as Texture2D);
            GUI.DrawTexture(TimeGui.rect, GameObject.Find("Time").guiTexture.texture as Texture2D);
            // Daily mode shows the remaining time as minutes : seconds in the total-score slot,
            // not a score.
            GUI.Label(TotalscoreGui.rect, Mathf.Abs(Leveltarget.roundedRestSeconds / 60) + " : " + Mathf.Abs(Leveltarget.roundedRestSeconds % 60) + "", guiStyle);
        }
		
		
    }
    
}
