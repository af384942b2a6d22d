// The old front end's "Menu" scene: GUITexture pages under Menu_Vallavex (menu, options, settings, level
// selection, upgrade shop, store, user levels, daily challenge) and the scripts that hit-test them.
using UnityEngine;
using UnityEngine.UI;

public static class MenuScene
{
	/// <summary>
	/// Kinds, Items and Groups are read in parallel by category index 0 to 4 in BuildUpgradePage.
	/// Kinds names the tabs (chooseBikes) and most next / prev buttons. Items names the nine item
	/// textures of a row (Paint1 for index 3). Groups names the row and button holder objects
	/// (allpantsIn, PantsAndBtns).
	/// </summary>
	static readonly string[] Kinds = { "Bike", "Helmet", "Jacket", "Pant", "Pack" };
	static readonly string[] Items = { "Bike", "Helmet", "Jacket", "Paint", "Pack" };
	static readonly string[] Groups = { "Bikes", "Helmats", "Jackets", "pants", "Packs" };

	public static void Build()
	{
		Host.RegisterResource("Buy", new Texture2D(120, 60) { name = "BUY" });
		Host.RegisterResource("Available", new Texture2D(120, 60) { name = "Available" });
		// Nine of each item are registered, one per upgrade slot, under the same paths
		// Helmetchange builds, such as HELMETS/Helmet3.
		for (int n = 1; n <= 9; n++)
		{
			foreach (string part in new[] { "HELMETS/Helmet", "JERSEYS/Jersey", "PACKS/Pack", "PAINTS/Paint" })
				Host.RegisterResource(part + n, new Texture2D(64, 64) { name = part.Substring(part.IndexOf('/') + 1) + n });
			Host.RegisterResource("Bikes/Bike" + n + "details", new Texture2D(300, 120) { name = "Bike" + n + "details" });
			foreach (string part in new[] { "Seat", "Engine" })
				Host.RegisterResource("BIKES/BIKE" + n + "/" + part + n, new Texture2D(64, 64) { name = part + n });
		}

		GameObject root = SceneKit.Obj("MenuScreens");
		Menu_Vallavex vallavex = root.AddComponent<Menu_Vallavex>();
		vallavex.moreCoins = new GUIStyle();
		vallavex.menubg = SceneKit.Obj("menubg", root);
		SceneKit.GuiTexture("Menubackground", vallavex.menubg, 0.5f, 0.5f, 1280, 720, -1f);
		SceneKit.GuiTexture("startblack", root, 0.5f, 0.5f, 1280, 720, 5f);
		SceneKit.GuiTexture("userblack", root, 0.5f, 0.5f, 1280, 720, 5f);
		SceneKit.GuiText("DailyChallangeTimer", root, 0.9f, 0.05f);

		// Each Page call gives the page's name, its parent and the y it is moved to, followed by
		// name, x, y triples for 100 x 100 buttons; the menu page ends at y -1.0894.
		vallavex.menu = Page("MenuPage", root, -1.0894f, "PlaylvlBtn", 0.5f, 0.55f, "UserlvlBtn", 0.5f, 0.35f, "OptionBtn", 0.1f, 0.12f, "DialyChallengeBtn", 0.9f, 0.12f);
		vallavex.settings = Page("SettingsPage", root, -0.3972841f, "SetOptionBtn", 0.1f, 0.12f, "SettingsBtn", 0.3f, 0.2f, "AchivmentBtn", 0.5f, 0.2f, "LeaderboardBtn", 0.7f, 0.2f);
		vallavex.settingsPage = Page("SettingsPageBribevia", root, -0.8f, "backSettingsPage", 0.1f, 0.55f);
		vallavex.storePage = Page("StorePage", root, 0f, "backStorePage", 0.1f, 0.55f, "buyCoinsNewBtn", 0.3f, 0.5f, "buyCoinsFreeBtn", 0.6f, 0.5f);
		SceneKit.GuiTexture("FreeCoinsNew", vallavex.storePage, 0.5f, 0.37f, 600, 200);
		SceneKit.GuiTexture("BuyCoinsNew", vallavex.storePage, 0.5f, -0.4f, 600, 200);
		vallavex.levelSelectionPage = Page("SelectLevelPage", root, 0f);
		// Levels 1 to 7 run along y 0.2 at x 0.2 to 0.8, and levels 8 to 13 run along y 0 at x
		// 0.25 (j 8) to 0.75 (j 13), in steps of 0.1.
		for (int j = 1; j <= 13; j++)
			SceneKit.GuiTexture("Level" + j, vallavex.levelSelectionPage, j <= 7 ? 0.2f + 0.1f * (j - 1) : 0.25f + 0.1f * (j - 8), j <= 7 ? 0.2f : 0f, 80, 80);
		vallavex.downloadpage = Page("DownloadlvPage", root, 0f);
		SceneKit.GuiTexture("Downloadblurbg", vallavex.downloadpage, 0.5f, 0.5f, 1280, 720, -0.5f);
		// Their children are placed as on the page at the origin; the pages then sit hidden where they close to.
		vallavex.storePage.transform.position = vallavex.levelSelectionPage.transform.position = new Vector3(0f, -0.8f, 0f);
		vallavex.downloadpage.transform.position = new Vector3(0f, -1.083333f, 0f);
		vallavex.createlvl1 = Page("CreatePage1", root, -1.08f);
		vallavex.selectthemepage = Page("SelectThemePage", root, -1.4f);
		vallavex.dailychallange = Page("DailyChallengePage", root, 0f, "DialychallengePlaylvlBtn", 0.5f, -0.3083245f, "dailypopupclose", 0.8f, -0.2450356f);
		SceneKit.GuiTexture("DialyChallengepopup", vallavex.dailychallange, 0.5f, 0.5f, 400, 300, 1f);

		vallavex.userlvlpage = BuildUserLevels(root);

		GameObject menu = SceneKit.Obj("Menu");
		menu.AddComponent<AudioSource>();
		// The Menu object carries the menu scripts, and BuildUpgradePage fills the fields of the
		// UpgradePageNew component added here.
		menu.AddComponent<Menu>();
		menu.AddComponent<MenuBtns>();
		menu.AddComponent<SettingsBtns>();
		menu.AddComponent<SettingsPageNew>();
		menu.AddComponent<storePageNew>();
		BuildUpgradePage(menu.AddComponent<UpgradePageNew>(), vallavex, root);
		// These are placed at y 1.5, beyond the 0 to 1 range the visible pages use, and Cost and
		// Earnedcash have no parent.
		SceneKit.GuiTexture("Buy", root, 0.85f, 1.5f, 120, 60);
		SceneKit.GuiTexture("upgradePlay", root, 0.15f, 1.5f, 160, 60);
		SceneKit.GuiTexture("Bikedetails", root, 0.5f, 1.5f, 300, 120);
		SceneKit.GuiText("Cost", null, 0.85f, 1.5f);
		SceneKit.GuiText("Earnedcash", null, 0.85f, 0.95f);

		GameObject bike = SceneKit.Obj("BikeBody");
		// The bike stands at z 5, with seat and engine children that each get their own named
		// material and a biketexturechange.
		bike.transform.position = new Vector3(0f, 0.0636f, 5f);
		foreach (string part in new[] { "seat", "engine" })
		{
			GameObject p = SceneKit.Obj(part, bike);
			p.AddComponent<MeshRenderer>().sharedMaterial = new Material((Shader)null) { name = part };
			p.AddComponent<biketexturechange>();
		}
		SceneKit.Obj("Bikeparticlepos", bike);
		// Helmetobj's four renderers are wired here, and Helmetchange's Start then textures them
		// from PlayerPrefs.
		Helmetchange rider = SceneKit.Add<Helmetchange>("Helmetobj");
		rider.helmet = SceneKit.Add<MeshRenderer>("RiderHelmet", rider.gameObject);
		rider.jersy = SceneKit.Add<MeshRenderer>("RiderJersey", rider.gameObject);
		rider.pack = SceneKit.Add<MeshRenderer>("RiderPack", rider.gameObject);
		rider.paint = SceneKit.Add<MeshRenderer>("RiderPaint", rider.gameObject);
	}

	// The upgrade shop: category tabs, and per category a row of nine items (three to a view, moved by
	// next / prev) and its next / prev buttons; the chosen category's row sits in view, the others below.
	static void BuildUpgradePage(UpgradePageNew upgrade, Menu_Vallavex vallavex, GameObject root)
	{
		// The page and its rows are laid out with the page at y 0, and the page is moved to -0.8
		// only after the loop.
		GameObject page = Page("upgradePage", root, 0f, "backUpgradePage", 0.06f, 0.6f);
		vallavex.upgradePage = page;
		GameObject items = SceneKit.Obj("UpgradeItems", page);
		for (int c = 0; c < 5; c++)
		{
			// Tabs run left to right at x 0.2, 0.35, 0.5, 0.65 and 0.8.
			GUITexture tab = SceneKit.GuiTexture("choose" + Kinds[c] + "s", page, 0.2f + 0.15f * c, 0.55f, 140, 60);
			GameObject row = SceneKit.Obj("all" + Groups[c] + "In", items);
			for (int i = 0; i < 9; i++)
				SceneKit.GuiTexture(Items[c] + (i + 1), row, -1.39f + (i / 3) * 1.003f + 0.25f + 0.25f * (i % 3), 0f, 120, 80);
			// Bikes (c 0) start in view at y -0.404, while the other rows wait lower at -0.7.
			row.transform.localPosition = new Vector3(1.39f, c == 0 ? -0.404f : -0.7f, 0f);
			// The first letter of the Groups entry is raised here, so pants gives PantsAndBtns and
			// Helmats gives HelmatsAndBtns.
			GameObject buttons = SceneKit.Obj(Groups[c].Substring(0, 1).ToUpper() + Groups[c].Substring(1) + "AndBtns", items);
			// Button names differ from Kinds for two categories: index 1 gives Helmat and index 4
			// gives Packs, so nextUpgradeHelmat and nextUpgradePacks. The rest give
			// nextUpgradeBike, nextUpgradeJacket and nextUpgradePant.
			string kind = c == 4 ? "Packs" : c == 1 ? "Helmat" : Kinds[c];
			SceneKit.GuiTexture("nextUpgrade" + kind, buttons, 0.95f, -0.05f, 60, 60);
			SceneKit.GuiTexture("prevUpgrade" + kind, buttons, 0.05f, -0.05f, 60, 60);
			// Bike buttons sit at y -0.17 near their row, and the other holders sit lower at -0.6.
			buttons.transform.localPosition = new Vector3(0f, c == 0 ? -0.17f : -0.6f, 0f);
			// Each category's tab, row and button holder go into UpgradePageNew's own fields for
			// that category.
			switch (c)
			{
				case 0: upgrade.chooseBike = tab; upgrade.allBikesIn = row; upgrade.BikesAndBtns = buttons; break;
				case 1: upgrade.ChooseHelmat = tab; upgrade.allHelmatsIn = row; upgrade.HelmatsAndBtns = buttons; break;
				case 2: upgrade.chooseJacket = tab; upgrade.allJacketsIn = row; upgrade.JacketsAndBtns = buttons; break;
				case 3: upgrade.choosePants = tab; upgrade.allpantsIn = row; upgrade.PantsAndBtns = buttons; break;
				case 4: upgrade.choosePacks = tab; upgrade.allPacksIn = row; upgrade.PacksAndBtns = buttons; break;
			}
		}
		// Every row and button holder is lifted 0.3 together through their shared parent.
		items.transform.localPosition = new Vector3(0f, 0.3f, 0f);
		page.transform.position = new Vector3(0f, -0.8f, 0f);
	}

	// The online levels browser (UserlvlBtns): close, downloaded and created levels, ten tabs in two groups
	// that slide in turn, and the level server's list (MironoJsonListParser) shown as Tile rows.
	static GameObject BuildUserLevels(GameObject root)
	{
		GameObject page = Page("UserlvlPage", root, 0f, "uselvlpopupclose", 0.95f, 0.9f, "Download", 0.3f, 0.9f, "create", 0.5f, 0.9f, "prevDownTabs", 0.04f, 0.08f, "nextDownTabs", 0.96f, 0.08f);
		page.AddComponent<UserlvlBtns>();
		SceneKit.GuiTexture("popupTop", page, 0.5f, 0.9f, 1280, 100, -1f);
		SceneKit.GuiTexture("popupDown", page, 0.5f, 0.5f, 1100, 420, -1f);
		SceneKit.GuiTexture("popupBgBottom", page, 0.5f, 0.08f, 1280, 100, -1f);
		// Tabs downTab1 to downTab5 form Group1 and downTab6 to downTab10 form Group2, each at x
		// 0.15 to 0.75 within its group. Group1 sits at x 0.128 and Group2 at 1.19, to its right.
		for (int g = 0; g < 2; g++)
		{
			GameObject group = SceneKit.Obj("Group" + (g + 1), page);
			for (int t = 1; t <= 5; t++)
				SceneKit.GuiTexture("downTab" + (5 * g + t), group, 0.15f * t, 0.08f, 80, 60);
			group.transform.position = new Vector3(g == 0 ? 0.1282493f : 1.19058f, 0f, 0f);
		}
		// The slider shows two rows and is given its page, loading animation, error text and
		// scrollbar as children.
		SliderControlVertical slider = SceneKit.Add<SliderControlVertical>("sliderVertical", page);
		slider.rows = 2;
		slider.sliderpage = SceneKit.Obj("sliderpage", slider.gameObject);
		slider.loadingAnim = SceneKit.Obj("loadingAnim", slider.gameObject);
		slider.dataErrorText = SceneKit.Text("dataErrorText", slider.gameObject);
		slider._scroller = SceneKit.Add<Scrollbar>("scroller", slider.gameObject);
		// One Tile, with its number, level name, player name, play count and play button, is
		// handed to the slider as refObj, and its stars array is left empty.
		Tile tile = SceneKit.Add<Tile>("Tile", slider.gameObject, false);
		tile.srNoTxt = SceneKit.GuiText("srNo", tile.gameObject, 0.1f, 0.6f);
		tile.levelName = SceneKit.GuiText("levelName", tile.gameObject, 0.15f, 0.6f);
		tile.playerName = SceneKit.GuiText("playerName", tile.gameObject, 0.45f, 0.6f);
		tile.playedCount = SceneKit.GuiText("playedCount", tile.gameObject, 0.6f, 0.6f);
		tile.playBtn = SceneKit.GuiTexture("playBtn", tile.gameObject, 0.85f, 0.6f, 120, 60);
		tile.allStars = new GUITexture[0];
		slider.refObj = tile.gameObject;
		// The JsonParser object has no parent, so it sits at the scene's top level.
		SceneKit.Add<MironoJsonListParser>("JsonParser");
		return page;
	}

	// A page of GUITexture buttons (name, x, y as placed when the page is at the origin), then moved to y.
	static GameObject Page(string name, GameObject parent, float y, params object[] buttons)
	{
		GameObject page = SceneKit.Obj(name, parent);
		// buttons is read three at a time, so its length must be a multiple of three. The casts
		// need a string and two float values, so 0.5f must be used, not 0.5, because a boxed
		// double does not unbox to float.
		for (int i = 0; i < buttons.Length; i += 3)
			SceneKit.GuiTexture((string)buttons[i], page, (float)buttons[i + 1], (float)buttons[i + 2], 100, 100);
		// The page is moved after its buttons are added, so they keep their layout relative to the
		// page.
		page.transform.position = new Vector3(0f, y, 0f);
		return page;
	}
}
