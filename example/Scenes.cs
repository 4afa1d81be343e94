using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The scenes as the editor would hold them, built in code: the objects the scripts find by name
/// or tag or hold in their fields, each named after its field. Also the host's touch, click and hit.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Engine.AddScene("GamePlay", 2, GamePlay);
		Engine.AddScene("Game Over", 3, GameOver);
		Engine.AddScene("Level_0", 4, GamePlay);
	}

	static GameObject Make(string name, GameObject parent = null, float x = 0f, float y = 0f, float z = 0f)
	{
		GameObject obj = new GameObject(name);
		if (parent != null) obj.transform.parent = parent.transform;
		obj.transform.localPosition = new Vector3(x, y, z);
		return obj;
	}

	static GameObject Hidden(string name, GameObject parent = null)
	{
		GameObject obj = Make(name, parent);
		obj.SetActive(false);
		return obj;
	}

	static GameObject Button(string name, GameObject parent, float x, float y, float z = 0f)
	{
		GameObject button = Make(name, parent, x, y, z);
		button.AddComponent<BoxCollider>();
		return button;
	}

	static GameObject DialogButton(string name, GameObject parent, float x, float y)
	{
		GameObject button = Button(name, parent, x, y);
		button.AddComponent<SpriteRenderer>();
		button.AddComponent<DialogButton>();
		return button;
	}

	static GameObject Text(string name, GameObject parent = null, float x = 0f, float y = 0f)
	{
		GameObject text = Make(name, parent, x, y);
		text.AddComponent<TextMesh>().text = "";
		return text;
	}

	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}

	static void GamePlay()
	{
		int level = PlayerPrefs.GetInt("Level");

		for (int i = 1; i <= 3; i++)
			Make("Point" + i, null, 100f + 20f * i, 0f, 50f);
		AudioClip objectiveClip = Clip("objective");
		GameObject bike = Make("Motorbike2", null, 100f);
		bike.tag = "Car";
		bike.AddComponent<Rigidbody>().isKinematic = true;
		bike.AddComponent<BoxCollider>();
		bike.AddComponent<AudioSource>();
		bike.AddComponent<AudioSource>().clip = objectiveClip;
		bike.AddComponent<SetPosition>().objectiveClip = objectiveClip;
		bike.AddComponent<SetCenterOFMass>();
		BikeControl control = bike.AddComponent<BikeControl>();
		Make("Main Camera").AddComponent<Camera>();
		GameObject outsideCamera = Make("OutSideCamera");
		outsideCamera.AddComponent<Camera>();
		outsideCamera.AddComponent<SmoothFollowCSharp>().target = bike.transform;
		outsideCamera.SetActive(false);
		Make("Arrow", null, 130f, 0f, 20f).AddComponent<MeshRenderer>();

		// The HUD: its camera at z -10 sees the layout round the origin; child 0 is the HUD itself.
		GameObject hudCamera = Make("Hud Camera", null, 0f, 0f, -10f);
		HudCameraScript hud = hudCamera.AddComponent<HudCameraScript>();
		hud.HudCamera = hudCamera.AddComponent<Camera>();
		GameObject hudObj = Make("hudObj", hudCamera, 0f, 0f, 10f);
		GameObject lifeAndTime = Make("life and time", hudObj, -5f, 4f);
		hud.timeBar = Make("timeBar", lifeAndTime);
		hud.lifesNumber = Text("lifesNumber", lifeAndTime, 2f);
		hud.pauseButton = Button("pauseButton", hudObj, 6.5f, 4f);
		hud.fwd_btn = Button("fwd_btn", hudObj, 6f, -3f);
		hud.reverse_btn = Button("reverse_btn", hudObj, 4f, -3f);
		hud.breakButton = Button("breakButton", hudObj, 2f, -3f);
		hud.nitroButton = Button("nitroButton", hudObj, 6f, -1f);
		hud.left_btn = Button("left_btn", hudObj, -6f, -3f);
		hud.right_btn = Button("right_btn", hudObj, -4f, -3f);
		hud.levelStrip = Make("levelStrip", hudObj, 8f, 2f);
		hud.levelStrip.AddComponent<SpriteRenderer>();
		hud.insideView = Make("insideView", hudObj);
		hud.outsideView = Hidden("outsideView", hudObj);
		hud.hudObj = hudObj;
		hud.pauseMenu = Hidden("pauseMenu", hudCamera);
		hud.pauseResumeButton = DialogButton("pauseResumeButton", hud.pauseMenu, 0f, 1f);
		hud.pauseRestartButton = DialogButton("pauseRestartButton", hud.pauseMenu, 0f, 0f);
		hud.pauseMainMenuButton = DialogButton("pauseMainMenuButton", hud.pauseMenu, 0f, -1f);
		hud.Truck = bike;
		hud.OutSideCamera = outsideCamera;
		hud.vControl = control;
		hud.hornClip = Clip("horn");
		hud.breakClip = Clip("brake");
		hud.busStartClip = Clip("bus start");
		hud.busSoundClip = Clip("bus");
		hud.crashSoundClip = Clip("crash");
		hud.lightSoundClip = Clip("light");
		hud.ringCollectionClip = Clip("ring");

		// The objective dialog shows the level's text; PLAY dismisses it.
		GameObject objective = Make("Objective", null, 0f, 1f, -1f);
		objective.AddComponent<SpriteRenderer>();
		hud.objectiveDialog = objective;
		hud.objectiveText = Text("objectiveText", objective);
		PLAY play = Button("PLAY", objective, 0f, -3f).AddComponent<PLAY>();
		play.hud = hudObj;
		play.objective = objective;

		// One pick point; on levels 1-10 it starts a gangster chase, on 11-15 a pizza delivery.
		GameObject select = Make("SelectLevelObjective", null, 150f);
		SelectLevelObjective selectLevelObjective = select.AddComponent<SelectLevelObjective>();
		GameObject pickPoint = Button("pickPoint", select, 0f, 0f, 60f);
		pickPoint.tag = "ObjectivePoint";
		PickPointObjective pickPointObjective = pickPoint.AddComponent<PickPointObjective>();
		pickPointObjective.objective = objective;
		pickPointObjective.ObjectTag = "Car";
		pickPointObjective.isLastObjective = true;
		selectLevelObjective.totalObjectives = new GameObject[] { pickPoint };
		selectLevelObjective.lastObjective = Make("lastObjective", null, 150f, 0f, 80f);
		if (level <= 10)
		{
			pickPointObjective.ObjectiveText = "Catch the culprit.";
			PathWay path = Make("path").AddComponent<PathWay>();
			path.nodes = new Transform[] { Make("node0", null, 200f).transform, Make("node1", null, 240f).transform, Make("node2", null, 240f, 0f, 40f).transform, Make("node3", null, 200f, 0f, 40f).transform };
			path.isCircular = true;
			GameObject gangsterRace = Make("gangsterRace", null, 190f);
			gangsterRace.tag = "Vehicle";
			Way_Points wayPoints = gangsterRace.AddComponent<Way_Points>();
			wayPoints.path = path;
			wayPoints.objectToMoveTowards = path.nodes[0];
			wayPoints.isCustomStart = true;
			wayPoints.speed = 10f;
			wayPoints.turnSpeed = 5f;
			wayPoints.enabled = false;
			Make("rider", gangsterRace).AddComponent<Animator>();
			GameObject gangster = Button("gangster", gangsterRace, 0f, 0f);
			GangsterChase chase = gangster.AddComponent<GangsterChase>();
			chase.isLastChase = true;
			chase.handsUp = Hidden("handsUp");
			gangsterRace.SetActive(false);
			pickPointObjective.gangsterRace = gangsterRace;
			selectLevelObjective.gangsters = new GameObject[] { gangsterRace, gangsterRace, gangsterRace, gangsterRace };
		}
		else
		{
			pickPointObjective.ObjectiveText = "Deliver the pizza.";
			GameObject delivery = Make("delivery", null, 150f, 0f, 70f);
			DeliveryView deliveryView = delivery.AddComponent<DeliveryView>();
			deliveryView.isLastDelivery = true;
			deliveryView.xMove = true;
			deliveryView.xForward = true;
			Make("pizzaBoy", delivery);
			delivery.SetActive(false);
			pickPointObjective.next = delivery;
			selectLevelObjective.gangsters = new GameObject[0];
		}

		Button("BikeAccident", null, 100f, 0f, 100f).AddComponent<BikeAccident>();
	}

	static void GameOver()
	{
		GameOverScript screen = Make("GameOver").AddComponent<GameOverScript>();
		screen.crash = Hidden("crash");
		screen.timeUp = Hidden("timeUp");
		screen.levelComplete = Hidden("levelComplete");
		screen.loading = Hidden("loading");
		screen.timeTxt = Text("timeTxt", null, 0f, 2f);
		screen.earningTxt = Text("earningTxt", null, 0f, 1f);
		screen.totalEarningTxt = Text("totalEarningTxt");
		screen.levelTxt = Text("levelTxt", Make("LevelComplete"), 0f, 3f);
		screen.restartButton = DialogButton("restartButton", null, -2f, -3f);
		screen.mainMenuButton = DialogButton("mainMenuButton", null, 0f, -3f);
		screen.restartButtontime = DialogButton("restartButtontime", null, -4f, -3f);
		screen.nextButton = DialogButton("nextButton", null, 2f, -3f);
		screen.dialog = Hidden("dialog");
		screen.dialogYesButton = DialogButton("dialogYesButton", screen.dialog, -1f, 0f);
		screen.dialogNoButton = DialogButton("dialogNoButton", screen.dialog, 0f, 0f);
		screen.dialogFeedbackButton = DialogButton("dialogFeedbackButton", screen.dialog, 1f, 0f);
		screen.removeAds = Button("removeAds", null, 4f, 4f);
		screen.levelCompleteClip = Clip("level complete");
		screen.gameOverClip = Clip("game over");
	}

	static GameObject Found(string name)
	{
		GameObject obj = GameObject.Find(name);
		if (obj == null) Debug.Log("no active object " + name);
		return obj;
	}

	static List<KeyValuePair<string, int>> heldFingers = new List<KeyValuePair<string, int>>();
	static int nextFingerId;

	// A finger goes down on, or comes up from, the object at its point on the HUD camera's screen.
	// Each finger put down has an id of its own; a lift takes the finger that went down on the object,
	// or else the last one put down, slid there.
	public static void Touch(string name, TouchPhase phase)
	{
		GameObject obj = Found(name);
		if (obj == null) return;
		Vector3 point = GameObject.Find("Hud Camera").GetComponent<Camera>().WorldToScreenPoint(obj.transform.position);
		int fingerId = nextFingerId;
		if (phase == TouchPhase.Began)
			heldFingers.Add(new KeyValuePair<string, int>(name, nextFingerId++));
		else
		{
			int held = heldFingers.FindLastIndex(finger => finger.Key == name);
			if (held < 0) held = heldFingers.Count - 1;
			if (held >= 0) { fingerId = heldFingers[held].Value; heldFingers.RemoveAt(held); }
		}
		Input.touches = new Touch[] { new Touch { fingerId = fingerId, position = new Vector2(point.x, point.y), phase = phase } };
		Engine.Frame(0.02f);
	}

	public static void Click(string name)
	{
		GameObject obj = Found(name);
		if (obj == null) return;
		obj.SendMessage("OnMouseDown");
		obj.SendMessage("OnMouseUp");
	}

	// The bike meets the object: its trigger and its collision messages.
	public static void Hit(string name)
	{
		GameObject obj = Found(name), bike = GameObject.FindWithTag("Car");
		if (obj == null || bike == null) return;
		obj.SendMessage("OnTriggerEnter", bike.GetComponent<BoxCollider>());
		obj.SendMessage("OnCollisionEnter", new Collision(bike.GetComponent<BoxCollider>()));
	}
}
