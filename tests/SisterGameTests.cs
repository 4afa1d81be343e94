/*
 * Each test drives one gameplay script through the engine's fixed frames. It builds objects by
 * hand or loads the GamePlay scene, then checks positions, flags, texts and raised events against
 * numbers worked out from the setup.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SisterGameTests : GameTest
{
	[Fact]
	public void LevelControllerShowsTheLevelsWaypointsOneAtATimeAndItsTexts()
	{
		Load("GamePlay", 2);
		GameObject controller = Make("LevelController");
		for (int level = 1; level <= 2; level++)
		{
			GameObject child = Make("level" + level, controller);
			// Level n's start sits at x = 5n, z = 7, facing 90 degrees, so level 2 should place
			// the bike at (10, 0, 7). Its waypoints follow as children 1 to n+1.
			Make("StartPosition", child, 5f * level, 0f, 7f).transform.rotation = Quaternion.Euler(0f, 90f, 0f);
			for (int i = 0; i <= level; i++)
				Make("waypoint" + i, child);
		}
		LevelController levels = controller.AddComponent<LevelController>();
		levels.hudCamera = Find("Hud Camera");
		levels.loadingLevels = new bool[2];
		Run(0.02f);
		Transform levelTwo = controller.transform.GetChild(1);
		Assert.False(controller.transform.GetChild(0).gameObject.activeSelf);
		Assert.True(levelTwo.gameObject.activeSelf);
		Transform bike = Find("Motorbike2").transform;
		Assert.Equal(new Vector3(10f, 0f, 7f), bike.position);
		Assert.InRange(bike.eulerAngles.y, 89.9f, 90.1f);
		// Children 1 to 3 of level two are waypoint0 to waypoint2, and only the first should be
		// visible at the start.
		Assert.Equal(new[] { true, false, false }, Enumerable.Range(1, 3).Select(i => levelTwo.GetChild(i).gameObject.activeSelf));
		Assert.Same(levelTwo.GetChild(1).gameObject, levels.getCurrentWaypoint());
		levels.enableNextObjective();
		levels.enableNextObjective();
		levels.enableNextObjective();
		// Three advances from index 0 stop at 2, the last waypoint, rather than running past it.
		Assert.Equal(2, levels.waypointIndex);
		Assert.True(levelTwo.GetChild(3).gameObject.activeSelf);
		Run(0.02f);
		Assert.False(levels.isComplete);
		// The level counts as complete only once the index is one past the last waypoint, and only
		// after a frame has checked it.
		levels.waypointIndex = 3;
		Run(0.02f);
		Assert.True(levels.isComplete);

		levels.initTexts();
		Assert.Equal("Drive to Fuel Depot to Get Fuel", levels.getNextText());
		Assert.Equal("Drive to Fuel Depot to Get Fuel", levels.getCurrentText());
		Assert.Equal("Get Some Sleep", levels.getNextText());
		// The first getNextText call returns the first text, getCurrentText repeats it, and once
		// the texts run out an empty string comes back.
		Assert.Equal("", levels.getNextText());
	}

	[Fact]
	public void ObjectiveStripShowsTheLevelsObjectiveThenEachCompletedOne()
	{
		// Runs once with pickPoint as an ordinary objective and once as the last one, because only
		// the strip's animation should differ.
		foreach (bool last in new[] { false, true })
		{
			Load("GamePlay", 5);
			GameObject strip = Make("strip");
			strip.AddComponent<Animation>();
			ObjectiveStrip objectiveStrip = strip.AddComponent<ObjectiveStrip>();
			objectiveStrip.textMesh = strip.AddComponent<TextMesh>();
			Get<PickPointObjective>("pickPoint").isLastObjective = last;
			Run(0.02f);
			Assert.Equal("Objective: Refuel Bus. ", objectiveStrip.textMesh.text);
			Scenes.Hit("pickPoint");
			Assert.Equal("Catch the culprit.", objectiveStrip.textMesh.text);
			Assert.Equal(!last, strip.animation.isPlaying);
		}
	}

	[Fact]
	public void PassengerWalksToTheCarThenDropsForward()
	{
		// The box spans z 4 to 6, so the walker starting at z 0 meets its near face after about 4
		// units.
		GameObject car = Make("car", null, 0f, 0f, 5f);
		car.tag = "CarCollider";
		BoxCollider box = car.AddComponent<BoxCollider>();
		box.center = new Vector3(0f, 2.5f, 0f);
		box.size = new Vector3(2f, 5f, 2f);
		GameObject man = Make("passenger", null, 0f, 0f, 0f);
		man.AddComponent<Animation>();
		Passenger passenger = man.AddComponent<Passenger>();
		List<GameObject> arrived = new List<GameObject>();
		passenger.OnWalkCompleteEvent += arrived.Add;
		passenger.Walk(car);
		Assert.Equal("Walk", man.animation.playing);
		Run(1f);
		Assert.Equal(new[] { man }, arrived);
		// After 50 frames the walk has ended about one unit short of the box's near face, at z of
		// roughly 3.05, and the event has fired exactly once.
		Assert.InRange(man.transform.position.z, 2.95f, 3.15f);
		float z = man.transform.position.z;
		passenger.Drop();
		Run(0.5f);
		// Drop should carry the passenger one more unit forward within half a second.
		Assert.InRange(man.transform.position.z - z, 0.99f, 1.01f);
	}

	[Fact]
	public void PointRaisesDropPointOnlyForTheCar()
	{
		Point point = Make("point").AddComponent<Point>();
		point.pointNumber = 3;
		GameObject car = Make("car"), other = Make("other");
		car.tag = "CarCollider";
		List<GameObject> dropped = new List<GameObject>();
		System.Action<GameObject> listener = dropped.Add;
		Point.DropPoint += listener;
		point.gameObject.SendMessage("OnTriggerEnter", other.AddComponent<BoxCollider>());
		point.gameObject.SendMessage("OnTriggerEnter", car.AddComponent<BoxCollider>());
		// The event is static, so removing the listener keeps this test's list from outliving it.
		// Only the object tagged CarCollider should have been reported.
		Point.DropPoint -= listener;
		Assert.Equal(new[] { point.gameObject }, dropped);
		Assert.Equal(3, point.GetTagging());
	}

	[Fact]
	public void HightColliderLatchesWhenSomethingEnters()
	{
		HightCollider height = Make("height").AddComponent<HightCollider>();
		Run(0.02f);
		Assert.False(height.isHightReached);
		// The entering collider belongs to a child of another object. The flag is read after a
		// following frame.
		height.gameObject.SendMessage("OnTriggerEnter", Make("truck", Make("monster truck")).AddComponent<BoxCollider>());
		Run(0.02f);
		Assert.True(height.isHightReached);
	}

	[Fact]
	public void GarbageTruckLowersTheLifterThenOpensTheShutterThenTiltsTheBody()
	{
		GarbageTruckAnimation truck = Make("truck").AddComponent<GarbageTruckAnimation>();
		truck.lifter = Make("lifter");
		truck.shutter = Make("shutter");
		truck.body = Make("body");
		truck.lifter.transform.rotation = Quaternion.Euler(300f, 0f, 0f);
		truck.shutter.transform.rotation = Quaternion.Euler(340f, 0f, 0f);
		truck.body.transform.rotation = Quaternion.Euler(330f, 0f, 0f);
		// At 100 degrees a second each part turns 2 degrees per 0.02 s frame, and 400 frames give
		// 8 seconds for all three stages.
		truck.lifterAngle = truck.shutterAngle = truck.truckBodyAngle = 100f;
		GameObject[] parts = { truck.lifter, truck.shutter, truck.body };
		List<string> order = new List<string>();
		for (int frame = 0; frame < 400; frame++)
		{
			Quaternion[] before = parts.Select(p => p.transform.rotation).ToArray();
			Run(0.02f);
			// 100 degrees a second turns 2 degrees in a 0.02 s frame.
			if (frame == 0) Assert.InRange(truck.lifter.transform.eulerAngles.x, 297.99f, 298.01f);
			for (int i = 0; i < 3; i++)
				if (!before[i].Equals(parts[i].transform.rotation) && order.LastOrDefault() != parts[i].name)
					order.Add(parts[i].name);
		}
		Assert.Equal(new[] { "lifter", "shutter", "body" }, order);
		// The lifter stops at 270 and the shutter, past straight up, at 100.
		Assert.InRange(truck.lifter.transform.eulerAngles.x, 268f, 270f);
		// An x angle of 100 degrees gives forward.z = cos 100°, about -0.174. Euler angles read
		// back past 90 are ambiguous, so the direction is checked instead.
		Assert.InRange(truck.shutter.transform.forward.z, -0.21f, -0.17f);
		Assert.True(truck.body.transform.eulerAngles.x <= 300f);
	}

	[Fact]
	public void UtilsScaleFromTheLayoutAndReadKeysAndReachability()
	{
		Screen.width = 1920;
		Screen.height = 1080;
		// The layout is 960 by 640: 1920/960 = 2 maps 480 to 960, and 1080/640 = 1.6875 maps 320
		// to 540.
		Assert.Equal(960f, Utils.getX(480f), 3);
		Assert.Equal(540f, Utils.getY(320f), 3);
		// Vectors scale by the aspect ratio against the layout's: (1920/1080)/(960/640) ≈ 1.185,
		// so 3 becomes about 3.56.
		Assert.Equal(3.56f, Utils.getVector3(new Vector3(3f, 0f, 0f)).x, 2);
		Input.keyDown = KeyCode.Escape;
		Assert.True(new Utils().isBackKeyPressed());
		Run(0.02f);
		// The key counts as pressed only during the frame it was set.
		Assert.False(new Utils().isBackKeyPressed());
		Application.internetReachability = NetworkReachability.NotReachable;
		Assert.False(Utils.isInternetConnected());
		Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
		Assert.True(Utils.isInternetConnected());
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Assert.True(Utils.isInternetConnected());
	}

	[Fact]
	public void GameConstantsRemoveAdsAndResetTheRound()
	{
		GameConstants.DisableAds();
		// Removing ads stores 1 under the ad preference key, and the restore button stays enabled
		// until the "unlocked" preference is 1.
		Assert.Equal(1, PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs));
		Assert.False(GameConstants.isAdsEnabled);
		Assert.False(GameConstants.isRestoreButtonDisabled());
		PlayerPrefs.SetInt("unlocked", 1);
		Assert.True(GameConstants.isRestoreButtonDisabled());

		GameConstants.isGameOver = GameConstants.isCrashed = GameConstants.isGamePaused = GameConstants.isMissionFailed = true;
		GameConstants.totalCoins = 5;
		GameConstants.totalCash = 9;
		GameConstants.Reset();
		Assert.False(GameConstants.isGameOver || GameConstants.isCrashed || GameConstants.isGamePaused || GameConstants.isMissionFailed);
		Assert.Equal(0, GameConstants.totalCoins);
		// Reset clears the four round flags and the coins but keeps the cash total.
		Assert.Equal(9, GameConstants.totalCash);
	}
}
