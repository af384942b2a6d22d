/*
 * Drives an upgrade screen with five tabs (bikes, helmets, jackets, pants, packs), each with a
 * three-position horizontal carousel. Start shows the bike tab as selected; after that, Update
 * sends each left-click's screen position to BtnClicks, which tests it against every button's
 * screen rectangle in turn. Those tests are separate ifs, not else-ifs, so one click runs every
 * handler whose rectangle contains it. The five counter fields hold each carousel's position
 * between clicks, and a delayed Resetbutton call restores the Buy and Cost objects after a
 * non-bike tab is chosen. All motion and fading goes through iTween hashtables.
 */
using UnityEngine;

/// <summary>
/// Buttons are found by scene object name on every click, so the scene must have GameObjects with
/// these exact names and a GUITexture on each. The five tab textures and carousel containers are
/// assigned in the inspector instead.
/// </summary>
public class UpgradePageNew : MonoBehaviour {

    /// <summary>
    /// Each counter is the carousel position (1 to 3) shown for its category. The next and prev
    /// handlers keep it inside that range and map it to an x offset: 1 → 1.39, 2 → 0.39, 3 →
    /// -0.613. The counter and the container's x must agree. If the inspector starts a counter at 2
    /// while the container sits at the position-1 offset, later moves skip a step.
    /// </summary>
    public int movingBikes =1;
    public int movingHelmat =1;
    public int movingJacket =1;
    public int movingPant =1;
    public int movingTotalPack =1;

    /// <summary>
    /// Item containers, one per category. Each slides on x for its carousel and on local y to show
    /// its tab: -0.404 when selected, -0.7 otherwise.
    /// </summary>
    public GameObject allBikesIn, allHelmatsIn, allJacketsIn, allpantsIn, allPacksIn;
    /// <summary>
    /// Button rows, one per category. They only move on local y: -0.17 for the selected tab and
    /// -0.6 for the others.
    /// </summary>
    public GameObject BikesAndBtns, HelmatsAndBtns, JacketsAndBtns, PantsAndBtns, PacksAndBtns;

    /// <summary>
    /// Tab buttons. A click inside one's screen rectangle selects that category, and its alpha
    /// marks the selection: 1 for the chosen tab, 0.35 for the rest.
    /// </summary>
    public GUITexture chooseBike, ChooseHelmat, chooseJacket, choosePants, choosePacks;




    /// <summary>
    /// Puts the screen into the same state the bike-tab handler in BtnClicks produces. Bikes are
    /// faded to full alpha and their containers raised, while every other tab is dimmed and
    /// lowered. The three groups of calls below must stay in step with that handler, or the first
    /// view will differ from choosing bikes later.
    /// </summary>
    void Start () {
        // Alpha tweens take 0.5 s with no delay. The move tweens below start 0.05 s later.
        iTween.FadeTo(chooseBike.gameObject,iTween.Hash("alpha",1,"time",.5f,"delay",0,"easytype","easeInExpo"));
        iTween.FadeTo(ChooseHelmat.gameObject,iTween.Hash("alpha",.35,"time",.5f,"delay",0,"easytype","easeInExpo"));
        iTween.FadeTo(chooseJacket.gameObject,iTween.Hash("alpha",.35,"time",.5f,"delay",0,"easytype","easeInExpo"));
        iTween.FadeTo(choosePants.gameObject,iTween.Hash("alpha",.35,"time",.5f,"delay",0,"easytype","easeInExpo"));
        iTween.FadeTo(choosePacks.gameObject,iTween.Hash("alpha",.35,"time",.5f,"delay",0,"easytype","easeInExpo"));

        // Bikes get the selected item height (-0.404) and the other four get the hidden height
        // (-0.7). "islocal" makes these positions relative to each container's parent.
        iTween.MoveTo(allBikesIn.gameObject,iTween.Hash("y",-0.404,"time", .5f,"delay",.05,"easytype","easeOutExpo","islocal",true));
        iTween.MoveTo(allHelmatsIn.gameObject,iTween.Hash("y",-0.7,"time", .5f,"delay",.05,"easytype","easeOutExpo","islocal",true));
        iTween.MoveTo(allJacketsIn.gameObject,iTween.Hash("y",-0.7,"time", .5f,"delay",.05,"easytype","easeOutExpo","islocal",true));
        iTween.MoveTo(allpantsIn.gameObject,iTween.Hash("y",-0.7,"time", .5f,"delay",.05,"easytype","easeOutExpo","islocal",true));
        iTween.MoveTo(allPacksIn.gameObject,iTween.Hash("y",-0.7,"time", .5f,"delay",.05,"easytype","easeOutExpo","islocal",true));

        // Button rows use their own pair of heights: -0.17 for the bike row, -0.6 for the others.
        iTween.MoveTo(BikesAndBtns.gameObject,iTween.Hash("y",-0.17,"time", .5f,"delay",.05,"easytype","easeOutExpo","islocal",true));
        iTween.MoveTo(HelmatsAndBtns.gameObject,iTween.Hash("y",-0.6,"time", .5f,"delay",.05,"easytype","easeOutExpo","islocal",true));
        iTween.MoveTo(JacketsAndBtns.gameObject,iTween.Hash("y",-0.6,"time", .5f,"delay",.05,"easytype","easeOutExpo","islocal",true));
        iTween.MoveTo(PantsAndBtns.gameObject,iTween.Hash("y",-0.6,"time", .5f,"delay",.05,"easytype","easeOutExpo","islocal",true));
        iTween.MoveTo(PacksAndBtns.gameObject,iTween.Hash("y",-0.6,"time", .5f,"delay",.05,"easytype","easeOutExpo","islocal",true));

    }
	
	/// <summary>
	/// GetMouseButtonDown(0) is true only on the frame the left button goes down, so holding the
	/// button does not repeat actions. Input.mousePosition is in screen pixels, the same space as
	/// GUITexture.GetScreenRect, and its z is dropped when it is passed as a Vector2.
	/// </summary>
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			BtnClicks(Input.mousePosition);
		}
	}

	
	/// <summary>
	/// Runs once per click. It hit-tests the back, play, carousel next/prev, tab and level buttons
	/// in that order, and the results do not depend on one another. Every test looks its object up
	/// by name with GameObject.Find first.
	/// </summary>
	void BtnClicks(Vector2 position){
		// Back button: calls the two Menu_Vallavex methods, then moves this page's detail, play,
		// buy and cost objects up to y 1.5.
		if(GameObject.Find("backUpgradePage").GetComponent<GUITexture>().GetScreenRect().Contains(position) ){
			Menu_Vallavex.levelSelectionUp();
            Menu_Vallavex.upgradePageDown();
            print("this is back btn2222");

            // These four tweens give no "islocal", so iTween moves the objects in world space.
            // Detail and play slide over 0.8 s, while buy and cost take only 0.15 s with an
            // ease-in.
            iTween.MoveTo(GameObject.Find("Bikedetails"), iTween.Hash("y", 1.5, "time", 0.8,"delay",0.15, "easeType", "easeOutExpo"));
            iTween.MoveTo(GameObject.Find("upgradePlay"), iTween.Hash("y", 1.5, "time", 0.8,"delay",0.15,"easeType", "easeOutExpo"));

            iTween.MoveTo(GameObject.Find("Buy"), iTween.Hash("y", 1.5, "time", 0.15,"delay",0.15,"easeType", "easeInExpo"));
            iTween.MoveTo(GameObject.Find("Cost"), iTween.Hash("y", 1.5, "time", 0.15, "delay", 0.15, "easeType", "easeInExpo"));
		}

        // Play button: sets the static values the loading scene reads, then switches scenes. The
        // values are set before LoadLevel because static fields outlive the scene change, while
        // this component does not.
        if (GameObject.Find("upgradePlay").GetComponent<GUITexture>().GetScreenRect().Contains(position))
        {
            // The level name is always the fixed string here. It does not depend on which level
            // was picked.
            loading.levelname = "LEVEL1";
            // Converts Menu.Levelnumber by subtracting one, for example Levelnumber 3 →
            // levelToLoad 2.
            LevelsManager.levelToLoad = Menu.Levelnumber - 1;

            Application.LoadLevel("Loading");
        }

		// Next bike: the range check sits in the condition itself, so a click at position 3 does
		// nothing. Two presses from 1 give 1 → 2 (x 0.39), then 2 → 3 (x -0.613).
		if(GameObject.Find("nextUpgradeBike").GetComponent<GUITexture>().GetScreenRect().Contains(position) && movingBikes < 3)
        {
			movingBikes ++;
			// The counter is raised before the branch, so the branch tests the new position and
			// picks its x offset.
			if(movingBikes == 2){
                iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("x", 0.39, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo","islocal",true));
            }
			else if(movingBikes == 3){
                iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("x", -0.613, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo","islocal",true));
			}
			print("this is nextSelLevel btn 1 : "+ movingBikes);
		}
        // Prev bike: a click at position 1 does nothing. From 3, one press gives 2 (x 0.39) and
        // another gives 1 (x 1.39).
        if(GameObject.Find("prevUpgradeBike").GetComponent<GUITexture>().GetScreenRect().Contains(position) && movingBikes > 1)
        {
            movingBikes --;
            // The offsets are the same ones the next handler uses, so either direction leaves a
            // position at the same x.
            if(movingBikes == 1){
                iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("x", 1.39, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo","islocal",true));
            }
			else if(movingBikes == 2){
                iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("x", 0.39, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo","islocal",true));

			}
            print("this is prevSelLevel btn : " + movingBikes);
        }


        // Next helmet is the bike logic again, except the range test is inside the block. So the
        // dotted line prints on every click of the button, even at position 3.
        if (GameObject.Find("nextUpgradeHelmat").GetComponent<GUITexture>().GetScreenRect().Contains(position))
        {
            print("....................");
			// At most 3. A press at 3 leaves the counter and the container as they are.
			if(movingHelmat < 3){
				movingHelmat ++;
				if(movingHelmat == 2){
					iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("x", 0.39, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo","islocal",true));
				}
				else if(movingHelmat == 3){
					iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("x", -0.613, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo","islocal",true));
				}
				print("this is nextSelLevel btn 1 : "+ movingHelmat);
			}
        }
        // Prev helmet mirrors prev bike: it needs a position above 1 and uses the same three x
        // offsets.
        if(GameObject.Find("prevUpgradeHelmat").GetComponent<GUITexture>().GetScreenRect().Contains(position) && movingHelmat > 1)
        {
            movingHelmat --;
            if(movingHelmat == 1){
                iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("x", 1.39, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo","islocal",true));
            }
			else if(movingHelmat == 2){
                iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("x", 0.39, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo","islocal",true));
			}
            print("this is prevSelLevel btn : " + movingHelmat);
        }


        // Jacket carousel: the same next/prev pattern and offsets as helmets, applied to
        // allJacketsIn and movingJacket.
        if (GameObject.Find("nextUpgradeJacket").GetComponent<GUITexture>().GetScreenRect().Contains(position))
        {
            print("....................");
			if(movingJacket < 3){
				movingJacket ++;
				if(movingJacket == 2){
					iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("x", 0.39, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo","islocal",true));
				}
				else if(movingJacket == 3){
					iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("x", -0.613, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo","islocal",true));
				}
				print("this is nextSelLevel btn 1 : "+ movingJacket);
			}
        }
        if(GameObject.Find("prevUpgradeJacket").GetComponent<GUITexture>().GetScreenRect().Contains(position) && movingJacket > 1)
        {
            movingJacket --;
            if(movingJacket == 1){
                iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("x", 1.39, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo","islocal",true));
            }
			else if(movingJacket == 2){
                iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("x", 0.39, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo","islocal",true));
			}
            print("this is prevSelLevel btn : " + movingJacket);
        }


        // Pants carousel: the same pattern, applied to allpantsIn and movingPant.
        if (GameObject.Find("nextUpgradePant").GetComponent<GUITexture>().GetScreenRect().Contains(position))
        {
            print("....................");
			if(movingPant < 3){
				movingPant ++;
				if(movingPant == 2){
					iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("x", 0.39, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo","islocal",true));
				}
				else if(movingPant == 3){
					iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("x", -0.613, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo","islocal",true));
				}
				print("this is nextSelLevel btn 1 : "+ movingPant);
			}
        }
        if(GameObject.Find("prevUpgradePant").GetComponent<GUITexture>().GetScreenRect().Contains(position) && movingPant > 1)
        {
            movingPant --;
            if(movingPant == 1){
                iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("x", 1.39, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo","islocal",true));
            }
			else if(movingPant == 2){
                iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("x", 0.39, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo","islocal",true));
			}
            print("this is prevSelLevel btn : " + movingPant);
        }


        // Packs carousel: the same pattern, applied to allPacksIn and movingTotalPack.
        if (GameObject.Find("nextUpgradePacks").GetComponent<GUITexture>().GetScreenRect().Contains(position))
        {
            print("....................");
			if(movingTotalPack < 3){
				movingTotalPack ++;
				if(movingTotalPack == 2){
					iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("x", 0.39, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo","islocal",true));
				}
				else if(movingTotalPack == 3){
					iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("x", -0.613, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo","islocal",true));
				}
				print("this is nextSelLevel btn 1 : "+ movingTotalPack);
			}
        }
        if(GameObject.Find("prevUpgradePacks").GetComponent<GUITexture>().GetScreenRect().Contains(position) && movingTotalPack > 1)
        {
            movingTotalPack --;
            if(movingTotalPack == 1){
                iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("x", 1.39, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo","islocal",true));
            }
			else if(movingTotalPack == 2){
                iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("x", 0.39, "time", 0.8f, "delay", 0.05, "easytype", "easeOutExpo","islocal",true));
			}
            print("this is prevSelLevel btn : " + movingTotalPack);
        }





		// Bike tab: repeats Start's calls exactly. Unlike the other four tabs, it neither moves
		// Bikedetails nor schedules Resetbutton.
		if(chooseBike.GetScreenRect().Contains(position) ){

            iTween.FadeTo(chooseBike.gameObject,iTween.Hash("alpha",1,"time",.5f,"delay",0,"easytype","easeInExpo"));
            iTween.FadeTo(ChooseHelmat.gameObject,iTween.Hash("alpha",.35,"time",.5f,"delay",0,"easytype","easeInExpo"));
            iTween.FadeTo(chooseJacket.gameObject,iTween.Hash("alpha",.35,"time",.5f,"delay",0,"easytype","easeInExpo"));
            iTween.FadeTo(choosePants.gameObject,iTween.Hash("alpha",.35,"time",.5f,"delay",0,"easytype","easeInExpo"));
            iTween.FadeTo(choosePacks.gameObject,iTween.Hash("alpha",.35,"time",.5f,"delay",0,"easytype","easeInExpo"));
            

            // Raises the bike button row to -0.17 and lowers the other four to -0.6.
            iTween.MoveTo(BikesAndBtns.gameObject,iTween.Hash("y",-0.17,"time", .5f,"delay",.05,"easytype","easeOutExpo","islocal",true));
            iTween.MoveTo(HelmatsAndBtns.gameObject,iTween.Hash("y",-0.6,"time", .5f,"delay",.05,"easytype","easeOutExpo","islocal",true));
            iTween.MoveTo(JacketsAndBtns.gameObject,iTween.Hash("y",-0.6,"time", .5f,"delay",.05,"easytype","easeOutExpo","islocal",true));
            iTween.MoveTo(PantsAndBtns.gameObject,iTween.Hash("y",-0.6,"time", .5f,"delay",.05,"easytype","easeOutExpo","islocal",true));
            iTween.MoveTo(PacksAndBtns.gameObject,iTween.Hash("y",-0.6,"time", .5f,"delay",.05,"easytype","easeOutExpo","islocal",true));

            iTween.MoveTo(allBikesIn.gameObject,iTween.Hash("y",-0.404,"time", .5f,"delay",.05,"easytype","easeOutExpo","islocal",true));
            iTween.MoveTo(allHelmatsIn.gameObject,iTween.Hash("y",-0.7,"time", .5f,"delay",.05,"easytype","easeOutExpo","islocal",true));
            iTween.MoveTo(allJacketsIn.gameObject,iTween.Hash("y",-0.7,"time", .5f,"delay",.05,"easytype","easeOutExpo","islocal",true));
            iTween.MoveTo(allpantsIn.gameObject,iTween.Hash("y",-0.7,"time", .5f,"delay",.05,"easytype","easeOutExpo","islocal",true));
            iTween.MoveTo(allPacksIn.gameObject,iTween.Hash("y",-0.7,"time", .5f,"delay",.05,"easytype","easeOutExpo","islocal",true));

            print("this is choose bike");
		}





        // Helmet tab: lowers every item container except the helmet one, gives the helmet tab full
        // alpha and raises its button row. Positions use the same -0.404/-0.7 and -0.17/-0.6 pairs
        // as Start.
        if (ChooseHelmat.GetScreenRect().Contains(position))
        {
            iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("y", -0.404, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));


            iTween.FadeTo(chooseBike.gameObject, iTween.Hash("alpha", .35, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(ChooseHelmat.gameObject, iTween.Hash("alpha", 1, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(chooseJacket.gameObject, iTween.Hash("alpha", .35, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(choosePants.gameObject, iTween.Hash("alpha", .35, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(choosePacks.gameObject, iTween.Hash("alpha", .35, "time", .5f, "delay", 0, "easytype", "easeInExpo"));


            iTween.MoveTo(BikesAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(HelmatsAndBtns.gameObject, iTween.Hash("y", -0.17, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(JacketsAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(PantsAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(PacksAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));

            print("this is ChooseHelmat");
            // Sends the bike detail object up to y 1.5 in world space. It starts after 0.75 s,
            // once the 0.5 s tab tweens have finished.
            iTween.MoveTo(GameObject.Find("Bikedetails"), iTween.Hash("y", 1.5, "time", 0.5, "delay", 0.75, "easeType", "easeOutExpo"));
            // Schedules Resetbutton on this component 0.5 s later by method name, so renaming that
            // method stops the call without a compile error.
            Invoke("Resetbutton", 0.5f);
        }




        // Jacket tab: the helmet tab's sequence with the jacket container, alpha and button row as
        // the selected ones.
        if (chooseJacket.GetScreenRect().Contains(position))
        {
            iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("y", -0.404, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("y", -0.7, "time",0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));


            iTween.FadeTo(chooseBike.gameObject, iTween.Hash("alpha", .35, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(ChooseHelmat.gameObject, iTween.Hash("alpha", .35, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(chooseJacket.gameObject, iTween.Hash("alpha", 1, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(choosePants.gameObject, iTween.Hash("alpha", .35, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(choosePacks.gameObject, iTween.Hash("alpha", .35, "time", .5f, "delay", 0, "easytype", "easeInExpo"));


            iTween.MoveTo(BikesAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(HelmatsAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(JacketsAndBtns.gameObject, iTween.Hash("y", -0.17, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(PantsAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(PacksAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));

            print("this is chooseJacket");
            iTween.MoveTo(GameObject.Find("Bikedetails"), iTween.Hash("y", 1.5, "time", 0.5, "delay", 0.75, "easeType", "easeOutExpo"));
            Invoke("Resetbutton", 0.5f);
        }




        // Pants tab: the same sequence with pants as the selected category.
        if (choosePants.GetScreenRect().Contains(position))
        {
            iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("y", -0.404, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true)); 


            iTween.FadeTo(chooseBike.gameObject, iTween.Hash("alpha", .35, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(ChooseHelmat.gameObject, iTween.Hash("alpha", .35, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(chooseJacket.gameObject, iTween.Hash("alpha", .35, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(choosePants.gameObject, iTween.Hash("alpha", 1, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(choosePacks.gameObject, iTween.Hash("alpha", .35, "time", .5f, "delay", 0, "easytype", "easeInExpo"));


            iTween.MoveTo(BikesAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(HelmatsAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(JacketsAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(PantsAndBtns.gameObject, iTween.Hash("y", -0.17, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(PacksAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));

            print("this is choosePants");
            iTween.MoveTo(GameObject.Find("Bikedetails"), iTween.Hash("y", 1.5, "time", 0.5, "delay", 0.75, "easeType", "easeOutExpo"));
            Invoke("Resetbutton", 0.5f);
        }




        // Packs tab: the same sequence with packs as the selected category. Each of these four
        // handlers sets every one of the five objects in each group explicitly, so their order
        // does not matter.
        if (choosePacks.GetScreenRect().Contains(position))
        {
            iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("y", -0.7, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("y", -0.404, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));


            iTween.FadeTo(chooseBike.gameObject, iTween.Hash("alpha", .35, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(ChooseHelmat.gameObject, iTween.Hash("alpha", .35, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(chooseJacket.gameObject, iTween.Hash("alpha", .35, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(choosePants.gameObject, iTween.Hash("alpha", .35, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(choosePacks.gameObject, iTween.Hash("alpha", 1, "time", .5f, "delay", 0, "easytype", "easeInExpo"));


            iTween.MoveTo(BikesAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(HelmatsAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(JacketsAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(PantsAndBtns.gameObject, iTween.Hash("y", -0.6, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(PacksAndBtns.gameObject, iTween.Hash("y", -0.17, "time", 0.5f, "delay", 0.05, "easytype", "easeOutExpo", "islocal", true));

            print("this is choosePacks");
            iTween.MoveTo(GameObject.Find("Bikedetails"), iTween.Hash("y", 1.5, "time", 0.5, "delay", 0.75, "easeType", "easeOutExpo"));
            Invoke("Resetbutton", 0.5f);
        }
		
		// Checks objects named Level1 through Level13 (i runs from 1 up to 13) and only logs hits.
		// Each name must exist in the scene, since the result of Find is used directly.
		for(int i = 1;i<14;i++){
			if(GameObject.Find ("Level"+i).GetComponent<GUITexture>().GetScreenRect().Contains(position)){
				print ("this is level btn"+i);
			}
			}
	}
    /// <summary>
    /// Called through Invoke after a non-bike tab is chosen. It puts the Buy button back to its
    /// "Available" texture and empties the Cost text.
    /// </summary>
    void Resetbutton()
    {
        // Loads "Available" from a Resources folder. The "as" cast yields null if the asset is
        // missing or is not a Texture2D, and that null is assigned as the texture.
        GameObject.Find("Buy").GetComponent<GUITexture>().texture = Resources.Load("Available") as Texture2D;
        // Clears the cost label. It stays empty until something else writes to it.
        GameObject.Find("Cost").GetComponent<GUIText>().text = string.Empty;
    }
}
