/*
 * Drives whole races in the race scene through the test host. Race sets the static choices the
 * menus would normally leave behind, loads the scene and hands back the player's bike. Each test
 * then holds on-screen controls, advances simulated time and checks the bike, the camera, the
 * track objects, the fail page and the static counters on GameController and
 * LevelComplte_BikeMaster. Several tests write GameController.savepoint before calling Race so the
 * bike spawns at that x, just ahead of the hazard under test.
 */
using UnityEngine;
using Xunit;

// J16-J19: a race in the "InGameNew" scene, loaded directly with the menu's choices set.
public class RacingTests : GameTest
{
	/// <summary>
	/// xUnit builds a new instance for every test, so the scenes are installed again before each
	/// one.
	/// </summary>
	public RacingTests()
	{
		Scenes.Install();
	}

	/// <summary>
	/// The level number is 1-based for the selection screen but 0-based for LevelsManager, so
	/// Race(4) sets levelToLoad to 3. One outfit number is used for the helmet, the jacket and the
	/// pants. The half-second run gives the scene time to spawn RBike.obj before it is read.
	/// </summary>
	static GameObject Race(int level, int bike = 1, int outfit = 1)
	{
		LevelSelection_BikeMaster.SelectedLevel = level;
		LevelsManager.levelToLoad = level - 1;
		BikeUpgrade.current_bike = bike;
		BikeUpgrade.current_helmet = BikeUpgrade.current_jacket = BikeUpgrade.current_pant = outfit;
		Host.LoadScene("InGameNew");
		Host.Run(0.5f);
		return RBike.obj.gameObject;
	}

	/// <summary>
	/// Fails the test unless the bike's x passes the given track coordinate within 10 simulated
	/// seconds.
	/// </summary>
	static void RideTo(GameObject bike, float x)
	{
		Assert.True(Host.RunUntil(() => bike.transform.position.x > x, 10f));
	}

	[Fact]
	public void J16_a_race_starts_with_the_chosen_level_bike_and_outfit()
	{
		// The expectations below follow from these arguments: Level4(Clone), Bike2 with Bike1
		// hidden, and Helmet3.
		GameObject bike = Race(4, 2, 3);

		Assert.NotNull(GameObject.Find("Level4(Clone)"));
		Assert.Equal("Bike2", bike.name);
		Assert.False(GameObject.Find("BikeSet").transform.Find("Bike1").gameObject.activeSelf);
		Assert.Equal("Helmet3", bike.GetComponent<RBike>().anim_helmet.material.mainTexture.name);
		Assert.True(GameObject.Find("UICamera(Controls)(Clone)").activeInHierarchy);
		Assert.Equal(bike.transform, SmoothFollowCs.mee.player);
		Assert.Contains("ingame:4:1", gameConfigs.adRequests);
		Assert.Empty(Host.Errors);
	}

	// Level 3 snows: LevelsManager turns the snow on (its own log lines), the rain off.
	[Fact]
	public void J16_a_snow_level_turns_its_snow_on()
	{
		Race(3);

		Assert.True(SmoothFollowCs.mee.SnowParticles.gameObject.activeSelf);
		Assert.False(SmoothFollowCs.mee.RainParticles.gameObject.activeSelf);
		// Snow setup reports two lines through the error channel, so the log is compared exactly
		// here instead of being asserted empty.
		Assert.Equal(new[] { "SnowParticlesActivated ::levels_w1[2]", "levelToLoad ::SnowParticlesActivated" }, Host.Errors);
	}

	[Fact]
	public void J17_throttle_moves_the_bike_brake_slows_it_lean_rotates_it()
	{
		GameObject bike = Race(1);
		Rigidbody2D body = bike.GetComponent<Rigidbody2D>();
		Transform rider = CharController.obj.body;

		Hold("ForwardInput");
		Host.Run(1f);
		float speed = body.velocity.x;
		Assert.True(speed > 3f && bike.transform.position.x > 1f);
		Assert.True(rider.localPosition.x > 0.05f);
		// The camera must sit level with the bike or up to 4 units ahead of it.
		Assert.InRange(Camera.main.transform.position.x, bike.transform.position.x, bike.transform.position.x + 4f);

		Hold("LeftLean");
		Host.Run(0.3f);
		Assert.InRange(bike.transform.eulerAngles.z, 5f, 40f);
		Assert.InRange(rider.localEulerAngles.z, 5f, 25f);

		// Speed is read again after the lean so that braking is measured from the current speed,
		// and it must halve within 0.3 s.
		speed = body.velocity.x;
		Hold("BackwardInput");
		Host.Run(0.3f);
		Assert.True(body.velocity.x < speed / 2f);

		// Let go, the bike comes back down on both wheels and stays there.
		Host.SetTouches();
		Host.Run(2f);
		// DeltaAngle maps 0..360 into -180..180, so a slight backward tilt such as 359 reads as -1
		// and passes.
		Assert.InRange(Mathf.DeltaAngle(0f, bike.transform.eulerAngles.z), -3f, 3f);
		Assert.InRange(body.angularVelocity, -10f, 10f);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void J18_the_track_objects_react_to_the_bike()
	{
		// Seeding 500 coins means the 1000-coin pickup should leave 1500.
		PlayerPrefs.SetInt("totalCoins_BM", 500);
		GameObject bike = Race(1);
		Rigidbody2D body = bike.GetComponent<Rigidbody2D>();
		Hold("ForwardInput");

		RideTo(bike, 7f);
		// Passing x 7 should have recorded the checkpoint at x 6.
		Assert.Equal(new Vector3(6f, 0f, 0f), GameController.savepoint);
		Assert.Equal("flag", SoundManager.obj.SOURCE2.clip.name);
		// The booster takes over from the throttle for a moment, pushing on; then the throttle is back.
		RideTo(bike, 16f);
		float boosted = body.velocity.x;
		RideTo(bike, 19f);
		// Between x 16 and x 19 the booster is in charge, so speed may rise by at least 0.01 but
		// by no more than 0.5.
		Assert.InRange(body.velocity.x - boosted, 0.01f, 0.5f);
		RideTo(bike, 28f);
		Assert.Equal(1, GameController.starsCollected);
		Assert.Null(GameObject.Find("Star1"));
		Assert.Equal(1500, PlayerPrefs.GetInt("totalCoins_BM"));
		Assert.Contains("1000 Coins Added..!", Host.Toasts);
		Assert.Equal(4.27f, GameObject.Find("InfoText").transform.localPosition.y, 2);
		RideTo(bike, 35f);
		Assert.True(SmoothFollowCs.mee.Islongview);
		RideTo(bike, 58f);
		Assert.True(GameObject.Find("Fire_trigger1a").GetComponent<ParticleSystem>().isPlaying);
		RideTo(bike, 95f);
		Assert.True(body.velocity.magnitude >= 16.9f);
		Assert.True(GameObject.Find("Lift").transform.position.y > 3f);
		Assert.True(GameObject.Find("Truck").transform.position.x > 71f);
		Assert.True(GameObject.Find("BridgePiece0").transform.position.y < 4f);

		// Leaning back at full throttle tips the bike over and forces a fail. Replay must then
		// respawn it at the x 6 checkpoint.
		Hold("ForwardInput", "LeftLean");
		Assert.True(Host.RunUntil(() => GameObject.Find("Levelfail") != null, 10f));
		Host.Run(2f);
		Assert.True(HostTap.Tap("Levelreplay"));
		Host.Run(0.5f);
		Assert.Equal(new Vector3(6f, 0f, 0f), RBike.obj.transform.parent.position);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void J19_a_crash_fails_the_level_and_the_fail_page_offers_more_games_and_home()
	{
		// A savepoint of 95 starts the bike just ahead of the log, so four seconds of throttle are
		// enough to crash.
		GameController.savepoint = new Vector3(95f, 0f, 0f);
		Race(1);
		Hold("ForwardInput");
		Host.Run(4f);

		Assert.True(GameObject.Find("Levelfail").activeInHierarchy);
		Assert.Equal(1, GameController.totalFails);
		// A single fail takes the star count from 3 down to 2.
		Assert.Equal(2, LevelComplte_BikeMaster.StarCount);
		Assert.Equal(1400, GameController.levelscores[1]);
		Assert.Equal("crash", SoundManager.obj.SOURCE2.clip.name);
		Assert.Contains("levelfail:1:1", gameConfigs.adRequests);
		Assert.Empty(Host.Errors);

		Assert.True(HostTap.Tap("UnlockAllOffer"));
		Assert.True(HostTap.Tap("BuyUnlockAll"));
		Assert.Contains("purchaseProduct:" + InAppPurchaseManager.allSkus[5], GoogleIAB.calls);
		Assert.True(HostTap.Tap("Moregames"));
		Assert.Contains(gameConfigs.moreGamesUrl, Host.OpenedUrls);
		Assert.True(HostTap.Tap("Home"));
		Host.Frames(2);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(120f)]
	[InlineData(145f)]
	public void J19_the_mine_and_the_wipeout_bar_crash_the_bike(float start)
	{
		GameController.savepoint = new Vector3(start, 0f, 0f);
		Race(1);
		Hold("ForwardInput");
		Host.Run(3f);

		Assert.Equal(1, GameController.totalFails);
		Assert.True(GameObject.Find("Levelfail").activeInHierarchy);
	}

	[Fact]
	public void J19_further_hits_after_a_crash_fail_the_level_only_once()
	{
		GameController.savepoint = new Vector3(95f, 0f, 0f);
		GameObject bike = Race(1);
		Hold("ForwardInput");
		// The test treats the drop of timeScale below 1 as the moment of the crash.
		Assert.True(Host.RunUntil(() => Time.timeScale < 1f, 10f));
		Transform log = GameObject.Find("Log").transform, head = bike.transform.Find("HeadCollision");
		// Three times over, the log is lifted away and then dropped back onto the head collider,
		// each step lasting two frames, so the collider sees repeated fresh hits. The counts must
		// still show one fail and two stars.
		for (int i = 0; i < 3; i++)
		{
			log.position += Vector3.up * 10f;
			Host.Frames(2);
			log.position = head.position;
			Host.Frames(2);
		}
		Host.Run(2f);

		Assert.Equal(1, GameController.totalFails);
		Assert.Equal(2, LevelComplte_BikeMaster.StarCount);
	}

	[Fact]
	public void J19_each_fail_costs_a_star_down_to_one()
	{
		GameController.savepoint = new Vector3(95f, 0f, 0f);
		// The fail count is static and carries over from race to race, so fails 1, 2 and 3 should
		// give 2, 1 and 1 stars through Max(1, 3 - fails).
		for (int fails = 1; fails <= 3; fails++)
		{
			Race(1);
			Hold("ForwardInput");
			Host.Run(3f);
			Assert.Equal(System.Math.Max(1, 3 - fails), LevelComplte_BikeMaster.StarCount);
		}
	}

	// From its start, with no saved checkpoint, throttle alone jumps the log, the mine and the wipeout bar
	// from their ramps and reaches the finish; from level 6 on the throttle pushes harder.
	[Theory]
	[InlineData(1)]
	[InlineData(6)]
	public void Throttle_alone_rides_a_level_from_its_start_to_the_finish(int level)
	{
		new GameObject("BS_Menu").AddComponent<BS_Menu>();	// left by the menu; the race's save (GSConfig) reads it
		Race(level);
		Hold("ForwardInput");
		Assert.True(Host.RunUntil(() => GameController.isLevelCompleted, 20f));
		Host.Run(2f);

		Assert.True(GameObject.Find("LevelComplete").activeSelf);
		Assert.Null(GameObject.Find("Levelfail"));
		Assert.Equal(0, GameController.totalFails);
		// Mine1 still existing shows the bike jumped the mine instead of setting it off.
		Assert.Equal(2, GameController.starsCollected);
		Assert.NotNull(GameObject.Find("Mine1"));
		Assert.DoesNotContain(Host.Errors, e => e.Contains("Exception"));	// rain levels log their rain
	}

	// The head hits the log just before the finish: the wreck flies on through the finish line, which it
	// no longer sets off, so the one crash is one fail and the level is not completed.
	[Fact]
	public void One_crash_is_one_fail_and_the_wreck_does_not_complete_the_level()
	{
		GameObject bike = Race(1);
		Hold("ForwardInput");
		RideTo(bike, 184f);
		// The log is moved onto the head collider at x 184, shortly before the finish.
		GameObject.Find("Log").transform.position = bike.transform.Find("HeadCollision").position;
		Host.Run(5f);

		Assert.Equal(1, GameController.totalFails);
		Assert.Equal(2, LevelComplte_BikeMaster.StarCount);
		Assert.Equal(1400, GameController.levelscores[1]);
		Assert.False(GameController.isLevelCompleted);
		Assert.Null(GameObject.Find("LevelComplete"));
		Assert.True(GameObject.Find("Levelfail").activeInHierarchy);
	}
}
