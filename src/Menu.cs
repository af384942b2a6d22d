/*
 * Runs the main menu's level picker and upgrade shop, keeping cash and purchases in PlayerPrefs.
 * Start resets flags shared with other scripts, seeds any missing save keys through
 * Checkgameenums, then fades locked icons through Checklocks. Each mouse press goes to
 * clickcontrol, which finds every icon by its GameObject name and hit-tests it. A tapped item is
 * stored in the static counters and shows either its price with a buy button or an available
 * state. Tapping buy passes the remembered item number and parsed price to Checkstatus, which
 * deducts cash, sets that item's character in a nine-character unlock string to '1' and refreshes
 * the icons.
 */
using UnityEngine;

public class Menu : MonoBehaviour {

	private GUIText Cost;
	private GUIText Earnedcash;
	private GUITexture Buy;

	/// <summary>
	/// 1-based index of the item being previewed in each category; set on every tap of that
	/// category's icon, whether or not the item is owned.
	/// </summary>
	public static int bikenumber;
	public static int helmetcount;
	public static int jerseycount;
	public static int packcount;
	public static int paintcount;

	/// <summary>
	/// Level to load, 1-based; set in Start from the saved unlocked count and in clickcontrol from
	/// a level tap.
	/// </summary>
	public static int Levelnumber;

	/// <summary>
	/// 1-based index of the owned item selected in each category; changed only when an unlocked
	/// icon is tapped or a purchase succeeds, unlike the preview counters above.
	/// </summary>
	public static int countbike;
	public static int counthelmet;
	public static int countjersey;
	public static int countpack;
	public static int countpaint;

	public static int skyboxnumber;

	/// <summary>
	/// Category of the last tapped item, used by Checkstatus to pick which unlock string to write:
	/// Bike, Helmet, Jersey, Pack or Trouser.
	/// </summary>
	private string Upgradename;

	private bool islevels;
	private bool isbike;
	private bool ishelmet;
	private bool ispack;
	private bool isjersey;
	private bool ispaint;
	private bool inupgrade;

	/// <summary>
	/// Set after a successful purchase and cleared on the next item tap, so later passes of the
	/// click loop cannot buy again.
	/// </summary>
	private bool ispurchased;
	private bool isfreecoins;
	private bool isbuycoins;

	private int levelcount;
	private int camview;

	/// <summary>
	/// 1-based index of the last tapped locked item; reset to 0 after a purchase, and buying
	/// requires it to be above 1.
	/// </summary>
	private int checkstatusnumber;

	public static bool Isdialymode;
	public static bool islevelcomplete;
	public static bool Iscreatenew;

	/// <summary>
	/// Prices indexed by 1-based item number; index 0 is never read because lookups use i+1 for i
	/// from 0 to 8, so tapping the third bike shows bikecost[3], 25000.
	/// </summary>
	private int[] helmetcost =new int[]{0,500,200,400,600,1000,1200,1500,2200,2800};
	private int[] trousercost = new int[]{0,500,300,500,800,1200,1500,1800,3000,4000};
	private int[] jacketcost = new int[]{0,500,300,500,800,1200,1500,1800,3000,4000};
	private int[] bikecost = new int[]{0,500,15000,25000,40000,50000,100000,120000,180000,200000};
	private int[] packcost = new int[]{0,1000, 15600,26000,41600, 53000,104000,124000,186000,208000};

	/// <summary>
	/// Last price parsed from the Cost label; it is kept while the label reads NO CASH, so a
	/// repeated buy tap retries the same price.
	/// </summary>
	private int costupgrade;

	public static bool InCrateLvl;
	public static bool InDownloadLvl;

	public static int lvldistance = 1;
	void Start () {

		// Clears flags shared with other scripts and sets every preview and selection counter to 1
		// before any click is handled.
		MainView.nowinTestMode = false;
		prevCreated.lvledit = false;
		
		BodyTriggerCs.EditorlevelComplete = false;
		BodyTriggerCs.Islevelcompleted = false;
		Leveltarget.isreset = true;
		triggercheck.savepos = Vector3.zero;
		InCrateLvl = false;
		InDownloadLvl = false;
		Isdialymode = false;
		skyboxnumber = -1;
		lvldistance = 1;
		Iscreatenew = false;
		GetComponent<AudioSource>().Play();


		Levelnumber = 1;

		levelcount=0;

		bikenumber = 1;
		helmetcount = 1;
		jerseycount= 1;
		packcount= 1;
		paintcount=1;
		
		countbike =1;
		counthelmet = 1;
		countjersey= 1;
		countpack= 1;
		countpaint= 1;
		camview = 1;
		
		Cost = GameObject.Find("Cost").GetComponent<GUIText>();
		Earnedcash = GameObject.Find("Earnedcash").GetComponent<GUIText>();
		// Font size scales with screen width, so on a screen 1920 pixels wide both labels use size
		// 64.
		Earnedcash.fontSize = Screen.width/30;
		Cost.fontSize = Screen.width/30;
		
		Cost.text = string.Empty;

		Earnedcash.text = PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();
		Buy = GameObject.Find("Buy").GetComponent<GUITexture>() ;

		Buy.GetComponent<GUITexture>().texture = Resources.Load("Available") as Texture2D;


		// On first launch the key is missing, so GetInt returns 0, the test passes and the read
		// with a default yields 1; a saved count above 14 leaves Levelnumber at 1.
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) <= 14){
			Levelnumber = PlayerPrefs.GetInt(gameEnum.LevelsUnlocked, 1);	
		}

	

		// Checklocks reads characters 0 to 8 of each unlock string, so the defaults must be
		// written first.
		Checkgameenums();
		Checklocks();


	}
	void Update () {

		// Only the frame of the press is handled, using the screen-space mouse position that
		// GUITexture rects are tested against.
		if(Input.GetMouseButtonDown(0)){
			clickcontrol ( Input.mousePosition);
		}

	}


	/// <summary>
	/// Hit-tests one click against every menu icon; no branch returns early, so more than one
	/// branch can act on the same click.
	/// </summary>
	void clickcontrol( Vector2 pos){
		
		// Checks Level1 to Level13; a level responds only if the saved unlocked count is at least
		// its number, so with 3 unlocked, a tap on Level4 is ignored.
		for( int j = 1 ; j < 14 ; j ++){
		if( GameObject.Find("Level"+j).GetComponent<GUITexture>().GetScreenRect().Contains(pos) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= j ){

				Menu_Vallavex.levelSelectionDown();

				Menu_Vallavex.upgradePageUp();
				Levelnumber = j;
				// Slides the buy button, price label, bike details and play button into view on
				// the upgrade page.
				iTween.MoveTo(GameObject.Find("Buy"),iTween.Hash("y",0.4,"time",0.5,"delay",0,"easeType","easeOutExpo"));
				iTween.MoveTo(GameObject.Find("Cost"),iTween.Hash("y",0.46,"time",0.5,"delay",0,"easeType","easeOutExpo"));
				iTween.MoveTo(GameObject.Find("Bikedetails"),iTween.Hash("y",0.65,"time",0.5,"delay",0.05,"easeType","easeOutExpo"));
				iTween.MoveTo(GameObject.Find("upgradePlay"),iTween.Hash("y",0.3746055,"time",0.8,"delay",0.05,"easeType","easeOutExpo"));



			
			
				
		}
		}

		// i is the 0-based slot; icon names, unlock characters and price lookups all come from it,
		// so each unlock string needs at least nine characters.
		for(int i = 0 ; i < 9; i++){
				if(GameObject.Find("Bike"+(i+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos)){
				Upgradename = "Bike";
				ispurchased = false;
				string unlocked  =PlayerPrefs.GetString(gameEnum.Bikesunlocked);
				// '1' in this slot means owned; any other character is treated as locked here.
				char check = unlocked[i];
				bikenumber = i+1;
				biketexturechange.isbikeclicked = true;
				GameObject.Find("Bikedetails").GetComponent<GUITexture>().texture = Resources.Load("Bikes/Bike"+(i+1)+"details") as Texture2D;


					// The particle effect is destroyed two seconds after it spawns.
					GameObject tempParticle = (GameObject)Instantiate(Resources.Load("HelixHealing") as GameObject,GameObject.Find("Bikeparticlepos").transform.position,GameObject.Find("Bikeparticlepos").transform.rotation);
					Destroy(tempParticle,2);
					
					// The bike body drops out over 0.5 s, then springs back 0.75 s after the tap
					// to show the newly chosen model.
					iTween.MoveTo(GameObject.Find("BikeBody"),iTween.Hash("y",-1.16,"time",0.5,"delay",0,"easeType","easeInExpo"));
					iTween.MoveTo(GameObject.Find("BikeBody"),iTween.Hash("y",0.0636,"time",0.5,"delay",0.75,"easeType","easeOutElastic"));	

				// An owned bike becomes the selection; a locked one remembers its number for the
				// buy step and shows its price from bikecost.
				if(check == '1'){
					countbike = i+1;
					Cost.text = string.Empty;

					Buy.GetComponent<GUITexture>().texture = Resources.Load("Available") as Texture2D;


				}
				else{
					checkstatusnumber = i+1;
					Cost.text = bikecost[i+1].ToString();
					
					Buy.GetComponent<GUITexture>().texture = Resources.Load("Buy") as Texture2D;


				}
				
			}

				// Helmet, jacket, pack and paint icons follow the bike pattern with their own
				// unlock string and price table; each preview is applied before the lock check, so
				// locked items can be viewed.
				if(GameObject.Find("Helmet"+(i+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos)){
				helmetcount = i+1 ;
					GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewhelmettexture();
				Upgradename = "Helmet";
				ispurchased = false;
				print("times"+(i+1));

				string unlocked  =PlayerPrefs.GetString(gameEnum.Helmetsunlocked);
				char check = unlocked[i];

				if(check == '1'){
					counthelmet = i+1;
					Cost.text = string.Empty;
					
					Buy.GetComponent<GUITexture>().texture = Resources.Load("Available") as Texture2D;


				}
				else{
					checkstatusnumber = i+1;
					Cost.text = helmetcost[i+1].ToString();	
										
					Buy.GetComponent<GUITexture>().texture = Resources.Load("Buy") as Texture2D;

				}
				
			}
				

				if(GameObject.Find("Jacket"+(i+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos)){
				// Jacket icons belong to the Jersey category and are priced from jacketcost.
				Upgradename = "Jersey";
				ispurchased = false;
			
				string unlocked  =PlayerPrefs.GetString(gameEnum.Jerseyunlocked);
				char check = unlocked[i];
					jerseycount = i+1;

					GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewjersytexture();

				if(check == '1'){
					countjersey = i+1;
					Cost.text = string.Empty;
					
					Buy.GetComponent<GUITexture>().texture = Resources.Load("Available") as Texture2D;


				}
				else{
					checkstatusnumber = i+1;
					Cost.text = jacketcost[i+1].ToString();
					
					Buy.GetComponent<GUITexture>().texture = Resources.Load("Buy") as Texture2D;

				}
				
			}

				if(GameObject.Find("Pack"+(i+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos)){
					print(""+PlayerPrefs.GetString(gameEnum.Packsunlocked));
				Upgradename = "Pack";
				ispurchased = false;

				string unlocked  =PlayerPrefs.GetString(gameEnum.Packsunlocked);
				char check = unlocked[i];
					packcount = i+1;
					// Packs also drive the bike preview: choosing pack 4 sets bikenumber to 4, and
					// if pack 4 is owned countbike becomes 4 as well.
					bikenumber = packcount;
					biketexturechange.isbikeclicked  =true;

					GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewpacktexture();
					GameObject tempParticle = (GameObject)Instantiate(Resources.Load("HelixHealing") as GameObject,GameObject.Find("Bikeparticlepos").transform.position,GameObject.Find("Bikeparticlepos").transform.rotation);
					Destroy(tempParticle,2);
					
					iTween.MoveTo(GameObject.Find("BikeBody"),iTween.Hash("y",-1.16,"time",0.5,"delay",0,"easeType","easeInExpo"));
					iTween.MoveTo(GameObject.Find("BikeBody"),iTween.Hash("y",0.0636,"time",0.5,"delay",0.75,"easeType","easeOutElastic"));	


				if(check == '1'){
					countpack = i+1;
					countbike = countpack;
					Cost.text = string.Empty;
					
					Buy.GetComponent<GUITexture>().texture = Resources.Load("Available") as Texture2D;



				}
				else{
					checkstatusnumber = i+1;
					Cost.text = packcost[i+1].ToString();
					
					Buy.GetComponent<GUITexture>().texture = Resources.Load("Buy") as Texture2D;



				}
				
			}

				if(GameObject.Find("Paint"+(i+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos)){
				// Paint icons belong to the Trouser category, reading Trouserunlocked and priced
				// from trousercost.
				Upgradename = "Trouser";
				ispurchased = false;
			
				string unlocked  =PlayerPrefs.GetString(gameEnum.Trouserunlocked);
				char check = unlocked[i];
					paintcount = i+1;
					GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewpainttexture();

				if(check == '1'){
					countpaint = i+1;
					Cost.text = string.Empty;
					
					Buy.GetComponent<GUITexture>().texture = Resources.Load("Available") as Texture2D;


				}
				else{
					checkstatusnumber = i+1;
					Cost.text = trousercost[i+1].ToString();
					
					Buy.GetComponent<GUITexture>().texture = Resources.Load("Buy") as Texture2D;

				}
				
			}

			// Buying proceeds only when the Buy icon was hit, a locked item above slot 1 is
			// pending, nothing was bought since the last item tap and the button's texture is
			// named BUY. This test sits inside the nine-pass loop; after a success, ispurchased
			// and a zeroed checkstatusnumber stop the later passes.
			if(GameObject.Find("Buy").GetComponent<GUITexture>().GetScreenRect().Contains(pos) && checkstatusnumber >1 && !ispurchased && ((Texture2D)GameObject.Find("Buy").GetComponent<GUITexture>().texture).name == "BUY"){

					// After a failed attempt the label reads NO CASH, which is not parsed, so the
					// previous price is kept and retried.
					if(Cost.text != "NO CASH"){
						costupgrade = int.Parse(Cost.text);
						
					}
					if(costupgrade>0){
						Checkstatus(checkstatusnumber,costupgrade,Upgradename);
					}

 			}

		}
		}

	/// <summary>
	/// Completes a purchase of the 1-based item Upgradenumber in category nameofupgrade if saved
	/// cash covers upgradecost; otherwise it only shows NO CASH.
	/// </summary>
	void Checkstatus( int Upgradenumber, int upgradecost, string nameofupgrade){

		if(upgradecost <=PlayerPrefs.GetInt(gameEnum.Earnedcash)){
			ispurchased = true;
		print("num and cost"+ Upgradenumber+" "+ upgradecost   +"name "+Upgradename);

			// Example: with 1200 saved and the third helmet at 400, cash becomes 800 here, and
			// Helmetsunlocked changes from 100000000 to 101000000 below.
			PlayerPrefs.SetInt(gameEnum.Earnedcash,PlayerPrefs.GetInt(gameEnum.Earnedcash) - upgradecost);

			Earnedcash.text = PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();

			// Passes the new balance text to Menu_Vallavex.
			Menu_Vallavex.coinsformenu = Earnedcash.text;

			
			if(nameofupgrade =="Bike"){

				string temp = PlayerPrefs.GetString(gameEnum.Bikesunlocked);
				// Strings are immutable, so the flag is set in a char copy that is then written
				// back.
				char[] chars = temp.ToCharArray();
				chars[Upgradenumber-1] = '1';
				temp = new string(chars);
				PlayerPrefs.SetString(gameEnum.Bikesunlocked,temp);
				
				countbike = Upgradenumber;
				biketexturechange.isbikeclicked = true;
				print("In bike");

			}
			if(nameofupgrade =="Helmet"){

				string temp = PlayerPrefs.GetString(gameEnum.Helmetsunlocked);
				char[] chars = temp.ToCharArray();
				chars[Upgradenumber-1] = '1';
				temp = new string(chars);
				PlayerPrefs.SetString(gameEnum.Helmetsunlocked,temp);
				
				counthelmet = Upgradenumber;
			GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changehelmettexture();

				print("In Helmet");

			}
			if(nameofupgrade =="Jersey"){
				string temp = PlayerPrefs.GetString(gameEnum.Jerseyunlocked);
				char[] chars = temp.ToCharArray();
				chars[Upgradenumber-1] = '1';
				temp = new string(chars);
				PlayerPrefs.SetString(gameEnum.Jerseyunlocked,temp);
				
				countjersey = Upgradenumber;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changejersytexture();
				print("In Jersey");

			}
			if(nameofupgrade =="Pack"){
				
				string temp = PlayerPrefs.GetString(gameEnum.Packsunlocked);
				char[] chars = temp.ToCharArray();
				chars[Upgradenumber-1] = '1';
				temp = new string(chars);
				PlayerPrefs.SetString(gameEnum.Packsunlocked,temp);
				
				// Buying a pack selects it but, unlike tapping an owned pack, leaves countbike
				// unchanged.
				countpack = Upgradenumber;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changepacktexture();
				print("In Pack");
			}
			if(nameofupgrade =="Trouser"){
				
				string temp = PlayerPrefs.GetString(gameEnum.Trouserunlocked);
				char[] chars = temp.ToCharArray();
				chars[Upgradenumber-1] = '1';
				temp = new string(chars);
								PlayerPrefs.SetString(gameEnum.Trouserunlocked,temp);

				countpaint = Upgradenumber;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changepainttexture();
				print(""+temp+" "+ temp+"num "+Upgradenumber);
				print("In Trouser");
			}


			// Returns the shop to its owned state and refreshes the icon fades so the bought item
			// shows at full alpha.
			Cost.text = string.Empty;
			
			Buy.GetComponent<GUITexture>().texture = Resources.Load("Available") as Texture2D;
			Checklocks();
			checkstatusnumber = 0;
		}
		else{
		
			Cost.text = "NO CASH";
		}


	}
	/// <summary>
	/// Writes a default for each missing save key and leaves existing values untouched; unlock
	/// strings start as 100000000, nine slots with only the first item owned.
	/// </summary>
	void Checkgameenums()
	{
		if(!PlayerPrefs.HasKey(gameEnum.Score)){

			PlayerPrefs.SetInt(gameEnum.Score,0);
		}

		if(!PlayerPrefs.HasKey(gameEnum.LevelsUnlocked)){

			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,1);
		}
		// The nine passes repeat the same key checks; only the first can write, because each key
		// exists after it.
		for (int i = 0 ; i < 9; i++)
		{
			
			
			if(!PlayerPrefs.HasKey(gameEnum.Bikesunlocked)){
				
			
					PlayerPrefs.SetString(gameEnum.Bikesunlocked,"100000000");
				
			}
			if(!PlayerPrefs.HasKey(gameEnum.Helmetsunlocked)){
				
				
				PlayerPrefs.SetString(gameEnum.Helmetsunlocked,"100000000");
				
			}
			if(!PlayerPrefs.HasKey(gameEnum.Packsunlocked)){
				
				
				PlayerPrefs.SetString(gameEnum.Packsunlocked,"100000000");
				
			}
			if(!PlayerPrefs.HasKey(gameEnum.Jerseyunlocked)){
				
				
				PlayerPrefs.SetString(gameEnum.Jerseyunlocked,"100000000");
				
			}
			if(!PlayerPrefs.HasKey(gameEnum.Trouserunlocked)){
				
				
				PlayerPrefs.SetString(gameEnum.Trouserunlocked,"100000000");
				
			}
		}

		if(!PlayerPrefs.HasKey(gameEnum.Earnedcash)){
			
			PlayerPrefs.SetInt(gameEnum.Earnedcash,0);
		}

		// These flags are stored as the string "false", not as ints.
		if(!PlayerPrefs.HasKey(gameEnum.Likeus)){
			
			PlayerPrefs.SetString(gameEnum.Likeus,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Share)){
			
			PlayerPrefs.SetString(gameEnum.Share,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Download)){
			
			PlayerPrefs.SetString(gameEnum.Download,"false");
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.Booster)){
			
			PlayerPrefs.SetString(gameEnum.Booster,"false");
		}

		if(!PlayerPrefs.HasKey(gameEnum.Pro)){
			
			PlayerPrefs.SetString(gameEnum.Pro,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Super)){
			
			PlayerPrefs.SetString(gameEnum.Super,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Mega)){
			
			PlayerPrefs.SetString(gameEnum.Mega,"false");
		}

	}
	/// <summary>
	/// Fades each level and item icon to show its lock state after a 0.5 s delay.
	/// </summary>
	void Checklocks(){
		// Covers Level1 to Level13: unlocked ones fade to full alpha and the rest to 0.15; with 5
		// unlocked, Level6 to Level13 are dimmed.
		for (int i = 0; i < 13; i++) {
			if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= i+1 ){
				iTween.FadeTo(GameObject.Find("Level"+(i+1)).gameObject,iTween.Hash("alpha", 1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			else{
				iTween.FadeTo(GameObject.Find("Level"+(i+1)).gameObject,iTween.Hash("alpha", 0.15,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
		}


		for (int i = 0 ; i < 9; i++) {
			
			string checkstatus = PlayerPrefs.GetString(gameEnum.Bikesunlocked).ToString();
			string checkstatus2 = PlayerPrefs.GetString(gameEnum.Helmetsunlocked).ToString();//Helmets
			string checkstatus3 = PlayerPrefs.GetString(gameEnum.Packsunlocked).ToString();//pack
			string checkstatus4 = PlayerPrefs.GetString(gameEnum.Jerseyunlocked).ToString();//Jersey
			string checkstatus5 = PlayerPrefs.GetString(gameEnum.Trouserunlocked).ToString();
			
			char check = checkstatus[i];
			char check2 = checkstatus2[i];//Helmets
			char check3 = checkstatus3[i];//pack
			char check4 = checkstatus4[i];//Jersey
			char check5 = checkstatus5[i];
			
		
			// Only '0' dims an item to 0.2 alpha; any other character shows it at full alpha.
			if(check == '0'){
				
				iTween.FadeTo(GameObject.Find("Bike"+(i+1)).gameObject,iTween.Hash("alpha", 0.2,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			else{
				iTween.FadeTo(GameObject.Find("Bike"+(i+1)).gameObject,iTween.Hash("alpha", 1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			
			if(check2 == '0'){
				
				iTween.FadeTo(GameObject.Find("Helmet"+(i+1)).gameObject,iTween.Hash("alpha", 0.2,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			else{
				iTween.FadeTo(GameObject.Find("Helmet"+(i+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			
			if(check3 == '0'){
				
				iTween.FadeTo(GameObject.Find("Pack"+(i+1)).gameObject,iTween.Hash("alpha", 0.2,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			else{
				iTween.FadeTo(GameObject.Find("Pack"+(i+1)).gameObject,iTween.Hash("alpha", 1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			
			if(check4 == '0'){
				
				iTween.FadeTo(GameObject.Find("Jacket"+(i+1)).gameObject,iTween.Hash("alpha", 0.2,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			else{
				iTween.FadeTo(GameObject.Find("Jacket"+(i+1)).gameObject,iTween.Hash("alpha", 1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			
			if(check5 == '0'){
				
				iTween.FadeTo(GameObject.Find("Paint"+(i+1)).gameObject,iTween.Hash("alpha", 0.2,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			else{
				iTween.FadeTo(GameObject.Find("Paint"+(i+1)).gameObject,iTween.Hash("alpha", 1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}

		}
		
	}
}
