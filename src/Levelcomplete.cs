/*
 * Runs the level-complete screen: Start scores the finished run, adds half the total to saved
 * cash, and slides the result panels and buttons in with LeanTween. Input comes two ways: Update
 * hit-tests GUITexture screen rects and hands clicks to clickcontrol, while OnGUI draws tweened
 * LTRect buttons that run the same actions. Publishing uploads the level once through LevelParser,
 * and only while the terms toggle is accepted. Leaving for the editor goes through Leveleditretry,
 * which restores the edit cameras and destroys this component. Static fields carry the best time
 * and the scale-once counter from one completion to the next.
 */
using UnityEngine;

public class Levelcomplete : MonoBehaviour 

{

	/// <summary>
	/// Set false in Start and read nowhere in the shown methods.
	/// </summary>
	bool nowclick;
	Font Textfont;
	/// <summary>
	/// Time bonus chosen in Start from Menu.lvldistance: 3000 for a fast run, otherwise 1000. Any
	/// other distance leaves it at 0.
	/// </summary>
	float timebonus;
	static GUIText publishtext;
	/// <summary>
	/// Saved cash plus half the total score, held as a float and written back as an int.
	/// </summary>
	float cashtoassign;
	
	/// <summary>
	/// Screen rects that LeanTween moves and OnGUI reads every frame. Start creates each one off
	/// screen, and its tween brings it into view.
	/// </summary>
	LTRect FbGui;
	LTRect LevelboxGui;
	LTRect LevelscoreGui;
	LTRect FlipscoreGui;
	LTRect TimebonusGui;
	LTRect TotalscoreGui;
	LTRect HomeGui;
	LTRect FooterGui;
	LTRect CoinsGui;
	LTRect MoregamesGui;
	LTRect EditlevelGui;
	LTRect TotalcoinsGui;
	LTRect PublishGui;
	LTRect TermsGui;
	LTRect ConditionlinkGui;
	GameObject Confirmationpopup;
	GameObject succespopup;
	GameObject Confirmpopup;
	float w;
	float h;

	
	Texture2D Quit;
	Texture2D Publish;
	Texture2D NewlevelscoreGui ;
	Texture2D Editlevel;
	/// <summary>
	/// Static counter that lets the GUITexture rescaling in Start run only once. Home, Create new
	/// and Replay reset it to 0 so the next completion scales again.
	/// </summary>
	static int i;
	static GameObject publishpopup=null;



	static int Publishcount;
	/// <summary>
	/// Static best time. It survives between completions while i stays nonzero, and it is shown in
	/// the level score label.
	/// </summary>
	static float Finalminutes;
	static float Finalseconds;
	float Minutes;
	float Seconds;
	 /// <summary>
	 /// Mirrors the terms toggle. Publishing runs only while this is true.
	 /// </summary>
	 bool TermsAccepted=true;
	GameObject publishBtn;
	GameObject pclosingBtn;
	GameObject destination;
	/// <summary>
	/// Set after the first publish, so saveToServer runs at most once for this component.
	/// </summary>
	bool savedtoServer;
 	bool publishit;
	bool hidebutton;

	void Start ()

	{ 

		// Restores normal time flow, which the tweens and Invoke need to advance.
		Time.timeScale=1;
		publishit=false;
		hidebutton=false;
		TermsAccepted=true;
		Publishcount=0;
		publishpopup=GameObject.Find("publishsuccses");
	  	Textfont=Resources.Load("calibrib") as Font;
		Confirmationpopup=GameObject.Find("conformationPage");
		succespopup=GameObject.Find("spublish");
		Confirmpopup=GameObject.Find("Confirmpopup");
		// Shows every child GUITexture of this popup. Leveleditretry hides them again.
		foreach(Transform popupGuiCompo in this.transform) {
		popupGuiCompo.GetComponent<GUITexture>().enabled=true;
		}
// Each pass reads the current pixelInset, so a second pass would rescale sizes that are already
// scaled. The static counter stops that.
if(i==0)
{
			i++;
		foreach(Transform	GuiCompo in transform) 
			{  
						float width1=GuiCompo.GetComponent<GUITexture>().pixelInset.width;
						float height1=GuiCompo.GetComponent<GUITexture>().pixelInset.height;
						// Works from a 1280x720 reference. The new width is Screen.width/ydashval
						// and the new height is Screen.width/zval, so both follow screen width.
						Guitexscale.buttoncalculations(width1,height1,1280f,720f);
						GuiCompo.GetComponent<GUITexture>().pixelInset=new Rect(0f,0f,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
						
			}

						 
			foreach(Transform conformation in Confirmpopup.transform ) 
			{
						float width1=conformation.GetComponent<GUITexture>().pixelInset.width;
						float height1=conformation.GetComponent<GUITexture>().pixelInset.height;
						Guitexscale.buttoncalculations(width1,height1,1280f,720f);
						conformation.GetComponent<GUITexture>().pixelInset=new Rect(0f,0f,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
						// The confirm popup children are rescaled but kept hidden until something
						// else enables them.
						conformation.GetComponent<GUITexture>().enabled=false;
						

			}

			
			foreach(Transform conformation1 in Confirmationpopup.transform) 
			{
						float width2=conformation1.GetComponent<GUITexture>().pixelInset.width;
						float height2=conformation1.GetComponent<GUITexture>().pixelInset.height;
						Guitexscale.buttoncalculations(width2,height2,1280f,720f);
						conformation1.GetComponent<GUITexture>().pixelInset=new Rect(0f,0f,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
						
						
			}



		// Seeds the best time with this run's time, so on a first completion the comparison below
		// picks the current time.
		Minutes=Mathf.Abs(Leveltarget.roundedRestSeconds/60);
		Seconds=Mathf.Abs(Leveltarget.roundedRestSeconds%60);
		Finalminutes=Minutes;
		Finalseconds=Seconds;
}


	
// The level-code text is static because clickcontrol and OnGUI tween it and share its text.
publishtext=GameObject.Find("lvlcode").GetComponent<GUIText>();
		
publishtext.fontSize=Screen.width/45;
		
        Quit= Resources.Load("Publish/Quit")as Texture2D;

        Publish= Resources.Load("Publish/Publish")as Texture2D;

        NewlevelscoreGui= Resources.Load("Publish/NewlevelscoreGui")as Texture2D;

        Editlevel= Resources.Load("Publish/Editlevel")as Texture2D;

       

		// Swaps in the publish-screen textures. OnGUI later reads these textures back to draw its
		// buttons.
		GameObject.Find("Fb").GetComponent<GUITexture>().texture = Publish;

		GameObject.Find("LevelscoreGui").GetComponent<GUITexture>().texture = NewlevelscoreGui;

        GameObject.Find("Next").GetComponent<GUITexture>().texture = Editlevel;

		w = Screen.width;
		
		h = Screen.height;


		Time.timeScale=1;
		nowclick=false;


		GameObject.Find("Scorelevel").GetComponent<GUIText>().fontSize=Screen.width/35;

		GameObject.Find("Totallevelscore").GetComponent<GUIText>().fontSize=Screen.width/35;
		
		GameObject.Find("Timebonus").GetComponent<GUIText>().fontSize=Screen.width/35;

		GameObject.Find("Flipsscore").GetComponent<GUIText>().fontSize=Screen.width/35;

		GameObject.Find("Cash").GetComponent<GUIText>().fontSize=Screen.width/35;

         // True when the stored best time is shorter than this run. Example: best 1:10 (70 s) and
         // this run 95 s gives true, so the best is kept. A 60 s run gives false, so both fields
         // take 1 and 0.
         bool slower=Finalminutes*60+Finalseconds<Mathf.Abs(Leveltarget.roundedRestSeconds);
         if(slower)
         {
         	Finalminutes=Finalminutes;
         }
         else
         {
		Finalminutes=Mathf.Abs(Leveltarget.roundedRestSeconds/60);
		 }

		 if(slower)
         {
         	Finalseconds=Finalseconds;
         }
         else
         {
		Finalseconds=Mathf.Abs(Leveltarget.roundedRestSeconds%60);
		 }

		switch(Menu.lvldistance)
		{

			case 1:

			// Short distance gets the top bonus only under 1 minute with fewer than 40 seconds, so
			// a 39 s run earns 3000 and a 45 s run earns 1000.
			timebonus=Mathf.Floor(Mathf.Abs(Leveltarget.roundedRestSeconds/60))<1&&Mathf.Floor(Mathf.Abs(Leveltarget.roundedRestSeconds%60))<40?3000:1000;

			GameObject.Find("Timebonus").GetComponent<GUIText>().text=timebonus.ToString();

			break;

			case 2:

			// Medium distance gets the top bonus under 170 s.
			timebonus=Mathf.Abs(Leveltarget.roundedRestSeconds)<2*60+50?3000:1000;

			GameObject.Find("Timebonus").GetComponent<GUIText>().text=timebonus.ToString();

			break;

			case 3:
			
			// Long distance gets the top bonus under 294 s.
			timebonus=Mathf.Abs(Leveltarget.roundedRestSeconds)<4*60+54?3000:1000;

			GameObject.Find("Timebonus").GetComponent<GUIText>().text=timebonus.ToString();

			break;

		}


		// Total is 1000 + score*10 + bonus, and the bonus is parsed back from the Timebonus text.
		// Example: score 50 with bonus 3000 gives 1000+500+3000 = 4500. For an unlisted distance,
		// this parses whatever text the label already had.
		GameObject.Find("Totallevelscore").GetComponent<GUIText>().text=(1000+Motorcycle_Controller.score*10+int.Parse(GameObject.Find("Timebonus").GetComponent<GUIText>().text)).ToString();

        // The total is an int, so half of it rounds down before being added. Example: 200 saved
        // with a total of 4500 gives 200+2250 = 2450.
        cashtoassign=(PlayerPrefs.GetInt(gameEnum.Earnedcash))+int.Parse(GameObject.Find("Totallevelscore").GetComponent<GUIText>().text)/2;

        // The float is turned into a string and parsed as an int, which works only when it holds a
        // whole number.
        PlayerPrefs.SetInt(gameEnum.Earnedcash,int.Parse(cashtoassign.ToString()));

		GameObject.Find("Cash").GetComponent<GUIText>().text=PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();


		print("scr"+Screen.height/5);

        // Clears a saved position and raises Leveltarget's reset flag before the screen animates
        // in.
        triggercheck.savepos=Vector3.zero;

       	Leveltarget.isreset=true;

		// Score rows start at x = 1.5w, beyond the right edge. Header and footer parts start 1.5w
		// above or below the screen.
		LevelboxGui= new LTRect( 1.5f*w, w/8f, w/3 , w/4);

		LevelscoreGui= new LTRect(1.5f*w , w/5.65f, w/3 , w/2.75f);

		FlipscoreGui= new LTRect(1.5f*w , w/4.3f, w/3 , w/2.75f);

		TimebonusGui= new LTRect(1.5f*w , w/3.5f, w/3 , w/2.75f);

		TotalscoreGui= new LTRect(1.5f*w , w/2.9f, w/3 , w/2.75f);

		HomeGui= new LTRect(0f*w , -1.5f*w, w/20 , w/20);

		FooterGui= new LTRect(0.05f*w , -1.5f*w, w/1.36f , w/20);

		CoinsGui= new LTRect(0.79f*w , -1.5f*w, w/3.8f , w/20);

		MoregamesGui= new LTRect(0.2f*w , 1.5f*w, w/3.22f , w/19);

		EditlevelGui= new LTRect(0.53f*w , 1.5f*w, w/3.22f , w/19);

		TotalcoinsGui= new LTRect(0.84f*w , -1.5f*w, w/4 , w/20);

		PublishGui= new LTRect(0.15f*w , 1.5f*w, w/3.22f , w/19);
		
		TermsGui= new LTRect(0.03f*w , 1.5f*w, w/3.22f , w/19);
		
		ConditionlinkGui= new LTRect(0.13f*w , 1.5f*w, w/3.22f , w/19);

		// Every slide-in tween runs for 2 seconds. Targets are fractions of width and height, so
		// the layout follows the screen size.
		LeanTween.move(HomeGui,new Vector2(0f*w, 0.045f*h), 2f, new object[]{"ease",LeanTweenType.easeOutQuad}); 

        LeanTween.move(FooterGui,new Vector2(0.05f*w, 0.045f*h), 2f, new object[]{"ease",LeanTweenType.easeOutQuad}); 

        LeanTween.move(CoinsGui,new Vector2(0.79f*w, 0.045f*h), 2f, new object[]{"ease",LeanTweenType.easeOutQuad}); 

        LeanTween.move(MoregamesGui,new Vector2(0.2f*w, 0.92f*h), 2f, new object[]{"ease",LeanTweenType.easeOutQuad}); 

        LeanTween.move(EditlevelGui,new Vector2(0.53f*w, 0.92f*h), 2f, new object[]{"ease",LeanTweenType.easeOutQuad}); 

        LeanTween.move(TotalcoinsGui,new Vector2(0.84f*w, 0.06f*h), 2f, new object[]{"ease",LeanTweenType.easeOutQuad}); 

        LeanTween.move(PublishGui,new Vector2(0.15f*w, 0.80f*h), 2f, new object[]{"ease",LeanTweenType.easeOutExpo});

        LeanTween.move(TermsGui,new Vector2(0.03f*w, 0.7f*h), 2f, new object[]{"ease",LeanTweenType.easeOutQuad});
        
        LeanTween.move(ConditionlinkGui,new Vector2(0.13f*w, 0.7f*h), 2f, new object[]{"ease",LeanTweenType.easeOutQuad});

        LeanTween.move(LevelboxGui,new Vector2(w/11f, w/8), 2f, new object[]{"ease",LeanTweenType.easeOutQuad}); 

		LeanTween.move(LevelscoreGui,new Vector2(w/3.5f, w/5.65f), 2f, new object[]{"ease",LeanTweenType.easeOutQuad});

		LeanTween.move(FlipscoreGui,new Vector2(w/3.5f, w/4.3f), 2f, new object[]{"ease",LeanTweenType.easeOutQuad});

		LeanTween.move(TimebonusGui,new Vector2(w/3.5f, w/3.5f), 2f, new object[]{"ease",LeanTweenType.easeOutQuad}); 

		LeanTween.move(TotalscoreGui,new Vector2(w/3.5f, w/2.9f), 2f, new object[]{"ease",LeanTweenType.easeOutQuad}); 

		// Calls adddelay 3 seconds after Start.
		Invoke("adddelay",3);

	}


	void adddelay()
	{
	}	
	void Update()
	{
		// Clicks are ignored while the more-games overlay is shown.
		if(Input.GetMouseButtonDown(0) && !gameConfigs.ismoreGamesShowing)
		{
			clickcontrol(Input.mousePosition);
		}
	}

 /// <summary>
 /// Each test is an independent if on a GUITexture screen rect, so one click can fire every control
 /// whose rect contains it. GameObject.Find is repeated on every click.
 /// </summary>
 void clickcontrol(Vector2 pos)
	{

		                 if(GameObject.Find("Terms").GetComponent<GUITexture>().GetScreenRect().Contains(pos)) 
		{

			Application.OpenURL("http://www.game-site.example/terms.html");
		}
 
   
		// Going back to edit slides the publish popup and level code down off screen before
		// Leveleditretry tears this screen down.
		if(GameObject.Find("Next").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
 
		{
			iTween.MoveTo(publishpopup.gameObject, iTween.Hash("y",-0.5,"time",0.5f,"delay",0,"easetype",iTween.EaseType.easeOutExpo));
			
			iTween.MoveTo(publishtext.gameObject, iTween.Hash("y",-0.5,"time",0.5f,"delay",0,"easetype",iTween.EaseType.easeOutExpo));

          	Leveleditretry();
          	
          	hidebutton=false;
          	
			BodyTriggerCs.Islevelcompleted=false;
		}
 

		// Leaving for the menu clears the completion flags and resets i, so the next completion
		// rescales its GUI and starts a new best time.
		if(GameObject.Find("Home").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			Application.LoadLevel("Menu");
			hidebutton=false;
			BodyTriggerCs.Islevelcompleted=false;

			BodyTriggerCs.EditorlevelComplete=false;

			i=0;

		}

		// Hands the level code shown in the text to LevelParser for sharing.
		if(GameObject.Find("Share").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			LevelParser.shareMyLevelCode(publishtext.text);
		}

		// Sets the menu flags so Menu starts a new level instead of showing completion.
		if(GameObject.Find("Createnew").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			Application.LoadLevel("Menu");

			Menu.Iscreatenew=true;

			Menu.islevelcomplete=false;

			i=0;

		}

		if(GameObject.Find("Replay").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			iTween.MoveTo(publishpopup.gameObject, iTween.Hash("y",-0.5,"time",0.5f,"delay",0,"easetype",iTween.EaseType.easeOutExpo));
			
			iTween.MoveTo(publishtext.gameObject, iTween.Hash("y",-0.5,"time",0.5f,"delay",0,"easetype",iTween.EaseType.easeOutExpo));


		Leveleditretry();
		
		hidebutton=false;
			
			BodyTriggerCs.Islevelcompleted=false;

			i=0;
		}


		// The toggle state is read from the texture name: "Select" means accepted and switches to
		// Deselect. Publish fades to 0.2 alpha when unticked and 0.5 when ticked. Re-accepting
		// also resets Publishcount.
		if(GameObject.Find("Selectbutton").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
	
			if(GameObject.Find("Selectbutton").GetComponent<GUITexture>().texture.name=="Select")
			{
				GameObject.Find("Selectbutton").GetComponent<GUITexture>().texture = Resources.Load("Leveleditortexture/Deselect") as Texture2D;

				TermsAccepted=false;

				iTween.FadeTo(GameObject.Find("Fb"), iTween.Hash("alpha",0.2,"time",0.25,"delay",0.3,"easetype",iTween.EaseType.easeOutExpo));	
			}
			else
			{
			GameObject.Find("Selectbutton").GetComponent<GUITexture>().texture = Resources.Load("Leveleditortexture/Select") as Texture2D;

			Publishcount=0;

			TermsAccepted=true;

			iTween.FadeTo(GameObject.Find("Fb"), iTween.Hash("alpha",0.5,"time",0.25,"delay",0.3,"easetype",iTween.EaseType.easeInExpo));
			}

		}

		// Publish works only with terms accepted and only before the first upload. It slides the
		// score rows off to the left, moves the buttons away and brings the create-new button in.
		if(GameObject.Find("Fb").GetComponent<GUITexture>().GetScreenRect().Contains(pos) )
		{
			
          if(TermsAccepted){
         	if(!savedtoServer){
       		print("aaaa");
			publishit=true;
			hidebutton=true;
			Publishcount ++;
			LeanTween.move(LevelscoreGui,new Vector2(-w, w/5.65f), 0.5f, new object[]{"ease",LeanTweenType.easeOutQuad}); 

		    LeanTween.move(FlipscoreGui,new Vector2(-w, w/4.3f), 0.5f, new object[]{"ease",LeanTweenType.easeOutQuad});

		    LeanTween.move(TimebonusGui,new Vector2(-w, w/3.5f), 0.5f, new object[]{"ease",LeanTweenType.easeOutQuad}); 

		    LeanTween.move(TotalscoreGui,new Vector2(-w, w/2.9f), 0.5f, new object[]{"ease",LeanTweenType.easeOutQuad}); 

		    LeanTween.move(LevelboxGui,new Vector2(-w, w/8f), 0.5f, new object[]{"ease",LeanTweenType.easeOutQuad}); 

		      // Fb gets two iTween moves: this one waits 1.25 s and the one below waits 0.3 s.
		      iTween.MoveTo(GameObject.Find("Fb"), iTween.Hash("x",-1.5,"time",1,"delay",1.25,"easetype",iTween.EaseType.easeOutExpo));

        	iTween.MoveTo(GameObject.Find("Moregames"), iTween.Hash("y",-1.5,"time",1,"delay",1.25,"easetype",iTween.EaseType.easeInExpo));


        	iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("y",-1.5,"time",1,"delay",1.25,"easetype",iTween.EaseType.easeInExpo));
      		
      		iTween.MoveTo(GameObject.Find("Terms"), iTween.Hash("x",-1.5,"time",0.2,"delay",0.3,"easetype",iTween.EaseType.easeInExpo));

      		iTween.MoveTo(GameObject.Find("Selectbutton"), iTween.Hash("x",-1.5,"time",0.2,"delay",0.3,"easetype",iTween.EaseType.easeInExpo));

      		iTween.MoveTo(GameObject.Find("Fb"), iTween.Hash("x",-1.5,"time",0.2,"delay",0.3,"easetype",iTween.EaseType.easeInExpo));

      		iTween.MoveTo(GameObject.Find("Createnew"), iTween.Hash("y",0.01f,"time",1,"delay",1.25,"easetype",iTween.EaseType.easeOutExpo));
        	
			savedtoServer=true;
			
			// savedtoServer is set before the upload call, so another click cannot start a second
			// upload.
			LevelParser.mee.saveToServer(false);
       	}

       	}

		}


	
			

	}
	/// <summary>
	/// Runs several times per frame. The styles are rebuilt each call, and each draw looks up its
	/// texture from a scene GUITexture.
	/// </summary>
	void OnGUI()
	{

	
		GUIStyle guiStyle=new GUIStyle();

		guiStyle.padding=new RectOffset(0,0,0,0);

		guiStyle.font=Textfont;

		guiStyle.fontSize=Screen.width/35;

		guiStyle.normal.textColor=Color.white;

		GUIStyle guiStyle1=new GUIStyle();
		
		guiStyle1.fontSize=Screen.width/35;
		
		guiStyle1.normal.textColor=Color.blue;
		
		guiStyle1.fontStyle=FontStyle.Bold;

	   	        
		GUI.DrawTexture(LevelboxGui.rect,GameObject.Find("LevelscoreGui").GetComponent<GUITexture>().texture,ScaleMode.StretchToFill);

		GUI.DrawTexture(FooterGui.rect,GameObject.Find("Footerup").GetComponent<GUITexture>().texture,ScaleMode.StretchToFill);

		GUI.DrawTexture(CoinsGui.rect,GameObject.Find("Coins").GetComponent<GUITexture>().texture,ScaleMode.StretchToFill);
		
        // GUI.Button fires on release, while Update fires on press. Both routes run the same
        // actions for controls that have both a GUITexture and an LTRect.
        if(GUI.Button(HomeGui.rect, GameObject.Find("Home").GetComponent<GUITexture>().texture, guiStyle))
        {
        	Application.LoadLevel("Menu");
			hidebutton=false;
			BodyTriggerCs.Islevelcompleted=false;
			BodyTriggerCs.EditorlevelComplete=false;
			i=0;
        }

        if(GUI.Button(MoregamesGui.rect, GameObject.Find("Moregames").GetComponent<GUITexture>().texture, guiStyle))
        {
        	gameConfigs.moreGames();
        }

        if(GUI.Button(EditlevelGui.rect, GameObject.Find("Next").GetComponent<GUITexture>().texture, guiStyle))
        {
        	iTween.MoveTo(publishpopup.gameObject, iTween.Hash("y",-0.5,"time",0.5f,"delay",0,"easetype",iTween.EaseType.easeOutExpo));
			
			iTween.MoveTo(publishtext.gameObject, iTween.Hash("y",-0.5,"time",0.5f,"delay",0,"easetype",iTween.EaseType.easeOutExpo));

        	Leveleditretry();
        	hidebutton=false;
        	BodyTriggerCs.Islevelcompleted=false;
        }

        // TermsAccepted is tested after GUI.Button, so the button still draws and takes the click
        // when publishing is blocked.
        if(GUI.Button(PublishGui.rect, GameObject.Find("Fb").GetComponent<GUITexture>().texture, guiStyle) && TermsAccepted)
        {		
        	if(!savedtoServer){
       		print("aaaa");
			publishit=true;
			hidebutton=true;
			Publishcount++;
			LeanTween.move(LevelscoreGui,new Vector2(-w, w/5.65f), 0.5f, new object[]{"ease",LeanTweenType.easeOutQuad}); 

		    LeanTween.move(FlipscoreGui,new Vector2(-w, w/4.3f), 0.5f, new object[]{"ease",LeanTweenType.easeOutQuad});

		    LeanTween.move(TimebonusGui,new Vector2(-w, w/3.5f), 0.5f, new object[]{"ease",LeanTweenType.easeOutQuad}); 

		    LeanTween.move(TotalscoreGui,new Vector2(-w, w/2.9f), 0.5f, new object[]{"ease",LeanTweenType.easeOutQuad}); 

		    LeanTween.move(LevelboxGui,new Vector2(-w, w/8), 0.5f, new object[]{"ease",LeanTweenType.easeOutQuad}); 

		    // Unlike the clickcontrol route, this also slides the publish, terms and link rects
		    // off to the left. The more-games and edit rects move down to y = w.
		    LeanTween.move(PublishGui,new Vector2(-w, w/3.5f), 0.5f, new object[]{"ease",LeanTweenType.easeOutQuad}); 
		   
		    LeanTween.move(TermsGui,new Vector2(-w, w/2.9f), 0.5f, new object[]{"ease",LeanTweenType.easeOutQuad});
   
		    LeanTween.move(ConditionlinkGui,new Vector2(-w, w/8f), 0.5f, new object[]{"ease",LeanTweenType.easeOutQuad}); 
   		
   			LeanTween.move(MoregamesGui,new Vector2(0.2f*w, w), 0.5f, new object[]{"ease",LeanTweenType.easeOutQuad}); 

   	    	LeanTween.move(EditlevelGui,new Vector2(0.53f*w,w), 0.5f, new object[]{"ease",LeanTweenType.easeOutQuad}); 
      		
      		iTween.MoveTo(GameObject.Find("Terms"), iTween.Hash("x",-1.5,"time",0.2,"delay",0.3,"easetype",iTween.EaseType.easeInExpo));

      		iTween.MoveTo(GameObject.Find("Selectbutton"), iTween.Hash("x",-1.5,"time",0.2,"delay",0.3,"easetype",iTween.EaseType.easeInExpo));

      		iTween.MoveTo(GameObject.Find("Fb"), iTween.Hash("x",-1.5,"time",0.2,"delay",0.3,"easetype",iTween.EaseType.easeInExpo));

      		iTween.MoveTo(GameObject.Find("Createnew"), iTween.Hash("y",0.01f,"time",1,"delay",1.25,"easetype",iTween.EaseType.easeOutExpo));
        	
			savedtoServer=true;
			
			LevelParser.mee.saveToServer(false);
       	}

        }


        // This route toggles on TermsAccepted, while clickcontrol toggles on the texture name.
        // Both set the same texture and flag.
        if(GUI.Button(TermsGui.rect, GameObject.Find("Selectbutton").GetComponent<GUITexture>().texture, guiStyle))
        {
        	if(TermsAccepted)
        	{
        		GameObject.Find("Selectbutton").GetComponent<GUITexture>().texture = Resources.Load("Leveleditortexture/Deselect") as Texture2D;

				TermsAccepted=false;

				iTween.FadeTo(GameObject.Find("Fb"), iTween.Hash("alpha",0.2,"time",0.25,"delay",0.3,"easetype",iTween.EaseType.easeOutExpo));
        	}
        	else{
        		GameObject.Find("Selectbutton").GetComponent<GUITexture>().texture = Resources.Load("Leveleditortexture/Select") as Texture2D;

				Publishcount=0;

				TermsAccepted=true;

				iTween.FadeTo(GameObject.Find("Fb"), iTween.Hash("alpha",0.5,"time",0.25,"delay",0.3,"easetype",iTween.EaseType.easeInExpo));
			}

        }
        
          if(GUI.Button(ConditionlinkGui.rect, GameObject.Find("Terms").GetComponent<GUITexture>().texture, guiStyle))
        {
        	Application.OpenURL("http://www.game-site.example/terms.html");
        }	

        // The coin total is read from PlayerPrefs every frame, so it shows the cash saved in
        // Start.
        GUI.Label(TotalcoinsGui.rect, PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString(), guiStyle1);

        // Shows the best time. The flip row below shows this run's time.
        GUI.Label(LevelscoreGui.rect, Finalminutes+" : "+Finalseconds, guiStyle);
        
        GUI.Label(FlipscoreGui.rect, Mathf.Abs(Leveltarget.roundedRestSeconds/60)+" : "+Mathf.Abs(Leveltarget.roundedRestSeconds%60), guiStyle);
        
        GUI.Label(TimebonusGui.rect, timebonus.ToString(), guiStyle);
        
        // This total uses Leveltarget.Scoretoassign where Start used a fixed 1000, so the two
        // totals match only when Scoretoassign is 1000.
        GUI.Label(TotalscoreGui.rect, (Leveltarget.Scoretoassign+Motorcycle_Controller.score*10+timebonus).ToString(), guiStyle);

	}
	  /// <summary>
	  /// Returns to the level editor: editor camera on, completion camera off, completion setup
	  /// moved to x = -1000 and the completion object back to x = -1.5. Both the edit button and
	  /// the replay button call it.
	  /// </summary>
	  void Leveleditretry()
	{
		BodyTriggerCs.EditorlevelComplete=false;

		MainView.nowinTestMode=false;

		GameObject.Find("Camera").GetComponent<Camera>().enabled=true;
  		// A new RTCameraController is added on every call, one per return to the editor.
  		GameObject.Find("Camera").AddComponent<RTCameraController>();
  		GameObject.Find("Completecamera").GetComponent<Camera>().enabled=false;
  		GameObject.Find("Levelcompletesetup").transform.position=new Vector3(-1000,0,0);
  		GameObject.Find("Levelcompleteobj").transform.position=new Vector3(-1.5f,0,0);

  		
  		GameObject.Find("Completecamera").GetComponent<Loopmove>().enabled=false;
		// Destroys the Levelcomplete component on Levelcompleteobj. Unity carries out Destroy at
		// the end of the frame, so the steps below still run.
		Destroy(GameObject.Find("Levelcompleteobj").GetComponent<Levelcomplete>());
		

		// Puts MainView into edit mode after the cameras are switched.
		GameObject.Find("Camera").GetComponent<MainView>().EditMode();

		
		//Playarecontrols
		foreach(Transform controls in GameObject.Find("Playarecontrols").transform) 
			{
				controls.GetComponent<GUITexture>().enabled=true;
			}

		
		// Hides this popup's children, which Start showed.
		foreach(Transform popupGuiCompo in this.transform) {
		popupGuiCompo.GetComponent<GUITexture>().enabled=false;
		}

	}

		/// <summary>
		/// Same teardown as Leveleditretry, but it turns test mode on, skips EditMode and leaves
		/// this popup's children visible.
		/// </summary>
		void Leveleditreplay()
	{
		BodyTriggerCs.EditorlevelComplete=false;

		MainView.nowinTestMode=true;

		GameObject.Find("Camera").GetComponent<Camera>().enabled=true;
  		GameObject.Find("Camera").AddComponent<RTCameraController>();
  		GameObject.Find("Completecamera").GetComponent<Camera>().enabled=false;
  		GameObject.Find("Levelcompletesetup").transform.position=new Vector3(-1000,0,0);
  		GameObject.Find("Levelcompleteobj").transform.position=new Vector3(-1.5f,0,0);

  		
  		GameObject.Find("Completecamera").GetComponent<Loopmove>().enabled=false;
		Destroy(GameObject.Find("Levelcompleteobj").GetComponent<Levelcomplete>());
		
		//Playarecontrols
		foreach(Transform controls in GameObject.Find("Playarecontrols").transform) 
			{
				// Shows the play-area controls again for the test run.
				controls.GetComponent<GUITexture>().enabled=true;
			}
	}



}
