/*
 * Drives the GamePlay scene and single scripts: the HUD's clock, earnings, lives, pause and
 * buttons, the pick-up, chase and delivery objectives, rings, vehicles, way points and camera
 * image effects. Tests seed PlayerPrefs with a level, load a scene or build objects, advance time
 * with Run and read the state back. Several tests call Engine.Reset to start from an empty world
 * inside one test, and some touch static state such as Time.timeScale, SystemInfo and the last
 * blit kept by Graphics.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GamePlayTests : GameTest
{
	/// <summary>
	/// Re-fetched on every access, so after a reload bike and effects follow the new HUD.
	/// </summary>
	HudCameraScript hud { get { return Get<HudCameraScript>("Hud Camera"); } }
	GameObject bike { get { return hud.Truck; } }
	/// <summary>
	/// The bike's third audio source, where the HUD's one-shot clips land; the source read through
	/// bike.audio carries the engine pitch and the bus loop.
	/// </summary>
	AudioSource effects { get { return bike.GetComponents<AudioSource>()[2]; } }

	[Fact]
	public void LevelStartSetsTimeLivesAndObjectiveAndSlidesTheLevelStrip()
	{
		// Level 3 starts with 200 seconds and 5 lives; the level strip passes x 0 about 2 seconds
		// in and rests at -8 once 3.1 seconds have run.
		Load("GamePlay", 3);
		Run(0.02f);
		Assert.Equal(200f, hud.totalTime);
		Assert.Equal(5, hud.lifes);
		Assert.Equal("Chase Gangster Car and Arrest Culprit.", Text("objectiveText"));
		Assert.Equal("2D/LevelSelection/Levels Text/l3", hud.levelStrip.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Contains("banner hidden", output.ToString());
		Assert.NotNull(Find("life and time"));
		Run(2f);
		Assert.InRange(hud.levelStrip.transform.position.x, -0.05f, 0.05f);
		Run(1.1f);
		Assert.Equal(-8f, hud.levelStrip.transform.position.x);
	}

	[Fact]
	public void TutorialHidesTheClockAndTakesALifeForEveryCrash()
	{
		Load("Level_0", 0);
		Run(1f);
		Assert.Null(Find("life and time"));
		// The tutorial clock still reads 400 after a second, so time does not run down there.
		Assert.Equal(400f, hud.mytime);
		hud.consumeLife();
		hud.consumeLife();
		// Two back-to-back crashes take two lives, 1000 down to 998, with none ignored, unlike a
		// normal level.
		Assert.Equal(998, hud.lifes);
	}

	[Fact]
	public void HudButtonsDriveTheBike()
	{
		Load("GamePlay", 1);
		Run(0.02f);
		BikeControl control = bike.GetComponent<BikeControl>();
		Vector3 start = bike.transform.position, forward = bike.transform.forward;
		// Holding forward sets speed 1 and clears the kinematic flag; one second covers about 10
		// units and lifts the engine pitch past 1.4, which falls again within 0.2 seconds of
		// release.
		Scenes.Touch("fwd_btn", TouchPhase.Began);
		Assert.Equal(1f, control.speedvalue);
		Assert.False(bike.rigidbody.isKinematic);
		Run(1f);
		Assert.InRange((bike.transform.position - start).magnitude, 9.9f, 10.1f);
		float pitch = bike.audio.pitch;
		Assert.True(pitch > 1.4f);
		Scenes.Touch("fwd_btn", TouchPhase.Ended);
		Assert.Equal(0f, control.speedvalue);
		Run(0.2f);
		Assert.True(bike.audio.pitch < pitch);
		Scenes.Touch("left_btn", TouchPhase.Began);
		Assert.Equal(-1f, control.steerval);
		Run(0.5f);
		Assert.True((bike.transform.forward - forward).magnitude > 0.4f);
		Scenes.Touch("left_btn", TouchPhase.Ended);
		Assert.Equal(0f, control.steerval);
		Scenes.Touch("nitroButton", TouchPhase.Began);
		Assert.True(control.nos);
		Scenes.Touch("nitroButton", TouchPhase.Ended);
		Assert.False(control.nos);
		// A finger that slides off its button before it lifts still releases the button.
		Scenes.Touch("right_btn", TouchPhase.Began);
		Scenes.Touch("timeBar", TouchPhase.Ended);
		Assert.Equal(0f, control.steerval);
		// Two fingers held at once: each lift releases the button its own finger went down on.
		Scenes.Touch("fwd_btn", TouchPhase.Began);
		Scenes.Touch("right_btn", TouchPhase.Began);
		Scenes.Touch("right_btn", TouchPhase.Ended);
		Scenes.Touch("fwd_btn", TouchPhase.Ended);
		Assert.Equal(0f, control.speedvalue);
		Assert.Equal(0f, control.steerval);

		// In the editor a mouse click does what a touch does.
		Application.platform = RuntimePlatform.WindowsEditor;
		// The reverse button's world position is projected through the HUD camera so the mouse
		// lands on it; holding gives speed -1 and the release frame resets it to 0.
		Input.mousePosition = hud.HudCamera.WorldToScreenPoint(hud.reverse_btn.transform.position);
		Input.mouseHeld = true;
		Run(0.02f);
		Assert.Equal(-1f, control.speedvalue);
		Input.mouseHeld = false;
		Input.mouseUp = true;
		Run(0.02f);
		Assert.Equal(0f, control.speedvalue);
	}

	[Fact]
	public void ClockShrinksTheTimeBarAndTimeUpEndsTheRound()
	{
		Load("GamePlay", 1);
		Run(1f);
		// 200 seconds less one gives 199, consistent with a bar scale near 199 over 200, which is
		// 0.995.
		Assert.InRange(hud.mytime, 198.99f, 199.01f);
		Assert.InRange(hud.timeBar.transform.localScale.x, 0.99f, 0.995f);
		Assert.Equal(200, hud.earning);
		// 120 of 200 seconds leaves 0.6 of the bar, inside the band that pays 150; with 0.01
		// seconds left the round ends as TimeUp and saves no earning.
		hud.mytime = 120f;
		Run(0.02f);
		Assert.Equal(150, hud.earning);
		hud.mytime = 0.01f;
		Run(0.02f);
		AssertRoundEnded("TimeUp");
		Assert.Equal(0, PlayerPrefs.GetInt("Earning"));
	}

	[Fact]
	public void EarningBandsMeetAtTheirEdges()
	{
		Load("GamePlay", 1);
		Run(0.02f);
		hud.isPause = true;
		// The tested points show the bands: above 0.8 pays 200, 0.8 pays 150, 0.5 pays 120, and
		// 0.3, zero and below all pay 90.
		foreach (var band in new[] { (0.81f, 200), (0.8f, 150), (0.5f, 120), (0.3f, 90), (0f, 90), (-0.1f, 90) })
		{
			hud.timeBarValue = band.Item1;
			hud.gameCalculation();
			Assert.Equal(band.Item2, hud.earning);
		}
	}

	[Fact]
	public void CrashesCostLivesWithACooldownAndEndTheRound()
	{
		Load("GamePlay", 1);
		Run(0.02f);
		// The second crash falls inside the cooldown and is ignored, so lives go 5 to 4; a third
		// at about 1.02 seconds is still ignored, and one after about 1.32 seconds with a single
		// life left ends the round.
		hud.consumeLife();
		hud.consumeLife();
		Assert.Equal(4, hud.lifes);
		Assert.Same(hud.crashSoundClip, effects.lastOneShot);
		Run(1f);
		Assert.Equal(" x 4", Text("lifesNumber"));
		hud.consumeLife();
		Assert.Equal(4, hud.lifes);
		Run(0.3f);
		hud.lifes = 1;
		hud.consumeLife();
		Run(0.02f);
		AssertRoundEnded("Crash");

		Load("GamePlay", 1);
		Run(0.02f);
		// Clearing GameOver first proves that the BikeAccident hit itself recorded the Crash.
		PlayerPrefs.SetString("GameOver", "");
		Scenes.Hit("BikeAccident");
		Run(0.02f);
		AssertRoundEnded("Crash");
	}

	/// <summary>
	/// Pausing must hide the HUD, show the menu, stop the chase's way points and animator and every
	/// bike audio source, and set timeScale to 0; resuming undoes each.
	/// </summary>
	void AssertPaused(bool isPaused, HudCameraScript paused, GameObject race)
	{
		Assert.Equal(isPaused, paused.isPause);
		Assert.Equal(!isPaused, paused.hudObj.activeSelf);
		Assert.Equal(isPaused, paused.pauseMenu.activeSelf);
		Assert.Equal(!isPaused, race.GetComponent<Way_Points>().enabled);
		Assert.Equal(!isPaused, race.GetComponentsInChildren<Animator>()[0].enabled);
		Assert.All(bike.GetComponents<AudioSource>(), a => Assert.Equal(!isPaused, a.enabled));
		Assert.Equal(isPaused ? 0f : 1f, Time.timeScale);
	}

	[Fact]
	public void PauseFreezesTheRoundAndItsMenuResumesRestartsOrQuits()
	{
		Load("GamePlay", 1);
		Run(0.02f);
		// Hitting pickPoint first enables the chase's Way_Points, so the unpaused check has
		// something that pausing must switch off.
		Scenes.Hit("pickPoint");
		Run(0.02f);
		GameObject race = Find("gangsterRace");
		HudCameraScript paused = hud;
		Scenes.Touch("pauseButton", TouchPhase.Began);
		AssertPaused(true, paused, race);
		Scenes.Click("pauseResumeButton");
		AssertPaused(false, paused, race);

		Scenes.Touch("pauseButton", TouchPhase.Began);
		Scenes.Click("pauseRestartButton");
		Run(0.04f);
		Assert.Equal("GamePlay", Application.loadedLevelName);
		// The HUD captured before the restart differs from the new one, and timeScale is back to 1
		// though the restart was chosen while paused.
		Assert.NotSame(paused, hud);
		Assert.Equal(1f, Time.timeScale);
		Scenes.Touch("pauseButton", TouchPhase.Began);
		Scenes.Click("pauseMainMenuButton");
		Run(0.02f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void OutsideCameraFollowsTheBikeAndHudSoundsPlay()
	{
		Load("GamePlay", 1);
		Run(0.02f);
		hud.switchCameraFunction();
		Assert.True(hud.OutSideCamera.activeSelf);
		Assert.True(hud.outsideView.activeSelf);
		Assert.False(hud.insideView.activeSelf);
		Run(0.02f);
		Transform camera = hud.OutSideCamera.transform;
		// The outside camera sits 2 units above the bike, and its forward is the unit vector
		// toward the bike.
		Assert.InRange(camera.position.y - bike.transform.position.y, 1.99f, 2.01f);
		Assert.InRange((camera.forward - (bike.transform.position - camera.position) * (1f / (bike.transform.position - camera.position).magnitude)).magnitude, 0f, 0.001f);
		hud.switchCameraFunction();
		Assert.False(hud.OutSideCamera.activeSelf);
		Assert.True(hud.insideView.activeSelf);

		hud.playHorn();
		Assert.Same(hud.hornClip, effects.lastOneShot);
		hud.playLightSound();
		Assert.Same(hud.lightSoundClip, effects.lastOneShot);
		hud.playRingCollectionSound();
		Assert.Same(hud.ringCollectionClip, effects.lastOneShot);
		hud.playBreakSound();
		Assert.Same(hud.breakClip, effects.lastOneShot);
		// Clearing the last clip shows that a second break sound straight after the first plays
		// nothing; after 2.1 seconds it plays again.
		effects.lastOneShot = null;
		hud.playBreakSound();
		Assert.Null(effects.lastOneShot);
		Run(2.1f);
		hud.playBreakSound();
		Assert.Same(hud.breakClip, effects.lastOneShot);
		hud.playBusStart();
		Assert.Same(hud.busSoundClip, bike.audio.clip);
		Assert.True(bike.audio.loop && bike.audio.isPlaying);
		hud.stopBusSound();
		Assert.False(bike.audio.isPlaying);
	}

	[Fact]
	public void PickPointPointsTheArrowAndItsCompletionUnlocksWhatFollows()
	{
		Load("GamePlay", 1);
		SelectLevelObjective select = Get<SelectLevelObjective>("SelectLevelObjective");
		GameObject second = Make("second");
		select.totalObjectives = new GameObject[] { select.totalObjectives[0], second };
		Run(0.02f);
		Assert.False(second.activeSelf);
		Assert.False(select.lastObjective.activeSelf);
		Transform arrow = Find("Arrow").transform, pick = Find("pickPoint").transform;
		// The arrow aims at a point 30 units above pickPoint, not at pickPoint itself.
		Vector3 aim = pick.position + new Vector3(0f, 30f, 0f) - arrow.position;
		Assert.InRange((arrow.forward - aim * (1f / aim.magnitude)).magnitude, 0f, 0.001f);
		Assert.True(arrow.GetComponent<MeshRenderer>().enabled);

		Scenes.Hit("pickPoint");
		Assert.Equal("Catch Culprit.", Text("objectiveText"));
		Assert.True(Find("gangsterRace").GetComponent<Way_Points>().enabled);
		Assert.False(arrow.GetComponent<MeshRenderer>().enabled);
		Assert.True(bike.GetComponents<AudioSource>()[1].isPlaying);
		Run(0.02f);
		Assert.Null(Find("pickPoint"));
		Assert.False(second.activeSelf);
		Run(0.02f);
		Assert.True(Find("gangsterRace").transform.position.x > 190f);
		Scenes.Hit("gangster");
		Run(0.02f);
		Assert.True(second.activeSelf);
		Assert.True(select.lastObjective.activeSelf);
	}

	[Fact]
	public void GangstersMustBeCaughtByLevelBeforeTheLastObjective()
	{
		// Gangsters needed by level, with index 0 unused; one fewer than needed keeps the last
		// objective off. Level 7 needs 3: gangsters 0 and 1 gone leave it off, and gangster 2
		// turns it on. Level 11 needs 4 and stays off even with all 4 gone.
		int[] needed = { 0, 1, 1, 1, 1, 2, 2, 3, 3, 4, 3, 4 };
		for (int level = 1; level <= 11; level++)
		{
			Engine.Reset();
			PlayerPrefs.SetInt("Level", level);
			Make("Arrow").AddComponent<MeshRenderer>();
			SelectLevelObjective select = Make("select").AddComponent<SelectLevelObjective>();
			select.lastObjective = Make("last");
			select.totalObjectives = new GameObject[0];
			select.gangsters = Enumerable.Range(0, 4).Select(i => Make("gangster")).ToArray();
			for (int i = 0; i < needed[level] - 1; i++)
				select.gangsters[i].SetActive(false);
			Run(0.02f);
			Assert.False(select.lastObjective.activeSelf);
			select.gangsters[needed[level] - 1].SetActive(false);
			Run(0.02f);
			Assert.Equal(level <= 10, select.lastObjective.activeSelf);
		}
	}

	[Fact]
	public void CaughtGangsterShowsHandsUpThenPlayResumesOrTheRoundEnds()
	{
		Load("GamePlay", 1);
		Run(0.02f);
		GameObject race = Get<PickPointObjective>("pickPoint").gangsterRace;
		GangsterChase chase = race.transform.FindChild("gangster").GetComponent<GangsterChase>();
		// Marked as not the last chase, so play resumes after the catch instead of the round
		// ending, as the second load shows.
		chase.isLastChase = false;
		Scenes.Hit("pickPoint");
		Run(0.5f);
		Assert.True((race.transform.position - new Vector3(190f, 0f, 0f)).magnitude > 4f);
		Scenes.Hit("gangster");
		Assert.False(bike.activeSelf);
		Assert.False(hud.hudObj.activeSelf);
		Assert.True(hud.isPause);
		Assert.Null(Find("Main Camera"));
		Assert.True(chase.handsUp.activeSelf);
		Assert.False(race.activeSelf);
		// Three seconds after the catch the hands-up scene ends and the bike, HUD and main camera
		// return.
		Run(3.02f);
		Assert.Equal("Culprit Caught.", Text("objectiveText"));
		Assert.True(bike.activeSelf);
		Assert.True(hud.hudObj.activeSelf);
		Assert.False(hud.isPause);
		Assert.NotNull(Find("Main Camera"));
		Assert.False(chase.handsUp.activeSelf);

		Load("GamePlay", 1);
		Run(0.1f);
		Scenes.Hit("pickPoint");
		Run(0.02f);
		Scenes.Hit("gangster");
		Run(3.02f);
		AssertRoundEnded("LevelComplete");
		Assert.Equal(200, PlayerPrefs.GetInt("Earning"));
		Assert.Equal(1, PlayerPrefs.GetInt("Time"));
	}

	[Fact]
	public void PizzaDeliveryWalksThePizzaBoyThenPlayResumesOrTheRoundEnds()
	{
		Load("GamePlay", 12);
		Run(0.1f);
		GameObject delivery = Get<PickPointObjective>("pickPoint").next;
		// Not the last delivery, so once the pizza boy has walked, about 6 units in 2.5 seconds,
		// play comes back with a Pizza Delivered objective.
		delivery.GetComponent<DeliveryView>().isLastDelivery = false;
		Scenes.Hit("pickPoint");
		Assert.Equal("Objective Achieved.", Text("objectiveText"));
		Assert.True(delivery.activeSelf);
		Run(0.02f);
		Transform pizzaBoy = delivery.transform.GetChild(0);
		float x = pizzaBoy.position.x;
		Assert.False(bike.activeSelf);
		Assert.False(hud.hudObj.activeSelf);
		Assert.Null(Find("Main Camera"));
		Assert.Null(Find("Objective"));
		Run(2.5f);
		Assert.InRange(pizzaBoy.position.x - x, 5.8f, 6.2f);
		Run(1.6f);
		Assert.Equal("Pizza Delivered", Text("objectiveText"));
		Assert.True(bike.activeSelf);
		Assert.True(hud.hudObj.activeSelf);
		Assert.False(hud.isPause);

		// At level 11 the same pick-up ends the round as LevelComplete within 4.1 seconds.
		Load("GamePlay", 11);
		Run(0.1f);
		Scenes.Hit("pickPoint");
		Run(4.1f);
		AssertRoundEnded("LevelComplete");
	}

	[Fact]
	public void RingsCountTowardTheLevelsTarget()
	{
		Load("GamePlay", 2);
		// Two level children with two rings each, all inactive; each ring is one objective, and
		// its trigger child receives the bike's collider.
		GameObject targets = Make("Objectives");
		targets.tag = "Objectives";
		TargetObjectives objectives = targets.AddComponent<TargetObjectives>();
		for (int level = 1; level <= 2; level++)
		{
			GameObject child = Make("level" + level, targets);
			for (int ring = 0; ring < 2; ring++)
				Make("trigger", Make("ring", child)).AddComponent<RingCollisionDetection>();
			child.SetActive(false);
		}
		// With Level 2 saved, only the second level child comes on; its rings are handed out in
		// child order, and the target counts as achieved only after both are taken.
		Run(0.1f);
		Transform levelTwo = targets.transform.GetChild(1);
		Assert.False(targets.transform.GetChild(0).gameObject.activeSelf);
		Assert.True(levelTwo.gameObject.activeSelf);
		Assert.Same(levelTwo.GetChild(0), objectives.getNextObjective());
		levelTwo.GetChild(0).GetChild(0).gameObject.SendMessage("OnTriggerEnter", bike.GetComponent<BoxCollider>());
		Assert.Same(hud.ringCollectionClip, effects.lastOneShot);
		Assert.False(levelTwo.GetChild(0).gameObject.activeSelf);
		Assert.Same(levelTwo.GetChild(1), objectives.getNextObjective());
		Run(0.02f);
		Assert.False(objectives.isTargetAchieved);
		levelTwo.GetChild(1).GetChild(0).gameObject.SendMessage("OnTriggerEnter", bike.GetComponent<BoxCollider>());
		Run(0.02f);
		Assert.True(objectives.isTargetAchieved);
		Assert.Null(objectives.getNextObjective());
	}

	[Fact]
	public void TargetsOutsideTheLevelsEnableNothing()
	{
		// Levels 0 and 16 fall outside the 15 level children, so none turns on and there is no
		// next objective.
		foreach (int level in new[] { 0, 16 })
		{
			Engine.Reset();
			PlayerPrefs.SetInt("Level", level);
			TargetObjectives objectives = Make("Objectives").AddComponent<TargetObjectives>();
			for (int i = 0; i < 15; i++)
				Make("level", objectives.gameObject).SetActive(false);
			objectives.updateCount();
			Run(0.04f);
			Assert.DoesNotContain(objectives.gameObject.GetComponentsInChildren<Transform>(), t => t.parent != null && t.gameObject.activeSelf);
			Assert.Null(objectives.getNextObjective());
			Assert.False(objectives.isTargetAchieved);
		}
	}

	[Fact]
	public void BikeStartsAtAPointAndTheSavedVehicleIsShown()
	{
		Load("GamePlay", 1);
		Vector3 com = new Vector3(0f, -0.5f, 0.2f);
		// Set before the first run so that start-up copies it into the rigidbody's center of mass.
		bike.GetComponent<SetCenterOFMass>().com = com;
		Run(0.02f);
		// Single fails unless the bike stands on exactly one of Point1 to Point3; Point1 turns it
		// to 180 degrees, the others to 270.
		int point = Enumerable.Range(1, 3).Single(i => (Find("Point" + i).transform.position - bike.transform.position).magnitude < 0.001f);
		Assert.InRange(bike.transform.eulerAngles.y, point == 1 ? 179.9f : 269.9f, point == 1 ? 180.1f : 270.1f);
		Assert.Equal(com, bike.rigidbody.centerOfMass);

		// Truck 3 counts from one: the third of four vehicles shows and selectedBus is index 2.
		PlayerPrefs.SetInt("Truck", 3);
		GameObject manager = Make("vehicles");
		for (int i = 0; i < 4; i++)
			Make("vehicle", manager);
		Veichle_Manager vehicles = manager.AddComponent<Veichle_Manager>();
		Run(0.02f);
		Assert.Equal(new[] { false, false, true, false }, vehicles.veichle.Select(v => v.activeSelf));
		Assert.Equal(2, TruckSelectionScript.selectedBus);
		Assert.Same(vehicles.veichle[2], vehicles.getCurrentVeichle());
	}

	[Fact]
	public void VehicleManagerShowsTheSavedVehicleWhenThereIsNone()
	{
		GameObject manager = Make("vehicles");
		for (int i = 0; i < 4; i++)
			Make("vehicle", manager);
		Veichle_Manager vehicles = manager.AddComponent<Veichle_Manager>();
		Run(0.02f);
		// With no Truck saved none shows; a value set later is picked up on the next run, Truck 4
		// showing index 3.
		Assert.Null(vehicles.getCurrentVeichle());
		PlayerPrefs.SetInt("Truck", 4);
		Run(0.02f);
		Assert.True(vehicles.veichle[3].activeSelf);
		Assert.Same(vehicles.veichle[3], vehicles.getCurrentVeichle());
	}

	[Fact]
	public void WayPointsFollowTheirPath()
	{
		PathWay path = Make("path").AddComponent<PathWay>();
		path.nodes = new[] { Make("a", null, 0f, 0f, 10f).transform, Make("b", null, 10f, 0f, 10f).transform, Make("c", null, 10f, 0f, 0f).transform };
		path.isCircular = true;
		GameObject wolf = Make("Wolf");
		wolf.AddComponent<Animation>();
		Way_Points way = wolf.AddComponent<Way_Points>();
		way.path = path;
		// Nodes a (0,0,10), b (10,0,10) and c (10,0,0); at speed 10 the wolf covers about 5 units
		// toward a in half a second and reaches it in one, which moves the index to 1 and the
		// target to b.
		way.objectToMoveTowards = path.nodes[0];
		// A custom start takes its node index from objectToMoveTowards.
		way.isCustomStart = true;
		way.currentNodeIndex = 2;
		way.speed = 10f;
		way.turnSpeed = 5f;
		Run(0.5f);
		Assert.Equal("Run", wolf.animation.playing);
		Assert.InRange(wolf.transform.position.z, 4.9f, 5.1f);
		Run(0.5f);
		Assert.Equal(1, way.currentNodeIndex);
		Assert.Same(path.nodes[1], way.objectToMoveTowards);
		wolf.transform.position = path.nodes[1].position;
		// Standing on b moves the target to c, and standing on c wraps a circular path back to
		// index 0.
		Run(0.02f);
		Assert.Same(path.nodes[2], way.objectToMoveTowards);
		wolf.transform.position = path.nodes[2].position;
		Run(0.02f);
		Assert.Equal(0, way.currentNodeIndex);
		Assert.Same(path.nodes[0], way.objectToMoveTowards);

		// A path that is not circular stays on its last node.
		path.isCircular = false;
		way.currentNodeIndex = 2;
		Run(0.02f);
		Assert.Equal(2, way.currentNodeIndex);

		// A new path stops the walker until a start node is set; a fresh object that shares only
		// node c's name still selects index 2.
		way.setNewPath(path);
		Vector3 stopped = wolf.transform.position;
		Run(0.1f);
		Assert.Equal(stopped, wolf.transform.position);
		way.setCustomStartNode(Make("c"));
		Assert.Equal(2, way.currentNodeIndex);
		Assert.Same(path.nodes[2], way.objectToMoveTowards);
		Run(0.1f);
		Assert.NotEqual(stopped, wolf.transform.position);
	}

	[Fact]
	public void SceneryBlinksTurnsAndImageEffectsBlitWithTheirRamp()
	{
		GameObject pointLight = Make("light");
		Make("siren").AddComponent<SirenLight>().pointLight = pointLight;
		RotationScript rotation = Make("rotation").AddComponent<RotationScript>();
		GameObject sprite = Make("sprite");
		sprite.AddComponent<SpriteRenderer>();
		sprite.AddComponent<RenderOrder>().order = 5;
		Shader shader = new Shader();
		Texture ramp = new Texture();
		GameObject camera = Make("camera");
		camera.AddComponent<Camera>();
		GrayscaleEffect grayscale = camera.AddComponent<GrayscaleEffect>();
		grayscale.shader = shader;
		grayscale.textureRamp = ramp;
		grayscale.rampOffset = 0.25f;
		// After the first run the siren light is off, the sprite has order 5 and the grayscale
		// blit carries the shader, ramp and 0.25 offset; 0.26 seconds in, the light is on again
		// and the rotation has reached 6.5 degrees.
		Run(0.02f);
		Assert.False(pointLight.activeSelf);
		Assert.Equal(5, sprite.GetComponent<SpriteRenderer>().sortingOrder);
		Material material = Graphics.lastMaterial;
		Assert.Same(shader, material.shader);
		Assert.Same(ramp, material.GetTexture("_RampTex"));
		Assert.Equal(0.25f, material.GetFloat("_RampOffset"));
		Run(0.24f);
		Assert.True(pointLight.activeSelf);
		Assert.InRange(rotation.transform.eulerAngles.y, 6.49f, 6.51f);

		// With grayscale disabled, the last blit of the frame carries the color correction's ramp.
		grayscale.enabled = false;
		Texture colorRamp = new Texture();
		ColorCorrectionEffect color = camera.AddComponent<ColorCorrectionEffect>();
		color.shader = shader;
		color.textureRamp = colorRamp;
		Run(0.02f);
		Assert.Same(colorRamp, Graphics.lastMaterial.GetTexture("_RampTex"));
	}

	[Fact]
	public void ImageEffectsSwitchOffWithoutSupportAndFreeTheirMaterial()
	{
		GameObject camera = Make("camera");
		camera.AddComponent<Camera>();
		GrayscaleEffect unsupported = camera.AddComponent<GrayscaleEffect>();
		unsupported.shader = new Shader { isSupported = false };
		GrayscaleEffect missing = camera.AddComponent<GrayscaleEffect>();
		Run(0.02f);
		Assert.False(unsupported.enabled);
		Assert.False(missing.enabled);

		// This static setting would carry over to later tests, so it is set back to true before
		// the next effect.
		SystemInfo.supportsImageEffects = false;
		GrayscaleEffect noEffects = camera.AddComponent<GrayscaleEffect>();
		noEffects.shader = new Shader();
		Run(0.02f);
		Assert.False(noEffects.enabled);

		SystemInfo.supportsImageEffects = true;
		GrayscaleEffect working = camera.AddComponent<GrayscaleEffect>();
		working.shader = new Shader();
		Run(0.02f);
		Material material = Graphics.lastMaterial;
		working.enabled = false;
		// The local variable still holds the material, so == here relies on the engine Object's
		// equality to count the freed material as null; Assert.Null would test the reference
		// instead.
		Assert.True(material == null);
	}
}
