/*
 * Drives the main menu scene through its controller and checks what each action leaves behind:
 * loaded scenes, panel objects, sound sprites and mute flags, opened URLs, scheduled
 * notifications, stored coins and popup positions. The static properties look up the menu
 * controller, level screen and ads components by object name on every access, so after each Load
 * they refer to the newly loaded scene. Most tests begin by loading "menuScreen" so the controller
 * starts from a fresh scene.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Game {
	static menuControll Menu { get { return Get<menuControll> ("menuController"); } }
	static levelscreen Screen { get { return Get<levelscreen> ("controler"); } }
	static AdmobAds Admob { get { return Get<AdmobAds> ("Donotdestroy"); } }

	[Fact]
	public void J3_PlayOpensVehicleChoice () {
		Load ("menuScreen");
		Menu.onPlay ();
		// The scene change is only visible after one frame has been stepped.
		Engine.Step (frame);
		Assert.Equal ("VehicleChoose", Application.loadedLevelName);
	}

	[Fact]
	public void J4_PanelsShowHideAndEscapeHidesAll () {
		Load ("menuScreen");
		Menu.onOption ();
		Menu.onAboutus ();
		Menu.onMore ();
		// Both Options and Adscreen are opened before either back call, so each close is checked
		// against a panel that was present.
		Menu.showAdScreen ();
		Assert.NotNull (Find ("Options"));
		Assert.NotNull (Find ("Adscreen"));
		Menu.onOptionBack ();
		Menu.hideAdScreen ();
		Assert.Null (Find ("Options"));
		Assert.Null (Find ("Adscreen"));
		// Cleared first so the next assertion proves that leaving About Us requests a new
		// interstitial load.
		Admob.interstitialLoaded = false;
		Menu.onAboutusBack ();
		Assert.Null (Find ("AboutUs"));
		Assert.True (Admob.interstitialLoaded);
		Menu.onAboutus ();
		// An Escape key-up followed by one frame must remove every open panel, checked here on
		// About Us and the more-apps panel.
		Input.keysUp.Add (KeyCode.Escape);
		Engine.Step (frame);
		Assert.Null (Find ("AboutUs"));
		Assert.Null (Find ("moreApp"));
	}

	[Fact]
	public void J5_SoundSwitchesShowTheirSpritesAndMuteTheLevel () {
		Load ("menuScreen");
		// One call each switches volume and music off, which the Off sprites shown after a frame
		// confirm.
		Menu.onVolume ();
		Menu.onMusic ();
		Engine.Step (frame);
		Assert.Equal ("volumeOff", Get<Image> ("Volume").sprite.name);
		Assert.Equal ("musicOff", Get<Image> ("Music").sprite.name);
		// The sound settings chosen in the menu carry into a gameplay level, where the camera, the
		// chassis and the tagged car sound sources all start muted.
		Load ("Plateform_0_1");
		Assert.True (Get<AudioSource> ("Main Camera").mute);
		Assert.True (Get<AudioSource> ("Chasis").mute);
		Assert.True (GameObject.FindWithTag ("CarSound").GetComponent<AudioSource> ().mute);
		// Setting the flag directly and stepping one frame must unmute the camera without
		// reloading the level.
		fixVeriable.music = true;
		Engine.Step (frame);
		Assert.False (Get<AudioSource> ("Main Camera").mute);
	}

	[Fact]
	public void J6_LinksOpenTheirUrlsAndTheMailCarriesTheDevice () {
		Load ("menuScreen");
		Menu.onShare ();
		Menu.onRate ();
		Menu.onFacebookLike ();
		Menu.onOurWebsite ();
		Menu.onMail ();
		// Indexes follow call order: the share mail is at 0, the three links at 1 to 3, and the
		// feedback mail at 4.
		var urls = Application.openedURLs;
		Assert.StartsWith ("mailto:?subject=Download", urls [0]);
		Assert.Equal (new[] { "https://share.example", fixVeriable.likeOnFacebook, fixVeriable.visitOurWebsite }, urls.Skip (1).Take (3));
		Assert.StartsWith ("mailto:feedback@app.example?subject=" + Menu.subject + "&body=", urls [4]);
		// The device model passes through the controller's escape, and the body uses percent
		// encoding, %20 for spaces and %3A for colons, never plus signs.
		Assert.Contains ("Device%20Type%3A%20" + menuControll.escape (SystemInfo.deviceModel), urls [4]);
		Assert.Contains ("App%20Version%20%3A%201.1.4", urls [4]);
		Assert.DoesNotContain ("+", urls [4]);
	}

	[Fact]
	public void J7_ExitAsksAndSchedulesThreeRemindersThenQuits () {
		Load ("menuScreen");
		Assert.Null (Find ("DialogExit"));
		Menu.OpenExit ();
		Assert.NotNull (Find ("DialogExit"));
		Menu.OnCancle ();
		Assert.Null (Find ("DialogExit"));
		Menu.exitApp ();
		// Only indexes 1 to 3 are checked, and each reminder draws its message from its own list
		// before the quit request.
		var sent = LocalNotification.scheduled;
		Assert.Equal (172800, sent [1].timeout);
		Assert.Equal (259200, sent [2].timeout);
		Assert.Equal (432000, sent [3].timeout);
		Assert.Contains (sent [1].message, PushMesseges.Dailymasseges);
		Assert.Contains (sent [2].message, PushMesseges.newMasseges);
		Assert.Contains (sent [3].message, PushMesseges.interactMesseges);
		Assert.True (Application.quitRequested);
	}

	[Fact]
	public void RemindersOnPauseAndCancelledWhenTheMenuStarts () {
		Load ("menuScreen");
		// Pausing with true schedules three reminders, and loading the menu again empties the
		// list.
		Find ("menuController").SendMessage ("OnApplicationPause", true);
		Assert.Equal (3, LocalNotification.scheduled.Count);
		Load ("menuScreen");
		Assert.Empty (LocalNotification.scheduled);
	}

	[Fact]
	public void RandomMessageIndexNeverRepeatsTheLastOne () {
		menuControll menu = new GameObject ("m").AddComponent<menuControll> ();
		// With the range 0 to 2, twenty calls in a row never return the value of the call before.
		int last = menu.generateRandomNumber (0, 2);
		for (int i = 0; i < 20; i++) {
			int next = menu.generateRandomNumber (0, 2);
			Assert.NotEqual (last, next);
			last = next;
		}
	}

	[Fact]
	public void J8_VideoRewardAddsCoinsAndThePopupComesAndGoes () {
		// Starting at 100 coins, a reward of 250 must leave 350.
		PlayerPrefs.SetInt ("hillclimb_Collection", 100);
		Load ("menuScreen");
		Menu.showVideo (250);
		Assert.Equal (350, PlayerPrefs.GetInt ("hillclimb_Collection"));
		// The popup reaches the controller's position after 2 seconds and is back at RetrunPoint 4
		// seconds later; AdsNotFound follows the same timing, starting from the origin.
		Play (2);
		Near (Find ("menuController").transform.position, Find ("Popup").transform.position);
		Play (4);
		Near (Find ("RetrunPoint").transform.position, Find ("Popup").transform.position);
		Menu.AdsNotFound ();
		Play (2);
		Near (Vector3.zero, Find ("AdsNotFound").transform.position);
		Play (4);
		Near (Find ("RetrunPoint").transform.position, Find ("AdsNotFound").transform.position);
	}

	[Fact]
	public void PopupGoSendsThePopupBackEarly () {
		Load ("menuScreen");
		Menu.showVideo (10);
		Play (1);
		// Called 1 second in, PopupGo returns the popup within 2 more seconds, earlier than the 6
		// seconds it takes in the reward test.
		Menu.PopupGo ();
		Play (2);
		Near (Find ("RetrunPoint").transform.position, Find ("Popup").transform.position);
	}

	[Fact]
	public void J9_MenuButtonsRiseOnlyWhenOnline () {
		Load ("menuScreen");
		// Before reachability is set, PlayButton stays at y -100 after 2.1 seconds; with a LAN
		// connection it rises to -68.
		Play (2.1f);
		Assert.Equal (-100, Find ("PlayButton").transform.position.y);
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Load ("menuScreen");
		Play (2.1f);
		Assert.Equal (-68, Find ("PlayButton").transform.position.y);
	}
}
