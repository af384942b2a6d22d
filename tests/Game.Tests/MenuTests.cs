using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// J01-J05: the main menu scene, its pages, the world map, level selection and the garage.
public class MenuTests : GameTest
{
	static void OpenMenu(int page = 0, bool fromRace = false)
	{
		BS_Menu.isFromNextscene = fromRace;
		BS_Menu.isNextLevelClicked = false;
		AllMenuController_BikeMaster.startwithPage = page;
		SelectWorld_BM.selectedWorld = 1;
		UpgradePage_BikeMaster.bikeUpgradeVisits = 0;
		BackNavController.pageNavigationStr = string.Empty;
		BackNavController.Totalobjs.Clear();
		gameConfigs.isMultiPlayerFunRequire = false;
		Scenes.Install();
		Host.LoadScene("MainMenu");
		Host.Run(3f);
	}

	// A scene object by name, shown or not.
	static GameObject Page(string name)
	{
		return new[] { "Canvas", "MenuStage" }.Select(root => Find(GameObject.Find(root).transform, name)).First(t => t != null).gameObject;
	}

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
		return Page(name).activeInHierarchy;
	}

	static void Touch(string name)
	{
		GameObject go = Page(name);
		go.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
		go.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver);
		Host.Run(0.5f);
	}

	[Fact]
	public void J01_the_main_menu_opens_with_its_defaults_written()
	{
		PlayerPrefs.SetInt(StoreManager.FreeCoinsCount, 4);

		OpenMenu();

		Assert.Empty(Host.Errors);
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
		Back();
		Assert.True(Shown("ExitPop"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void J03_a_world_and_an_unlocked_pin_on_the_map_open_the_garage()
	{
		PlayerPrefs.SetInt("BsLevelData2", 3);
		OpenMenu();

		BS_Menu.Obj.ShowWorlds();
		Touch("World_2");
		Assert.Equal(2, SelectWorld_BM.selectedWorld);
		Assert.True(Shown("Level_3") && Shown("LevelSelection"));
		Assert.False(Shown("MenuPage"));

		Touch("Level_3");
		Assert.Equal(3, LevelSelection_BikeMaster.SelectedLevel);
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
		Assert.True(Shown("RatePop") && Shown("UnlockAllLevels"));

		PlayerPrefs.SetInt(PlayerPrefManager.rated, 1);
		PlayerPrefs.SetInt("BsLevelData1", 20);
		Page("RatePop").SetActive(false);
		LevelSelection.obj.Open();
		Assert.False(Shown("RatePop") || Shown("UnlockAllLevels"));
	}

	[Fact]
	public void J04_level_tiles_follow_their_locks_and_only_an_unlocked_level_opens_the_garage()
	{
		PlayerPrefs.SetInt(PlayerPrefManager.levels_Wa_Unlocked, 3);
		LevelSelection_BikeMaster.SelectedLevel = 4;
		OpenMenu();
		Menu.OpenLevelSelection();
		Host.Run(1.5f);
		LevelButtonsCreator_BM tiles = Page("LevelTiles").GetComponent<LevelButtonsCreator_BM>();
		Assert.Equal(new[] { 0, 0, 0, 1 }, tiles.lvlButtons.Take(4).Select(b => b.isLock));
		Assert.Equal(15, tiles.lvlButtons.Count);
		Assert.False(Page("LevelPlay").GetComponent<Button>().interactable);
		Page("LevelSelectionPage").GetComponent<LevelSelection_BikeMaster>().OpenUpgrade();
		Assert.False(Shown("UpgradePage"));

		LevelSelection_BikeMaster.SelectedLevel = 3;
		Host.Run(0.6f);
		Assert.True(HostTap.Tap("LevelPlay"));
		Host.Run(0.5f);
		Assert.True(Shown("UpgradePage"));
		Assert.False(Shown("LevelSelectionPage"));
		Assert.Empty(Host.Errors);
	}

	static void Garage(int coins)
	{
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

		Touch("Ride");
		Assert.Equal(1000, PlayerPrefs.GetInt(PlayerPrefManager.totalCoinsHave));
		Assert.Equal(0, PlayerPrefsX.GetIntArray(PlayerPrefManager.bikesUnlocked)[1]);
		Assert.True(Shown("Upg_play"));
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal("", string.Join("\n", Host.Errors.Where(e => !e.StartsWith("_"))));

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
		Assert.Equal("200", Page("ItemPrice").GetComponent<Text>().text);
		Host.Run(1f);

		Touch("Next_Bike");
		Host.Run(2f);
		Touch("Prev_Bike");
		Host.Run(2f);
		Assert.Equal("Available", Page("ItemPrice2").GetComponent<Text>().text);
		Assert.False(Shown("PrevItem"));
		Assert.Equal("", string.Join("\n", Host.Errors.Where(e => !e.StartsWith("_"))));
	}

	[Fact]
	public void J05_a_too_expensive_item_opens_the_store_and_cannot_be_ridden()
	{
		Garage(100);
		HostTap.Tap("Category_Helmet");
		HostTap.Tap("Item_3");

		Touch("Ride");

		Assert.True(Shown("StorePage"));
		Assert.Equal(100, PlayerPrefs.GetInt(PlayerPrefManager.totalCoinsHave));
		Assert.Equal(1, PlayerPrefManager.getIntArrayVal(PlayerPrefManager.helmetsUnlocked, 1, 10)[2]);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void J05_every_fifth_garage_visit_offers_the_discount()
	{
		Garage(0);
		UpgradePage_BikeMaster garage = UpgradePage_BikeMaster.instance;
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
