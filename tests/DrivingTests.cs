/*
 * Runs levels and checks the driving rules: the motor speeds each chosen vehicle gets on its
 * WheelJoint2D components, what the race and brake pedals of UiScript do, fuel drain and refills,
 * coin and flip rewards, gauges, crashes, and the pause and finish panels. Collisions are faked by
 * sending the Unity message names with a Collision2D built from the other object, and time passes
 * in Game's 0.02-second frames. The base constructor resets the top speeds to -2500 and 2500, so
 * any other speed read here belongs to the chosen vehicle.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DrivingTests : Game {
	static UiScript Ui { get { return Get<UiScript> ("uicontroller"); } }
	/// <summary>
	/// The driven vehicle's joints; their order matters for the bike, whose first joint alone is
	/// driven.
	/// </summary>
	static WheelJoint2D[] Joints { get { return Find ("Chasis").GetComponents<WheelJoint2D> (); } }
	static Rigidbody2D Body (string name) { return Get<Rigidbody2D> (name); }
	static Image Bar { get { return Get<Image> ("Bar"); } }

	/// <summary>
	/// Fakes the named wheel landing on the ground.
	/// </summary>
	static void OnFloor (string wheel) {
		Find (wheel).SendMessage ("OnCollisionEnter2D", new Collision2D (Find ("Floor")));
	}

	[Fact]
	public void J17_ChosenVehicleSpawnsAndTheCameraFollowsIt () {
		fixVeriable.currentPlayer = "car3";
		Load ("Plateform_0_1");
		Assert.NotNull (Find ("Tractor(Clone)"));
		// car3 spawns the tractor and lifts the racing speed from the reset -2500 to -2600.
		Assert.Equal (-2600, fixVeriable.topMotorRacingSpeed);
		Assert.Null (Find ("Point light"));
		Find ("Chasis").transform.position = new Vector3 (10, 2, 0);
		Ui.OnRace ();
		Engine.Step (frame);
		// After one frame of racing, the camera is expected at the chassis position plus (3.7614,
		// 1.5), at z -10.
		Near (new Vector3 (13.7614f, 3.5f, -10), Find ("Main Camera").transform.position);
		Assert.All (Joints, j => Assert.Equal (-2600, j.motor.motorSpeed));
		// The tractor's own joints run at -3100 while the chassis joints use the top speed.
		Assert.All (Get<carController> ("Tractor(Clone)").GetComponents<WheelJoint2D> (), j => Assert.True (j.useMotor && j.motor.motorSpeed == -3100));
		fixVeriable.currentPlayer = "car2";
		Load ("Plateform_0_1");
		Ui.OnRace ();
		Assert.All (Joints, j => Assert.Equal (-2700, j.motor.motorSpeed));
		// World 1 levels carry a Point light; world 0 has none.
		fixVeriable.currentworld = 1;
		Load ("Plateform_1_1");
		Assert.NotNull (Find ("Point light"));
	}

	[Fact]
	public void J18_PedalsDriveTheWheelJointsAndTiltInTheAir () {
		Load ("Plateform_0_1");
		Ui.OnRace ();
		Assert.All (Joints, j => Assert.True (j.useMotor && j.motor.motorSpeed == -2500));
		Engine.Step (frame);
		// In the air, one step of racing adds 25 × 2 × fixedDeltaTime to the chassis spin, checked
		// to three places.
		Assert.Equal (25 * 2 * Time.fixedDeltaTime, Body ("Chasis").angularVelocity, 3);
		Ui.OnRaceup ();
		Assert.All (Joints, j => Assert.False (j.useMotor));
		Ui.OnBreak ();
		Assert.All (Joints, j => Assert.True (j.useMotor && j.motor.motorSpeed == 2500));
		Ui.OnBreakup ();
		Assert.All (Joints, j => Assert.False (j.useMotor));
		// While paused, pressing race must not set race.
		Ui.showPausePanal ();
		Ui.OnRace ();
		Assert.False (Ui.race);
	}

	[Fact]
	public void BrakingWhileTheRearWheelTurnsForwardFastHolds () {
		Load ("Plateform_0_1");
		// Negative spin is forward here, like the negative racing speed; at -500, braking holds
		// the motors at speed 0, plays the brake sound and gives the front wheel drag 2, and
		// releasing keeps the motors on.
		Body ("Rarewheel").angularVelocity = -500;
		Ui.OnBreak ();
		Assert.All (Joints, j => Assert.True (j.useMotor && j.motor.motorSpeed == 0));
		Assert.Equal ("break", GameObject.FindWithTag ("CarSound").GetComponent<AudioSource> ().oneShot.name);
		Assert.Equal (2, Body ("Frontwheel").angularDrag);
		Ui.OnBreakup ();
		Assert.All (Joints, j => Assert.True (j.useMotor));
	}

	[Fact]
	public void NitroBikeDrivesOnlyItsFirstJointAndTheOtherPedalReleases () {
		fixVeriable.currentPlayer = "car1";
		Load ("Plateform_0_1");
		Ui.OnRace ();
		// The nitro bike's first joint runs at -3500 and the second stays free; braking during a
		// race is ignored.
		Assert.True (Joints [0].useMotor && Joints [0].motor.motorSpeed == -3500);
		Assert.False (Joints [1].useMotor);
		Ui.OnBreak ();
		Assert.True (Ui.race && !Ui.breaks);
		Assert.Equal (-3500, Joints [0].motor.motorSpeed);
	}

	[Fact]
	public void ReleasingTheBrakeAtLowSpeedFreesEveryJoint () {
		fixVeriable.currentPlayer = "car2";
		Load ("Plateform_0_1");
		// Braking from rest and then releasing frees every joint, unlike the fast case above.
		Ui.OnBreak ();
		Ui.OnBreakup ();
		Assert.All (Joints, j => Assert.False (j.useMotor));
	}

	[Fact]
	public void J19_FuelDrainsWarnsSpawnsOnePetrolAndRunsOut () {
		Load ("Plateform_0_1");
		Play (1);
		// The first idle second sets the baseline drain; one second of racing must drain more than
		// one and a half times that.
		float idle = 1 - Bar.fillAmount;
		Ui.OnRace ();
		Play (1);
		Assert.True (1 - idle - Bar.fillAmount > 1.5f * idle);
		Bar.fillAmount = 0.2f;
		Engine.Step (frame);
		// At 20 percent fuel the bar turns red.
		Assert.Equal (Color.red, Bar.color);
		Bar.fillAmount = 0.09f;
		// Below 10 percent exactly one petrol appears at petrolGenrator; the low-fuel image is
		// transparent after 10 frames and opaque after 20 more.
		Play (0.2f);
		Assert.Single (GameObject.FindGameObjectsWithTag ("petrol"));
		Near (Find ("petrolGenrator").transform.position, Find ("petrol(Clone)").transform.position);
		Assert.Equal (0, Get<Image> ("Lowfuel").color.a);
		Play (0.4f);
		Assert.Equal (1, Get<Image> ("Lowfuel").color.a);
		// At 4 percent the game is over and time stops.
		Bar.fillAmount = 0.04f;
		Engine.Step (frame);
		Assert.NotNull (Find ("gameOver"));
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void PetrolPickupRefuelsAndFliesToTheCollector () {
		Load ("Plateform_0_1");
		Bar.fillAmount = 0.09f;
		Engine.Step (frame);
		Vector3 collector = Find ("coinCollecter").transform.position;
		Hit ("Chasis", "petrol(Clone)");
		GameObject petrol = Find ("petrol(Clone)");
		// The pickup refuels fully and resets fuelCount; the petrol becomes a trigger and, within
		// 6 seconds, reaches the collector fully faded.
		Assert.Equal (1, Bar.fillAmount);
		Assert.Equal (0, fixVeriable.fuelCount);
		Assert.True (petrol.GetComponent<Collider2D> ().isTrigger);
		Play (6);
		Near (collector, petrol.transform.position);
		Assert.Equal (0, petrol.GetComponent<Renderer> ().color.a);
	}

	[Fact]
	public void J20_CoinsAddByNameAndAreSaved () {
		Load ("Plateform_0_1");
		// A coin's value comes from its name: coin100 adds 100, loses its tag and becomes a
		// trigger.
		Hit ("Chasis", "coin100");
		Assert.Equal ("Untagged", Find ("coin100").tag);
		Assert.True (Get<Collider2D> ("coin100").isTrigger);
		Assert.Equal ("100", Get<Text> ("TextScore").text);
		GameObject[] prefabs = Get<initializedTerrain> ("coinRows").coine;
		foreach (GameObject prefab in prefabs) {
			Object.Instantiate (prefab, Vector3.zero, Quaternion.identity);
			Hit ("Chasis", prefab.name + "(Clone)");
		}
		// The coinRows prefabs add 630 more, for 730; the saved total follows one frame later.
		Assert.Equal ("730", Get<Text> ("TextScore").text);
		Engine.Step (frame);
		Assert.Equal (730, PlayerPrefs.GetInt ("hillclimb_Collection"));
	}

	[Fact]
	public void J21_AirTimePaysEachFrameAndAFlipPaysOnLanding () {
		Load ("Plateform_0_1");
		// 60 frames with no floor contact count as air time and pay one coin.
		Play (60 * frame);
		Assert.Equal (1, fixVeriable.CoinCollect);
		Assert.Equal ("In Air\n41+", Get<Text> ("notification").text);
		Body ("Chasis").angularVelocity = -300;
		OnFloor ("Rarewheel");
		Engine.Step (frame);
		// Landing with spin -300 pays 2500 on top, for 2501.
		Assert.Equal (2501, fixVeriable.CoinCollect);
		Assert.Equal ("excellent Move\n2500+", Get<Text> ("notification").text);
	}

	[Fact]
	public void FlipTiersAndNoneForShortJumps () {
		Load ("Plateform_0_1");
		// Each pair is a landing spin and the pay expected after 61 airborne frames: 200 pays 500,
		// 100 pays 50, and 80 pays nothing.
		foreach (var spin in new[] { new[] { 200, 500 }, new[] { 100, 50 }, new[] { 80, 0 } }) {
			Find ("Rarewheel").SendMessage ("OnCollisionExit2D", new Collision2D (Find ("Floor")));
			Play (61 * frame);
			int before = fixVeriable.CoinCollect;
			Body ("Chasis").angularVelocity = spin [0];
			OnFloor ("Rarewheel");
			Engine.Step (frame);
			Assert.Equal (spin [1], fixVeriable.CoinCollect - before);
		}
		Play (30 * frame);
		Body ("Chasis").angularVelocity = 300;
		int coins = fixVeriable.CoinCollect;
		// Two 35-frame hops with spin 300 pay nothing, neither for air time nor for a flip.
		for (int hop = 0; hop < 2; hop++) {
			Find ("Rarewheel").SendMessage ("OnCollisionExit2D", new Collision2D (Find ("Floor")));
			Play (35 * frame);
			OnFloor ("Rarewheel");
			Engine.Step (frame);
		}
		Assert.Equal (coins, fixVeriable.CoinCollect);
	}

	[Fact]
	public void J22_GaugesProgressAndZoom () {
		Load ("Plateform_0_1");
		OnFloor ("Rarewheel");
		Ui.OnRace ();
		// Motor torque, wheel spin and chassis speed are set by hand, so the gauges get fixed
		// inputs over the 8 seconds.
		Joints [0].motorTorque = -20;
		Body ("Rarewheel").angularVelocity = -1300;
		Find ("Chasis").transform.position = new Vector3 (120, 0, 0);
		Body ("Chasis").velocity = new Vector2 (13, 0);
		Play (8);
		Assert.Equal (70, Find ("BoostNeedle").transform.eulerAngles.z, 0);
		Assert.InRange (Find ("RPMNeedle").transform.eulerAngles.z, 10, 12);
		// Starting from x 120, the progress marker is expected at 200 and the covered-path fill at
		// 0.4.
		Assert.Equal (200, Get<RectTransform> ("fullPathBike").anchoredPosition.x, 3);
		Assert.Equal (0.4f, Get<Image> ("Coverpath").fillAmount, 3);
		Camera camera = Get<Camera> ("Main Camera");
		Assert.InRange (camera.orthographicSize, 8, 8.05f);
		Body ("Chasis").velocity = Vector2.zero;
		Ui.OnRaceup ();
		Ui.OnBreak ();
		Play (1);
		// Fast driving zooms the camera out to about 8; one second of braking at rest brings it
		// back to about 7.
		Assert.InRange (camera.orthographicSize, 6.9f, 7);
	}

	[Fact]
	public void J23_CrashOnTheFloorEndsTheGameAfterThreeSeconds () {
		PlayerPrefs.SetInt ("hillclimb_Collection", 40);
		Load ("Plateform_0_1");
		// The head touching the floor is the crash: crack sound, the driver's hinge stops
		// colliding, the chassis loses its hinges and the game pauses.
		Find ("head").SendMessage ("OnCollisionStay2D", new Collision2D (Find ("Floor")));
		Assert.Equal ("crack", GameObject.FindWithTag ("CarSound").GetComponent<AudioSource> ().oneShot.name);
		Assert.False (Get<HingeJoint2D> ("driver-body").enableCollision);
		Assert.Empty (Find ("Chasis").GetComponents<HingeJoint2D> ());
		Assert.True (fixVeriable.isPause);
		// The game-over panel waits 3 seconds while the camera zooms in to about 3; no coins are
		// added and one interstitial shows.
		Play (2.9f);
		Assert.Null (Find ("gameOver"));
		Assert.InRange (Get<Camera> ("Main Camera").orthographicSize, 3, 3.1f);
		Play (0.2f);
		Assert.NotNull (Find ("gameOver"));
		Assert.Equal (40, PlayerPrefs.GetInt ("hillclimb_Collection"));
		Assert.Equal (1, Get<AdmobAds> ("Donotdestroy").interstitialsShown);
	}

	[Fact]
	public void PulleyCrashEndsTheGameAfterHalfASecond () {
		Load ("Plateform_0_1");
		Find ("head").SendMessage ("OnTriggerEnter2D", Get<Collider2D> ("pully"));
		// Hitting the pulley ends the game sooner, between 0.4 and 0.6 seconds.
		Play (0.4f);
		Assert.Null (Find ("gameOver"));
		Play (0.2f);
		Assert.NotNull (Find ("gameOver"));
	}

	[Fact]
	public void J24_PauseResumeRestartMenuAndEscape () {
		Load ("Plateform_0_1");
		Ui.showPausePanal ();
		Assert.Equal (0, Time.timeScale);
		// Escape while paused stays in the level; after a restart, it leaves for the menu.
		Input.keysUp.Add (KeyCode.Escape);
		Engine.Step (frame);
		Assert.Equal ("Plateform_0_1", Application.loadedLevelName);
		Ui.onResume ();
		Assert.True (Get<AudioSource> ("Main Camera").isPlaying);
		Assert.Null (Find ("pausePanal"));
		Assert.Equal (1, Time.timeScale);
		Ui.showGameOverPanal ();
		// Hiding the game-over panel refuels the bar and clears isPause.
		Ui.hideGameOverPanal ();
		Assert.Equal (1, Bar.fillAmount);
		Assert.Null (Find ("gameOver"));
		Assert.False (fixVeriable.isPause);
		UiScript before = Ui;
		Ui.onRestart ();
		Engine.Step (frame);
		Assert.NotSame (before, Ui);
		Input.keysUp.Add (KeyCode.Escape);
		Engine.Step (frame);
		Assert.Equal ("menuScreen", Application.loadedLevelName);
	}

	[Fact]
	public void J25_FinishUnlocksTheNextLevelAndPaysAReward () {
		Load ("Plateform_0_3");
		Hit ("Chasis", "finishBoundari");
		Assert.NotNull (Find ("levelUp"));
		// Finishing level 3 of world 0 opens level 4 and pays 500 to 999, shown on both labels,
		// with time stopped.
		Assert.Equal (4, PlayerPrefs.GetInt ("levleUnlock0"));
		int reward = int.Parse (Get<Text> ("coinscore").text);
		Assert.InRange (reward, 500, 999);
		Assert.Equal ("" + reward, Get<Text> ("TextScore").text);
		Assert.Equal (0, Time.timeScale);
		// HideButton goes away between 0.4 and 0.6 seconds even at timeScale 0, then comes back
		// when the panel hides.
		Play (0.4f);
		Assert.NotNull (Find ("HideButton"));
		Play (0.2f);
		Assert.Null (Find ("HideButton"));
		Ui.hideLevelUpPanal ();
		Assert.Equal (1, Time.timeScale);
		Assert.True (Ui.HideButton.activeSelf);
		Ui.onNextLevel ();
		Engine.Step (frame);
		Assert.Equal ("Plateform_0_4", Application.loadedLevelName);
	}

	[Fact]
	public void LastLevelsUnlockTheNextWorldAndTheSavedUnlockOnlyRises () {
		fixVeriable.currentworld = 1;
		// The saved unlock is already 20, above 16, so finishing level 15 leaves it alone; this
		// last level opens the next world and pays 6000 to 9999.
		PlayerPrefs.SetInt ("levleUnlock1", 20);
		Load ("Plateform_1_15");
		Hit ("Chasis", "finishBoundari");
		Assert.Equal (1, PlayerPrefs.GetInt ("UnlockWorld2"));
		Assert.Equal (20, PlayerPrefs.GetInt ("levleUnlock1"));
		Assert.InRange (int.Parse (Get<Text> ("coinscore").text), 6000, 9999);
		fixVeriable.currentworld = 0;
		Load ("Plateform_0_15");
		Hit ("Chasis", "finishBoundari");
		Assert.Equal (1, PlayerPrefs.GetInt ("UnlockWorld1"));
		// In world 0 the saved unlock was lower, so it rises to 16.
		Assert.Equal (16, PlayerPrefs.GetInt ("levleUnlock0"));
	}
}
