/*
 * Drives the menu's navigation: pages, the back button, the world map, the level tiles and the
 * garage. OpenMenu first resets the static state that decides which page opens and what the back
 * stack holds, then installs the scenes and loads MainMenu. Page searches the Canvas and MenuStage
 * trees, including inactive objects, so Shown can report false for a hidden page instead of
 * failing. Touch sends mouse messages straight to an object, while HostTap.Tap goes through the
 * host's touch input. Most tests end by requiring Host.Errors to be empty, or to hold only the
 * game's own expected log lines.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// J01-J05: the main menu scene, its pages, the world map, level selection and the garage.
public class MenuTests : GameTest
{
	static void OpenMenu(int page = 0, bool fromRace = false)
	{
		// A page other than 0 only opens when fromRace is true, as J01's theory checks.
		BS_Menu.isFromNextscene = fromRace;
		BS_Menu.isNextLevelClicked = false;
		AllMenuController_BikeMaster.startwithPage = page;
		SelectWorld_BM.selectedWorld = 1;
		UpgradePage_BikeMaster.bikeUpgradeVisits = 0;
		BackNavController.pageNavigationStr = string.Empty;
		// Emptying both the string and the object list of the back stack means the first Back acts
		// on a fresh menu.
		BackNavController.Totalobjs.Clear();
		gameConfigs.isMultiPlayerFunRequire = false;
		Scenes.Install();
		Host.LoadScene("MainMenu");
		Host.Run(3f);
	}

	// A scene object by name, shown or not.
	static GameObject Page(string name)
	{
		// Canvas is searched before MenuStage and the first match wins. If neither tree holds the
		// name, First throws. Both roots must be active, because GameObject.Find is used to reach
		// them.
		return new[] { "Canvas", "MenuStage" }.Select(root => Find(GameObject.Find(root).transform, name)).First(t => t != null).gameObject;
	}

	/// <summary>
	/// Depth-first and parent before children. Iterating a Transform includes inactive children, so
	/// hidden pages are found.
	/// </summary>
	static Transform Find(Transform t, string name)
	{
		if (t.name == name) return t;
		foreach (Transform child in t)
		{
			Transform found = Find(child, name);
			if (found != null) return found;
		}
		return null;
	}

	static bool Shown(string name)
	{
		// activeInHierarchy is false while any parent is inactive, so a page under a hidden parent
		// counts as not shown.
		return Page(name).activeInHierarchy;
	}

	static void Touch(string name)
	{
		GameObject go = Page(name);
		// DontRequireReceiver skips objects without these handlers instead of logging. The half
		// second lets the response, such as the garage opening, run.
		go.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
		go.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver);
		Host.Run(0.5f);
	}

	[Fact]
	public void J01_the_main_menu_opens_with_its_defaults_written()
	{
		// With the count at 4, the FreeCoins button must stay hidden on open.
		PlayerPrefs.SetInt(StoreManager.FreeCoinsCount, 4);

		OpenMenu();

		Assert.Empty(Host.Errors);
		// Defaults written on first open: each level key is 1, each stars string is twenty '0'
		// characters, and the daily bonus array holds 30 ints.
		Assert.All(StoreManager.LevelsData, key => Assert.Equal(1, PlayerPrefs.GetInt(key)));
		Assert.All(StoreManager.LevelStarsData, key => Assert.Equal(new string('0', 20), PlayerPrefs.GetString(key)));
		Assert.Equal(30, PlayerPrefsX.GetIntArray(StoreManager.DailyBonusData).Length);
		Assert.True(PlayerPrefs.HasKey(StoreManager.DailyBonusIndex) && PlayerPrefs.HasKey(StoreManager.SavedGameCoins));
		Assert.True(Shown("MenuPage"));
		Assert.False(Page("Multiplayer").GetComponent<Button>().interactable);
		Assert.True(Shown("ComingSoon"));
		Assert.False(Shown("FreeCoins"));
		Assert.False(Shown("FreeCoinsPage"));
	}

	[Theory]
	[InlineData(1, "LevelSelection")]
	[InlineData(2, "UserLevelsPage")]
	[InlineData(3, "MultiplayerWorldPage")]
	public void J01_a_scene_going_back_to_the_menu_opens_the_page_it_asked_for(int page, string shown)
	{
		OpenMenu(page, true);

		Assert.Empty(Host.Errors);
		Assert.True(Shown(shown));
		// The start page is used up: it is set back to 0 once the asked-for page has opened.
		Assert.Equal(0, AllMenuController_BikeMaster.startwithPage);
	}

	static Menu_BikeMaster Menu { get { return Menu_BikeMaster.instance; } }

	static void Back()
	{
		Host.PressKey(KeyCode.Escape);
		Host.Run(0.2f);
	}

	[Fact]
	public void J02_each_menu_button_opens_its_page_and_closes_the_menu()
	{
		// Logged out, so OpenLogInPop must show LoginPage. menuStays says whether MenuPage stays
		// active under the opened page.
		FB.IsLoggedIn = false;
		LevelSelection_BikeMaster.SelectedLevel = 1;
		OpenMenu();
		AllMenuController_BikeMaster all = Object.FindObjectOfType<AllMenuController_BikeMaster>();
		var pages = new (System.Action open, string page, bool menuStays)[]
		{
			(Menu.OpenLevelSelection, "LevelSelectionPage", false),
			(() => Menu.OpenWorldSelection(false), "SelectWorldPage", false),
			(Menu.OpenSettings, "SettingsPage", false),
			(Menu.OpenUserLevels, "UserLevelsPage", true),
			(Menu.OpenLogInPop, "LoginPage", true),
			(all.OpenStore, "StorePage", true),
			(all.ShowFreeCoinsPage, "FreeCoinsPage", true),
		};
		foreach (var p in pages)
		{
			p.open();
			Host.Run(1.5f);
			Assert.True(Shown(p.page), p.page);
			Assert.Equal(p.menuStays, Shown("MenuPage"));
			// Each page is hidden by hand, the menu is reopened and the back string is cleared, so
			// the next opener starts from the bare menu.
			Page(p.page).SetActive(false);
			Menu.Open(0);
			BackNavController.pageNavigationStr = string.Empty;
		}
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void J02_back_closes_the_top_page_and_reopens_the_one_under_it()
	{
		OpenMenu();

		Menu.OpenSettings();
		Object.FindObjectOfType<AllMenuController_BikeMaster>().OpenStore();
		Host.Run(0.5f);
		// Store opened over Settings: each Back pops one page, and afterwards the back string is
		// empty again.
		Back();
		Assert.False(Shown("StorePage"));
		Assert.True(Shown("SettingsPage"));
		Back();
		Assert.False(Shown("SettingsPage"));
		Assert.True(Shown("MenuPage"));
		Assert.Equal(string.Empty, BackNavController.pageNavigationStr);

		Page("DailyChallengePage").GetComponent<DailyChallangePage_BM>().Open();
		Host.Run(0.5f);
		Back();
		Assert.False(Shown("DailyChallengePage"));
		Assert.True(Shown("MenuPage"));
		// Back on the bare menu asks to exit.
		Back();
		Assert.True(Shown("ExitPop"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void J02_a_page_closed_and_reopened_before_it_has_slid_or_faded_in_comes_to_rest_as_shown()
	{
		OpenMenu();
		// The slider's local position with nothing opened, which a fully slid-in store must come
		// back to.
		Vector3 rest = Page("StoreSlider").transform.localPosition;
		foreach (string page in new[] { "Store", "Settings" })
		{
			HostTap.Tap(page);
			Host.Run(0.1f);
			// Back and the second tap land 0.1 s into the slide or fade. After 2 s the store must
			// sit at rest, and the Sound image alpha must be 1.
			Back();
			HostTap.Tap(page);
			Host.Run(2f);
		}

		Assert.Equal(rest, Page("StoreSlider").transform.localPosition);
		Assert.Equal(1f, Page("Sound").GetComponent<Image>().color.a);
	}

	[Fact]
	public void Back_from_a_page_over_the_menu_or_the_world_tiles_shows_the_page_under_it()
	{
		OpenMenu();
		foreach (string page in new[] { "FreeCoins", "UserLevels" })
		{
			HostTap.Tap(page);
			Back();
			Assert.True(Shown("MenuPage"));
			// Neither page may be left open, and Back must not fall through to the exit popup.
			Assert.False(Shown("FreeCoinsPage") || Shown("UserLevelsPage") || Shown("ExitPop"));
		}
		HostTap.Tap("UserLevels");
		// A subpage of the user levels page; Back returns to UserLevelsPage, not to the menu.
		HostTap.Tap("UL_Created");
		Back();
		Assert.True(Shown("UserLevelsPage"));

		HostTap.Tap("Worlds");
		HostTap.Tap("WorldBtn_1");
		// Back from a world's tiles returns to the world page, and a second Back returns to the
		// menu.
		Back();
		Assert.True(Shown("SelectWorldPage"));
		Assert.False(Shown("LevelSelectionPage"));
		Back();
		Assert.True(Shown("MenuPage"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void A_page_closed_by_its_own_button_leaves_the_back_stack()
	{
		OpenMenu();
		// Each page's own close button must leave MenuPage shown and the back string empty.
		foreach (var (open, close) in new[] { ("Store", "StoreClose"), ("Settings", "SettingsBack"), ("Play", "LS_Back") })
		{
			HostTap.Tap(open);
			Host.Run(0.5f);
			HostTap.Tap(close);
			Host.Run(0.5f);
			Assert.True(Shown("MenuPage"), close);
			Assert.Equal(string.Empty, BackNavController.pageNavigationStr);
		}
		HostTap.Tap("Play");
		Touch("Level_1");
		// After leaving the garage by its button, one Back reaches MenuPage and the next shows
		// ExitPop, so neither the garage nor the level page is left on the stack.
		HostTap.Tap("GarageBack");
		Host.Run(0.5f);
		Back();
		Assert.True(Shown("MenuPage"));
		Back();
		Assert.True(Shown("ExitPop"));
		Assert.Empty(Host.Errors);
	}

	// World 2 is shown first (its pins 2..20 locked then); world 1 has all 20 open, its map starts at the newest
	// level and is dragged back to level 3, which opens the garage for level 3.
	[Fact]
	public void J03_a_world_and_an_unlocked_pin_on_the_map_open_the_garage()
	{
		PlayerPrefs.SetInt("BsLevelData1", 20);
		OpenMenu();
		Menu.BtnClick("playBtn");
		HostTap.Tap("LS_Worlds");
		Assert.True(HostTap.Tap("World_2"));
		Host.Run(2f);
		Assert.Equal(2, SelectWorld_BM.selectedWorld);
		Assert.True(Shown("Level_1") && Shown("LevelSelection"));
		Assert.False(Shown("MenuPage"));
		Assert.True(Page("Level_2").GetComponent<LoadLevel>().isLocked);

		HostTap.Tap("LS_Worlds");
		Assert.True(HostTap.Tap("World_1"));
		Host.Run(2f);
		// The map starts at the newest level, so Level_3 cannot be tapped yet. Up to ten 800-pixel
		// drags, each with one second to settle, bring it into reach.
		Assert.False(HostTap.Tap("Level_3"));
		for (int i = 0; i < 10 && !HostTap.Tap("Level_3"); i++)
		{
			HostTap.Drag(new Vector2(1000, 360), new Vector2(200, 360));
			Host.Run(1f);
		}
		Host.Run(0.5f);
		Assert.Equal(3, LevelSelection_BikeMaster.SelectedLevel);
		// levelToLoad is one less than SelectedLevel here (3 and 2), as in the race tests of
		// MenuServicesTests.
		Assert.Equal(2, LevelsManager.levelToLoad);
		Assert.True(Shown("UpgradePage") && Shown("Upgrade_Stage"));
		Assert.False(Shown("LevelSelection"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void J03_a_locked_pin_is_ignored()
	{
		OpenMenu();
		Menu.BtnClick("playBtn");
		Host.Run(0.5f);

		// Even with the mouse messages sent straight to the pin, a locked level opens no garage.
		Touch("Level_2");

		Assert.True(Page("Level_2").GetComponent<LoadLevel>().isLocked);
		Assert.False(Shown("UpgradePage"));
		Assert.True(Shown("LevelSelection"));
	}

	[Fact]
	public void J03_the_world_page_opens_that_worlds_level_selection()
	{
		OpenMenu();
		Menu.OpenWorldSelection(false);
		Host.Run(0.5f);

		HostTap.Tap("WorldBtn_2");

		Assert.Equal(2, SelectWorld_BM.selectedWorld);
		Assert.True(Shown("LevelSelectionPage") && Shown("LevelTiles"));
		Assert.False(Shown("SelectWorldPage"));
	}

	[Fact]
	public void J04_the_map_level_page_asks_for_a_rating_on_its_levels_and_hides_unlock_all_at_20()
	{
		PlayerPrefs.SetInt("BsLevelData1", 3);
		OpenMenu();
		Menu.BtnClick("playBtn");
		Host.Run(0.5f);
		// At level 3 and not yet rated, the map shows both popups. After rating and reaching 20,
		// reopening through LevelSelection.obj.Open shows neither.
		Assert.True(Shown("RatePop") && Shown("UnlockAllLevels"));

		PlayerPrefs.SetInt(PlayerPrefManager.rated, 1);
		PlayerPrefs.SetInt("BsLevelData1", 20);
		Page("RatePop").SetActive(false);
		LevelSelection.obj.Open();
		Assert.False(Shown("RatePop") || Shown("UnlockAllLevels"));
	}

	static void Tiles()
	{
		// Opens world 1's tile page, and the 1.5 s run lets the tiles settle.
		HostTap.Tap("Worlds");
		HostTap.Tap("WorldBtn_1");
		Host.Run(1.5f);
	}

	[Fact]
	public void J04_dragged_tiles_focus_a_level_only_an_unlocked_one_opens_the_garage_and_a_race_won_unlocks_the_next()
	{
		PlayerPrefs.SetInt(PlayerPrefManager.levelsUnlocked, 2);
		PlayerPrefs.SetInt("BsLevelData1", 2);
		OpenMenu();
		Tiles();
		LevelButtonsCreator_BM tiles = Page("LevelTiles").GetComponent<LevelButtonsCreator_BM>();
		Assert.Equal(15, tiles.lvlButtons.Count);
		// isLock 0 means open: levels 1 and 2 are open and level 3 is locked.
		Assert.Equal(new[] { 0, 0, 1 }, tiles.lvlButtons.Take(3).Select(b => b.isLock));
		Assert.Equal(1, LevelSelection_BikeMaster.SelectedLevel);

		// A 320-pixel drag to the left moves the focus from level 1 to 3. Below, a 160-pixel drag
		// to the right moves it back to 2.
		HostTap.Drag(new Vector2(640, 360), new Vector2(320, 360));
		Host.Run(2f);
		Assert.Equal(3, LevelSelection_BikeMaster.SelectedLevel);
		Assert.False(HostTap.Tap("LevelPlay"));
		// Called directly on the component rather than through the button, and a locked level must
		// still not open the garage.
		Page("LevelSelectionPage").GetComponent<LevelSelection_BikeMaster>().OpenUpgrade();
		Assert.False(Shown("UpgradePage"));

		HostTap.Drag(new Vector2(480, 360), new Vector2(640, 360));
		Host.Run(2f);
		Assert.Equal(2, LevelSelection_BikeMaster.SelectedLevel);
		Assert.True(HostTap.Tap("LevelPlay"));
		Assert.True(Shown("UpgradePage"));
		Assert.False(Shown("LevelSelectionPage"));

		// Level 2 raced and won; home, the tiles show level 3 open.
		HostTap.Tap("UpgradePlay");
		Host.Run(1f);
		Assert.NotNull(GameObject.Find("Level2(Clone)"));
		Vector3 line = Object.FindObjectOfType<LevelFinishTrigger>().transform.position;
		// Puts the bike at the finish line's x, keeping its height and setting z to 0; the 5 s run
		// lets the win register.
		RBike.obj.transform.position = new Vector3(line.x, RBike.obj.transform.position.y, 0f);
		Host.Run(5f);
		Assert.True(HostTap.Tap("HomeBtn"));
		Host.Run(3f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Tiles();
		Assert.Equal(new[] { 0, 0, 0, 1 }, Page("LevelTiles").GetComponent<LevelButtonsCreator_BM>().lvlButtons.Take(4).Select(b => b.isLock));
		// The game's own log lines for level 2's rain.
		Assert.Equal(new[] { "RainDropsEffect ::levels_w1[2]", "levelToLoad ::RainParticlesActivated" }, Host.Errors);
	}

	static void Garage(int coins)
	{
		// The garage reads coins from totalCoinsHave. GoUpgradePage(1) opens it for level 1
		// without going through the map.
		PlayerPrefs.SetInt(PlayerPrefManager.totalCoinsHave, coins);
		OpenMenu();
		BS_Menu.Obj.GoUpgradePage(1);
		Host.Run(1f);
	}

	[Fact]
	public void J05_buying_a_bike_with_enough_coins_unlocks_it_and_ride_loads_the_race()
	{
		Garage(6000);
		Touch("Next_Bike");
		Host.Run(2f);
		Assert.Equal("5000", Page("ItemPrice").GetComponent<Text>().text);
		Assert.False(Shown("Upg_play"));

		// With 6000 coins, the first Ride buys the 5000 bike and leaves 1000. Index 1 turns 0,
		// which means unlocked, and the scene stays MainMenu.
		Touch("Ride");
		Assert.Equal(1000, PlayerPrefs.GetInt(PlayerPrefManager.totalCoinsHave));
		Assert.Equal(0, PlayerPrefsX.GetIntArray(PlayerPrefManager.bikesUnlocked)[1]);
		Assert.True(Shown("Upg_play"));
		Assert.Equal("MainMenu", Application.loadedLevelName);
		// Log lines starting with "_" are allowed; any other error fails the test.
		Assert.Equal("", string.Join("\n", Host.Errors.Where(e => !e.StartsWith("_"))));

		// The second Ride loads the race, and the loading bar stops at 0.9 with "99%".
		Touch("Ride");
		Assert.Equal("InGameNew", Application.loadedLevelName);
		Assert.Equal(0.9f, loading.Instance.LoadingBar.fillAmount);
		Assert.Equal("99%", loading.Instance.progressTxt.text);
	}

	[Fact]
	public void J05_items_browse_by_category_and_with_next_and_prev()
	{
		Garage(0);
		HostTap.Tap("Category_Helmet");
		HostTap.Tap("Item_3");
		// The third helmet costs 200.
		Assert.Equal("200", Page("ItemPrice").GetComponent<Text>().text);
		Host.Run(1f);

		Touch("Next_Bike");
		Host.Run(2f);
		Touch("Prev_Bike");
		Host.Run(2f);
		// Next then Prev returns to the first bike, which is already available. PrevItem is hidden
		// there because no bike comes before it.
		Assert.Equal("Available", Page("ItemPrice2").GetComponent<Text>().text);
		Assert.False(Shown("PrevItem"));
		Assert.Equal("", string.Join("\n", Host.Errors.Where(e => !e.StartsWith("_"))));
	}

	[Fact]
	public void J05_a_picked_jersey_and_pants_dress_the_rider()
	{
		Garage(0);
		HostTap.Tap("Category_Jersey");
		HostTap.Tap("Item_3");
		HostTap.Tap("Category_Pants");
		HostTap.Tap("Item_4");

		RBike_Upgrade rider = Page("Bike_1").GetComponent<RBike_Upgrade>();
		// Jersey Item_3 and Pants Item_4 set the textures named Jersey3 and Pants4 on the rider.
		Assert.Equal("Jersey3", rider.anim_jacket.material.mainTexture.name);
		Assert.Equal("Pants4", rider.anim_pant.material.mainTexture.name);
	}

	[Fact]
	public void The_garage_arrows_browse_the_bikes_without_riding()
	{
		Garage(0);
		// The arrows are tapped through HostTap here. Browsing must only change the shown price
		// and never start a race.
		Assert.True(HostTap.Tap("Next_Bike"));
		Host.Run(2f);
		Assert.Equal("5000", Page("ItemPrice").GetComponent<Text>().text);
		Assert.True(HostTap.Tap("Prev_Bike"));
		Host.Run(2f);
		Assert.Equal("Available", Page("ItemPrice2").GetComponent<Text>().text);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void The_menu_coins_label_follows_the_coins()
	{
		OpenMenu();
		HostTap.Tap("ClaimTheBonus");
		// This class does not zero the balance, so the claim brings it to 5500, and the label must
		// show the same number.
		Assert.Equal(StoreManager.GetCoins().ToString(), Page("Coins").GetComponent<Text>().text);
		Assert.Equal(5500, StoreManager.GetCoins());
	}

	[Fact]
	public void J05_a_too_expensive_item_opens_the_store_and_cannot_be_ridden()
	{
		Garage(100);
		HostTap.Tap("Category_Helmet");
		HostTap.Tap("Item_3");

		// 100 coins cannot pay for the 200 helmet. The store opens, the coins stay, and the
		// helmet's entry stays 1 (locked).
		Touch("Ride");

		Assert.True(Shown("StorePage"));
		Assert.Equal(100, PlayerPrefs.GetInt(PlayerPrefManager.totalCoinsHave));
		Assert.Equal(1, PlayerPrefManager.getIntArrayVal(PlayerPrefManager.helmetsUnlocked, 1, 10)[2]);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void J05_a_bought_helmet_stays_bought_after_a_too_expensive_one_opened_the_store()
	{
		Garage(150);
		HostTap.Tap("Category_Helmet");
		HostTap.Tap("Item_2");
		// Item_2 costs 100, so 150 drops to 50. Item_3 then opens the store, and Back closes it.
		// Item_2 must still read Available, with no further charge.
		Touch("Ride");
		HostTap.Tap("Item_3");
		Touch("Ride");
		Back();
		HostTap.Tap("Item_2");

		Assert.Equal("Available", Page("ItemPrice2").GetComponent<Text>().text);
		Assert.Equal(50, PlayerPrefs.GetInt(PlayerPrefManager.totalCoinsHave));
	}

	[Fact]
	public void J05_every_fifth_garage_visit_offers_the_discount()
	{
		Garage(0);
		UpgradePage_BikeMaster garage = UpgradePage_BikeMaster.instance;
		// Garage counts as visit 1. Each loop pass leaves and reopens the garage, and only the
		// fifth visit shows the discount.
		for (int visit = 2; visit <= 5; visit++)
		{
			Assert.False(Shown("DiscountPop"));
			garage.OpenLvlSelection();
			garage.Open();
		}
		Assert.True(Shown("DiscountPop"));
		Assert.Equal(gameConfigs.mee.DiscountText, Page("DiscountText").GetComponent<Text>().text);
	}
}
