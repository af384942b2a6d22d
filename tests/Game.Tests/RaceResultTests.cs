/*
 * Plays level 1 of world 1 in InGameNew with the menu's static choices and PlayerPrefs set by
 * Race, then moves the bike to the finish line or reports a fail. It checks what the game stores
 * and shows: coins, unlocked levels, per-level data and stars are read back from PlayerPrefs under
 * their _BM, BsLevelData and LevelStarsData keys. Pages are found by name and tapped through
 * HostTap. Several tests end back on MainMenu, where AssertMenuOffersLevel2 checks that level 2
 * opened.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// J20-J22: finishing, skipping and leaving a race in the "InGameNew" scene, loaded with the menu's choices set.
public class RaceResultTests : GameTest
{
	public RaceResultTests()
	{
		// Each test installs the scenes before its race loads.
		Scenes.Install();
	}

	// Level 1 of world 1 as the menu starts it, with level 1 the last one open.
	static void Race(int coins)
	{
		// Statics outlive scenes, so world, selected level and rating level are all set to 1 here,
		// and coins are set to the given amount.
		SelectWorld_BM.selectedWorld = 1;
		LevelSelection_BikeMaster.SelectedLevel = GameController.RateLevelNo = 1;
		LevelsManager.levelToLoad = 0;
		new GameObject("BS_Menu").AddComponent<BS_Menu>();	// left by the menu; the race's save (GSConfig) reads it
		PlayerPrefs.SetInt("BsLevelData1", 1);
		PlayerPrefs.SetInt("totalCoins_BM", coins);
		Host.LoadScene("InGameNew");
		Host.Run(0.5f);
	}

	// The bike reaches the finish line; the complete page opens 1.5 s later.
	static void Finish()
	{
		Vector3 line = Object.FindObjectOfType<LevelFinishTrigger>().transform.position;
		// Only x moves to the line; y stays, so the bike keeps its height over the track, and the
		// 2 s covers the 1.5 s delay.
		RBike.obj.transform.position = new Vector3(line.x, RBike.obj.transform.position.y, 0f);
		Host.Run(2f);
	}

	static string Text(string name) { return GameObject.Find(name).GetComponent<Text>().text; }

	// The menu comes back on the level selection with level 2 open.
	static void AssertMenuOffersLevel2()
	{
		Host.Frames(3);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.True(GameObject.Find("All_Levels").activeSelf);
		Assert.False(GameObject.Find("Level_2").GetComponent<LoadLevel>().isLocked);
	}

	[Fact]
	public void J20_finishing_scores_unlocks_pays_saves_stars_and_shows_the_summary()
	{
		Race(5000);
		// The level score is read before finishing, since it is the value the finish saves.
		int score = GameController.levelscores[1];
		Finish();

		Assert.True(GameObject.Find("LevelComplete").activeSelf);
		Assert.Equal(score, PlayerPrefs.GetInt("totalScore_BM"));
		Assert.Equal(2, PlayerPrefs.GetInt("levelsUnlocked_BM"));
		Assert.Equal(2, PlayerPrefs.GetInt("BsLevelData1"));
		// The first clear pays 2000 and finishing pays 1000: 5000 + 2000 + 1000.
		Assert.Equal(5000 + 2000 + 1000, PlayerPrefs.GetInt("totalCoins_BM"));
		// The stars string begins with "30" after this finish.
		Assert.StartsWith("30", PlayerPrefs.GetString("LevelStarsData1"));
		AudioSource sound = Audiomanger.Obj.GetComponent<AudioSource>();
		Assert.Equal("levelcomplete", sound.clip.name);
		Assert.True(sound.isPlaying);
		// The score counts up: shortly after opening it lies between 1 and score - 1, and 3 s
		// later it shows the full value.
		Assert.InRange(int.Parse(Text("YourScore")), 1, score - 1);
		Host.Run(3f);
		Assert.Equal(score + "", Text("YourScore"));
		Assert.Equal(score + "", Text("TotalScore"));

		Assert.True(HostTap.Tap("FbShare"));
		Assert.Single(gameConfigs.shares);
		Assert.Empty(Host.Errors);
		Assert.True(HostTap.Tap("NextBtn"));
		AssertMenuOffersLevel2();
	}

	[Fact]
	public void First_clear_coins_are_paid_once_replay_and_home_work()
	{
		Race(5000);
		Finish();
		Host.Run(1f);
		Assert.True(HostTap.Tap("RetryBtn"));
		Host.Run(0.5f);
		Finish();

		// The replay adds only the 1000 finish pay; the 2000 first-clear coins are not paid again,
		// and unlocks stay at 2.
		Assert.Equal(5000 + 2000 + 1000 + 1000, PlayerPrefs.GetInt("totalCoins_BM"));
		Assert.Equal(2, PlayerPrefs.GetInt("levelsUnlocked_BM"));
		Assert.Equal(2, PlayerPrefs.GetInt("BsLevelData1"));
		Assert.Empty(Host.Errors);
		Host.Run(1.5f);
		Assert.True(HostTap.Tap("HomeBtn"));
		Host.Frames(2);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	// Level 1 was cleared with three stars; a crash and a replay make this finish a two-star one.
	[Fact]
	public void A_two_star_finish_shows_two_stars_and_keeps_the_three_star_record()
	{
		// The record starts with 3 for level 1. The fail and replay leave this finish with two
		// stars, but the stored record keeps its 3.
		PlayerPrefs.SetString("LevelStarsData1", "30000000000000000000");
		Race(5000);
		GameController.NotifyLevelFail();
		Host.Run(2f);
		Assert.True(HostTap.Tap("Levelreplay"));
		Host.Run(0.5f);
		Finish();

		Assert.NotNull(GameObject.Find("CompleteStar1"));
		Assert.NotNull(GameObject.Find("CompleteStar2"));
		Assert.Null(GameObject.Find("CompleteStar3"));
		Assert.StartsWith("3", PlayerPrefs.GetString("LevelStarsData1"));
	}

	// The rider crashes and opens the skip page from the fail page.
	static void FailAndOpenSkip()
	{
		GameController.NotifyLevelFail();
		Host.Run(0.5f);
		Assert.True(HostTap.Tap("SkipBtn"));
		Host.Frames(1);
	}

	[Fact]
	public void J21_skipping_a_failed_level_spends_10000_coins_and_opens_the_next_level()
	{
		Race(10000);
		FailAndOpenSkip();
		// Skipping costs 10000; the 2000 left after it equals the first-clear pay seen in the
		// finishing test.
		Assert.Equal("10000", Text("SkipCoins"));
		Assert.True(HostTap.Tap("SkipLevel"));

		Assert.Equal(2000, PlayerPrefs.GetInt("totalCoins_BM"));
		Assert.Equal(2, PlayerPrefs.GetInt("BsLevelData1"));
		Assert.Equal(2, PlayerPrefs.GetInt("levelsUnlocked_BM"));
		Assert.Empty(Host.Errors);
		AssertMenuOffersLevel2();
	}

	[Fact]
	public void Skipping_with_too_few_coins_deducts_nothing_and_opens_the_store()
	{
		// 9999 is one coin short of the price.
		Race(9999);
		FailAndOpenSkip();
		Assert.True(HostTap.Tap("SkipLevel"));
		Host.Frames(2);

		Assert.Equal(9999, PlayerPrefs.GetInt("totalCoins_BM"));
		Assert.True(GameObject.Find("StorePage").activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("BsLevelData1"));
		Assert.Equal("InGameNew", Application.loadedLevelName);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void J22_pause_and_back_stop_time_resume_and_menu_exit_fails_and_returns_to_MainMenu()
	{
		Race(5000);
		Hold("ForwardInput");
		Host.Run(3f);
		Hold();
		// An application pause opens the pause page and stops time; Resume closes it and restores
		// a time scale of 1.
		Host.ApplicationPause(true);
		GameObject pause = GameObject.Find("PausePage");
		Assert.True(pause.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(HostTap.Tap("Resume"));
		Assert.False(pause.activeSelf);
		Assert.Equal(1f, Time.timeScale);

		// Escape opens the exit page and stops time; IngameExitResume closes it.
		Host.PressKey(KeyCode.Escape);
		GameObject quit = GameObject.Find("Ingameexit");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(HostTap.Tap("IngameExitResume"));
		Assert.Equal(1f, Time.timeScale);
		Assert.False(quit.activeSelf);

		Host.PressKey(KeyCode.Escape);
		int score = GameController.levelscores[1];
		// Leaving through the menu counts as a fail: the level score drops by 100, two stars are
		// set and time runs again. The following 5 s of rolling change the score no further, and
		// Escape on the fail page returns to MainMenu.
		Assert.True(HostTap.Tap("IngameExitMenu"));
		Host.Frames(1);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(GameObject.Find("Levelfail").activeSelf);
		Assert.Equal(score - 100, GameController.levelscores[1]);
		Assert.Equal(2, LevelComplte_BikeMaster.StarCount);
		Host.Run(5f);	// the bike rolls to a stop behind the fail page
		Assert.Equal(score - 100, GameController.levelscores[1]);
		Assert.Empty(Host.Errors);
		Host.PressKey(KeyCode.Escape);
		Host.Frames(1);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}
}
