// Unity's part of the game: the build order and, for each scene, the objects its scripts look up
// (names, tags, layers, components and inspector values). Art and sounds are blank named placeholders.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	/// <summary>
	/// Indices 0 to 4 are the menu scenes, 5 to 64 the levels and 65 is "comingsoon". Level i is
	/// named Plateform_(i/15)_(i%15+1), so i = 17 gives "Plateform_1_3", at build index 22.
	/// </summary>
	public static readonly string[] buildOrder = new[] { "splash", "menuScreen", "VehicleChoose", "worldChoose", "LevelChoose" }
		.Concat (Enumerable.Range (0, 60).Select (i => "Plateform_" + i / 15 + "_" + (i % 15 + 1)))
		.Concat (new[] { "comingsoon" }).ToArray ();

	/// <summary>A clean engine with this game's build order and scene builders.</summary>
	public static void Install () {
		// Reset also empties PlayerPrefs, so each run starts with no saved progress.
		Engine.Reset ();
		Engine.buildOrder = buildOrder;
		// Engine.LoadLevel calls buildScene, so Install must come before the first load.
		Engine.buildScene = Build;
	}

	/// <summary>
	/// This runs while Engine.LoadLevel is loading, so each script added here wakes only after the
	/// whole scene is built, and it can find objects made after it. A name matched by none of the
	/// tests, "comingsoon" included, gets the comingsoon scene.
	/// </summary>
	public static void Build (string scene) {
		if (scene == "splash") {
			Splash ();
		} else if (scene == "menuScreen") {
			Menu ();
		} else if (scene == "VehicleChoose") {
			Choice ("car", "UnlockCar", "DialogCar", 7);
		} else if (scene == "worldChoose") {
			Choice ("world", "UnlockWorld", "DialogWorld", 4);
		} else if (scene == "LevelChoose") {
			LevelChoice ();
		} else if (scene.StartsWith ("Plateform_")) {
			Level ();
		} else {
			Make ("comingsoon").AddComponent<comingsoon> ();
		}
	}

	static GameObject Make (string name, Transform parent = null, float x = 0, float y = 0, string tag = "Untagged") {
		GameObject go = new GameObject (name);
		go.tag = tag;
		// Parenting first keeps the new object at the origin. Setting localPosition afterwards
		// makes x and y offsets from the parent.
		go.transform.SetParent (parent);
		go.transform.localPosition = new Vector3 (x, y, 0);
		return go;
	}

	/// <summary>
	/// Make plus one component. It returns the component so its fields can be set in the same
	/// expression.
	/// </summary>
	static T Add<T> (string name, Transform parent = null, float x = 0, float y = 0, string tag = "Untagged") where T : Component, new() {
		return Make (name, parent, x, y, tag).AddComponent<T> ();
	}

	/// <summary>
	/// GameObject.Find skips an inactive object, and its scripts do not wake until it is set
	/// active.
	/// </summary>
	static GameObject Hidden (GameObject go) {
		go.SetActive (false);
		return go;
	}

	/// <summary>The ads object, which lives on through every scene load.</summary>
	public static GameObject AdsObject () {
		GameObject ads = Make ("Donotdestroy");
		ads.AddComponent<AdmobAds> ();
		ads.AddComponent<dontdestroy> ();
		return ads;
	}

	static void Splash () {
		AdsObject ();
		Add<Text> ("Version");
		GameObject splash = Make ("splash");
		splash.AddComponent<Renderer> ();
		splash.AddComponent<SplashScript> ();
	}

	static void Menu () {
		menuControll menu = Add<menuControll> ("menuController");
		menu.volumeOn = new Sprite ("volumeOn");
		menu.volumeOff = new Sprite ("volumeOff");
		menu.musicOn = new Sprite ("musicOn");
		menu.musicOff = new Sprite ("musicOff");
		menu.Options = Hidden (Make ("Options"));
		menu.AboutUs = Hidden (Make ("AboutUs"));
		menu.moreApp = Hidden (Make ("moreApp"));
		menu.Adscreen = Hidden (Make ("Adscreen"));
		menu.buttons = new[] { Make ("PlayButton", null, 0, -100), Make ("OptionButton", null, 0, -200) };
		Add<Image> ("Volume");
		Add<Image> ("Music");
		Make ("DialogExit");
		Make ("RetrunPoint", null, 0, -600);
		Make ("Popup", null, 0, -600);
		Make ("AdsNotFound", null, 0, -600);
		Make ("notifications").AddComponent<NotificationTest> ();
	}

	/// <summary>VehicleChoose and worldChoose: items to swipe, their locks and buy dialogs.</summary>
	static void Choice (string item, string lockName, string dialog, int count) {
		GameObject controler = Make ("controler");
		SwipeScreen swipe = controler.AddComponent<SwipeScreen> ();
		swipe.objectsMove = new GameObject[count];
		string[] slots = { "LeftCollection", "Left", "Center", "Right", "RightCollection" };
		// The five slots sit at x = (i - 2) * 500, which gives -1000, -500, 0, 500 and 1000, with
		// Center at 0.
		for (int i = 0; i < slots.Length; i++) {
			Make (slots [i], null, (i - 2) * 500, 0);
		}
		for (int i = 0; i < count; i++) {
			swipe.objectsMove [i] = Make (item + i);
			// Item 0 has no lock. Each later item i gets a lock object lockName + i under it and a
			// dialog tagged DialogBox, for example UnlockCar3 and DialogCar3.
			if (i > 0) {
				Make (lockName + i, swipe.objectsMove [i].transform);
				Make (dialog + i, null, 0, 0, "DialogBox");
			}
		}
		Add<Text> ("coincollection");
		controler.AddComponent<levelscreen> ();
	}

	static void LevelChoice () {
		for (int i = 1; i <= 15; i++) {
			// Buttons are named only by number, "1" to "15", at x = 100 to 1500. Each one from 2
			// on carries a lock child, such as "lock2".
			GameObject button = Make ("" + i, null, i * 100, 0);
			if (i > 1) {
				Make ("lock" + i, button.transform);
			}
		}
		Add<Text> ("coincollection");
		Add<levelscreen> ("controler");
	}

	static void Level () {
		GameObject camera = Make ("Main Camera");
		// Objects made under the camera keep their offsets from it as it moves. For example,
		// petrolGenrator starts at world (20, 4.5, -10).
		camera.transform.localPosition = new Vector3 (0, 1.5f, -10);
		camera.AddComponent<Camera> ();
		camera.AddComponent<AudioSource> ().clip = new AudioClip ("gameMusic");
		Make ("petrolGenrator", camera.transform, 20, 3);
		Make ("coinCollecter", camera.transform, -8, 4);
		Make ("Point light");
		// Pickup builds these in the scene and Engine.Prefab takes them out again. GameObject.Find
		// never returns them; only copies made by Instantiate appear.
		GameObject petrol = Engine.Prefab (Pickup ("petrol", "petrol"));
		// All four coin prefabs share the tag "coine". The array order is 500, 100, 25, 5.
		GameObject[] coins = new[] { "coin500", "coin100", "coin25", "coin5" }.Select (c => Engine.Prefab (Pickup (c, "coine"))).ToArray ();
		Add<initializedTerrain> ("coinRows", camera.transform, 25, 0).coine = coins;
		cameraFollow follow = camera.AddComponent<cameraFollow> ();
		string[] vehicles = { "Jeep", "Nitro_bike", "RacingCar", "Tractor", "Truck", "Buggy", "Turbo_bike" };
		// Car runs once per vehicle, and each run builds its own "Chasis" and wheels. Every such
		// tree becomes a prefab, so Find("Chasis") only ever reaches an instantiated copy.
		follow.cars = vehicles.Select (Car).ToArray ();

		Add<notificationController> ("notification").gameObject.AddComponent<Text> ();
		Add<Image> ("Bar");
		Add<Image> ("Lowfuel");
		Make ("BoostNeedle").transform.eulerAngles = new Vector3 (0, 0, 110);
		Make ("RPMNeedle").transform.eulerAngles = new Vector3 (0, 0, 110);
		Make ("BoostMeter", null, -300, -250);
		Make ("RPMmeter", null, 300, -250);
		Add<Text> ("TextScore");
		new GameObject ("fullPathBike", typeof(RectTransform));
		// Coverpath starts empty, whereas an Image defaults to a full fill of 1.
		Add<Image> ("Coverpath").fillAmount = 0;
		Make ("start");
		// A collider on each solid object gives Collision2D a non-null collider. The pully's
		// collider is a trigger.
		Make ("finishBoundari", null, 300, 0).AddComponent<PolygonCollider2D> ();
		Make ("Floor", null, 0, -2, "Floor").AddComponent<PolygonCollider2D> ();
		Make ("pully", null, 150, 5, "Pully").AddComponent<PolygonCollider2D> ().isTrigger = true;
		// Unlike the prefabs, this coin stays in the scene at world x = 10, for the host to
		// collide with.
		Pickup ("coin100", "coine").transform.position = new Vector3 (10, 0, 0);

		UiScript ui = Add<UiScript> ("uicontroller");
		ui.fuel = petrol;
		ui.pausePenal = Hidden (Make ("pausePanal"));
		ui.gameOverPenal = Hidden (Make ("gameOver"));
		ui.levelUpPenal = Hidden (Make ("levelUp"));
		// coinscore and HideButton sit under the hidden levelUp panel, so GameObject.Find sees
		// them only while that panel is active.
		Add<Text> ("coinscore", ui.levelUpPenal.transform);
		ui.HideButton = Make ("HideButton", ui.levelUpPenal.transform);
		ui.pauseClip = new AudioClip ("pause");
		ui.breakSound = new AudioClip ("break");

		LevelObjects ();
	}

	static GameObject Pickup (string name, string tag) {
		GameObject pickup = Make (name, null, 0, 0, tag);
		pickup.AddComponent<PolygonCollider2D> ();
		pickup.AddComponent<Renderer> ();
		pickup.AddComponent<destroyAccamera> ();
		return pickup;
	}

	/// <summary>A vehicle prefab: chassis with two wheel joints, two wheels with dust, driver and head.</summary>
	static GameObject Car (string type) {
		GameObject root = Make (type);
		// Only RacingCar, Nitro_bike, Tractor and Turbo_bike get the two root wheel joints and a
		// carController. Jeep, Truck and Buggy get neither.
		if (new[] { "RacingCar", "Nitro_bike", "Tractor", "Turbo_bike" }.Contains (type)) {
			root.AddComponent<WheelJoint2D> ();
			root.AddComponent<WheelJoint2D> ();
			root.AddComponent<carController> ();
		}
		GameObject chassis = Make ("Chasis", root.transform, 0, 0, "Car");
		chassis.layer = 13;
		chassis.AddComponent<Rigidbody2D> ();
		chassis.AddComponent<WheelJoint2D> ();
		chassis.AddComponent<WheelJoint2D> ();
		chassis.AddComponent<HingeJoint2D> ();
		chassis.AddComponent<HingeJoint2D> ();
		chassis.AddComponent<AudioSource> ();
		chassis.AddComponent<PolygonCollider2D> ();
		chassis.AddComponent<collision> ().coinSoundClip = new AudioClip ("coin");
		foreach (string wheel in new[] { "Rarewheel", "Frontwheel" }) {
			// Wheels are children of the root, not of the chassis. Rarewheel sits at x = -1 and
			// Frontwheel at x = 1, both 0.5 below, and they share the chassis's layer 13.
			GameObject w = Make (wheel, root.transform, wheel == "Rarewheel" ? -1 : 1, -0.5f);
			w.layer = 13;
			w.AddComponent<Rigidbody2D> ();
			w.AddComponent<PolygonCollider2D> ();
			particleGenration dust = w.AddComponent<particleGenration> ();
			dust.particleLeft = Add<ParticleSystem> ("dustLeft", w.transform);
			dust.particleRight = Add<ParticleSystem> ("dustRight", w.transform);
		}
		GameObject body = Make ("driver-body", root.transform, 0, 0.5f);
		body.AddComponent<Rigidbody2D> ();
		body.AddComponent<HingeJoint2D> ().enableCollision = true;
		GameObject head = Make ("head", root.transform, 0, 1);
		head.AddComponent<PolygonCollider2D> ();
		head.AddComponent<deathcollsion> ().crackAudioClip = new AudioClip ("crack");
		Add<AudioSource> ("CarSound", root.transform, 0, 0, "CarSound");
		return Engine.Prefab (root);
	}

	/// <summary>Bomb, sack, belt, loop, bonus, backgrounds and terrain pieces along the track.</summary>
	static void LevelObjects () {
		GameObject bomb = Make ("bomb");
		bomb.AddComponent<Rigidbody2D> ();
		bomb.AddComponent<Renderer> ();
		bomb.AddComponent<PolygonCollider2D> ();
		bomb.AddComponent<BombBlast> ().bomb = Add<ParticleSystem> ("blast", bomb.transform);
		// The bomb is built in the scene, then kept aside as the prefab that bombPlace at (40, 5)
		// holds.
		Add<BombInitial> ("bombPlace", null, 40, 5).bomb = Engine.Prefab (bomb);

		GameObject sack = Make ("sack", null, 60, 0);
		sack.AddComponent<PolygonCollider2D> ();
		sack.AddComponent<SackCollision> ().SackSound = new AudioClip ("sack");
		Add<beltLoop> ("belt", null, 80, -1);
		loops loop = Add<loops> ("loop", null, 120, 0);
		loop.triggerOff = Make ("loopInside", loop.transform);
		loop.triggerOff2 = Make ("loopTop", loop.transform);
		loop.triggerOn = Make ("loopEntry", loop.transform);
		// Of the three loop objects, only the entry has a solid collider; the inside and top
		// colliders are triggers.
		loop.triggerOff.AddComponent<PolygonCollider2D> ().isTrigger = true;
		loop.triggerOff2.AddComponent<PolygonCollider2D> ().isTrigger = true;
		loop.triggerOn.AddComponent<PolygonCollider2D> ();
		GameObject bonusImage = Make ("bonus", null, 30, 0);
		bonusImage.transform.localScale = Vector3.zero;
		bonusImage.AddComponent<Renderer> ();
		bonusImage.AddComponent<bonus> ();

		GameObject background = Make ("background");
		background.AddComponent<bgparralex> ();
		foreach (string layer in new[] { "Frontlayer", "Midlayer" }) {
			// Each layer gets two tiles at x = -10 and 10, 20 apart, with bounds 20 wide. Each
			// tile's positonreffrence is the other tile of its layer.
			GameObject first = Make (layer + "1", background.transform, -10, 0, layer);
			GameObject second = Make (layer + "2", background.transform, 10, 0, layer);
			foreach (GameObject tile in new[] { first, second }) {
				tile.AddComponent<Renderer> ().bounds.size = new Vector3 (20, 10, 0);
				tile.AddComponent<repositioning> ().positonreffrence = (tile == first ? second : first).transform;
			}
		}
		terrainController terrain = Add<terrainController> ("terrain");
		// Three terrain pieces, 100 apart along x, at y = -2 like the floor.
		terrain.Terrain = new[] { Make ("piece1", null, 0, -2), Make ("piece2", null, 100, -2), Make ("piece3", null, 200, -2) };
	}
}
