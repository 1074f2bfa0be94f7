/*
 * Drives the vehicle, world and level choice screens through the levelscreen component on
 * "controler", checking item positions after swipes, coin spending against the saved
 * "hillclimb_Collection" count, dialogs, timed unlocks and scene changes. Each test seeds
 * PlayerPrefs or static fixVeriable fields before Load, so the scene starts with those values.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ChoiceTests : Game {
	static levelscreen Screen { get { return Get<levelscreen> ("controler"); } }
	static int Coins { get { return PlayerPrefs.GetInt ("hillclimb_Collection"); } }
	/// <summary>
	/// Time in hundredths of a day: ToOADate counts days, so one unit is 14.4 minutes and 16 units
	/// is about 3.8 hours.
	/// </summary>
	static float Now { get { return (float)(DateTime.Now.ToOADate () * 100); } }

	/// <summary>
	/// A touch begins at one x, one frame passes, and it ends at another x; the 2.1 seconds (105
	/// frames) that follow let the slide settle before positions are read.
	/// </summary>
	static void Swipe (float from, float to) {
		Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2 (from, 0) } };
		Engine.Step (frame);
		Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2 (to, 0) } };
		Play (2.1f);
	}

	static float X (string item) {
		return Find (item).transform.position.x;
	}

	[Fact]
	public void J10_SwipeBringsTheNextOrPreviousItemToCenter () {
		Load ("VehicleChoose");
		// Items sit 500 apart from the centred one, and car6, several places to the right, is
		// expected to wait at 1000 as well.
		Assert.Equal (new float[] { 0, 500, 1000, 1000 }, new[] { X ("car0"), X ("car1"), X ("car2"), X ("car6") });
		Swipe (300, 100);
		Assert.Equal (new float[] { -500, 0, 500, 1000 }, new[] { X ("car0"), X ("car1"), X ("car2"), X ("car3") });
		Swipe (100, 300);
		Assert.Equal (new float[] { 0, 500, 1000 }, new[] { X ("car0"), X ("car1"), X ("car2") });
	}

	[Fact]
	public void ShortSwipeOrOpenDialogOrAnEndMovesNothing () {
		Load ("VehicleChoose");
		// A right swipe on the first item, a 10-pixel swipe, and a left swipe while the unlock
		// dialog is open must each leave car0 centred.
		Swipe (100, 300);
		Swipe (300, 290);
		Assert.Equal (0, X ("car0"));
		Screen.upgradecar (Find ("UnlockCar1"));
		Screen.upgradecar (100);
		Swipe (300, 100);
		Assert.Equal (0, X ("car0"));
		Screen.OnCancle ();
		// Six left swipes reach car6, the last item; the seventh checks that nothing moves past
		// the end.
		for (int i = 0; i < 7; i++) {
			Swipe (300, 100);
		}
		Assert.Equal (new float[] { -1000, -500, 0 }, new[] { X ("car4"), X ("car5"), X ("car6") });
	}

	[Fact]
	public void J11_BuyingAVehicleSpendsCoinsAndUnlocksForGood () {
		PlayerPrefs.SetInt ("hillclimb_Collection", 1000);
		Load ("VehicleChoose");
		// Picking the locked item and then calling with a number is the purchase path here: 1000
		// coins less 600 leaves 400, in PlayerPrefs and on the label.
		Screen.upgradecar (Find ("UnlockCar2"));
		Screen.upgradecar (600);
		Assert.Equal (400, Coins);
		Assert.Equal (1, PlayerPrefs.GetInt ("UnlockCar2"));
		Assert.Null (Find ("UnlockCar2"));
		Assert.Equal ("400", Get<Text> ("coincollection").text);
		// Reloading shows the unlock is read back from PlayerPrefs, while an unbought car keeps
		// its lock.
		Load ("VehicleChoose");
		Assert.Null (Find ("UnlockCar2"));
		Assert.NotNull (Find ("UnlockCar1"));
	}

	[Fact]
	public void TooFewCoinsShowsTheDialogAndADragBuysNothing () {
		PlayerPrefs.SetInt ("hillclimb_Collection", 500);
		Load ("VehicleChoose");
		Screen.upgradecar (Find ("UnlockCar3"));
		Screen.upgradecar (600);
		Assert.NotNull (Find ("DialogCar3"));
		Assert.Null (Find ("DialogCar2"));
		Screen.OnCancle ();
		// After cancelling, drag() must make the next numbered call buy nothing and leave isDrage
		// false.
		Screen.drag ();
		Screen.upgradecar (100);
		Assert.Equal (500, Coins);
		Assert.NotNull (Find ("UnlockCar3"));
		Assert.False (Screen.isDrage);
	}

	[Fact]
	public void J12_BuyingAWorld () {
		PlayerPrefs.SetInt ("hillclimb_Collection", 500);
		Load ("worldChoose");
		Screen.upgradeWorld (Find ("UnlockWorld1"));
		Screen.upgradeWorld (600);
		Assert.NotNull (Find ("DialogWorld1"));
		Screen.OnCancle ();
		// Once the dialog is dismissed, 500 coins pays exactly for the world, leaving zero.
		Screen.upgradeWorld (500);
		Assert.Equal (0, Coins);
		Assert.Equal (1, PlayerPrefs.GetInt ("UnlockWorld1"));
		Assert.Null (Find ("UnlockWorld1"));
	}

	[Fact]
	public void J13_VideoUnlocksAVehicleForAWhile () {
		Load ("VehicleChoose");
		Screen.SetUnlockplayer (2);
		Screen.upgradecar (Find ("UnlockCar2"));
		Screen.upgradecar (100);
		Screen.OnVideoAds ();
		// The stored unlock time must be the present in Now's units; the ±1 range allows about 14
		// minutes of slack.
		Assert.InRange (PlayerPrefs.GetFloat ("tempUnlockPlayer2"), Now - 1, Now + 1);
		Assert.Null (Find ("UnlockCar2"));
		Assert.Null (GameObject.FindWithTag ("DialogBox"));
		Load ("VehicleChoose");
		Assert.Null (Find ("UnlockCar2"));
	}

	[Fact]
	public void TimedUnlockOlderThanAFewHoursIsReset () {
		// An unlock 16 units old (about 3.8 hours) must be cleared and relocked, while one 14
		// units old (about 3.4 hours) still counts.
		PlayerPrefs.SetFloat ("tempUnlockWorld1", Now - 16);
		PlayerPrefs.SetFloat ("tempUnlockWorld2", Now - 14);
		Load ("worldChoose");
		Assert.Equal (0, PlayerPrefs.GetFloat ("tempUnlockWorld1"));
		Assert.NotNull (Find ("UnlockWorld1"));
		Assert.Null (Find ("UnlockWorld2"));
	}

	[Fact]
	public void J14_ChoicesLeadToTheLevelAndBackGoesBack () {
		Load ("VehicleChoose");
		Screen.playerchoose (Find ("car4"));
		Engine.Step (frame);
		Assert.Equal ("car4", fixVeriable.currentPlayer);
		Assert.Equal ("worldChoose", Application.loadedLevelName);
		Screen.worldchoose (2);
		Engine.Step (frame);
		Assert.Equal (2, fixVeriable.currentworld);
		Screen.levelSelect (Find ("7"));
		Engine.Step (frame);
		Assert.Equal ("Plateform_2_7", Application.loadedLevelName);
		Load ("LevelChoose");
		// Escape on the level list returns to the world list.
		Input.keysUp.Add (KeyCode.Escape);
		Engine.Step (frame);
		Assert.Equal ("worldChoose", Application.loadedLevelName);
	}

	[Fact]
	public void J15_LevelLocksUpToTheSavedUnlock () {
		fixVeriable.currentworld = 1;
		// Levels up to the saved value 4 are open, so lock4 is gone and lock5 stays.
		PlayerPrefs.SetInt ("levleUnlock1", 4);
		Load ("LevelChoose");
		Assert.Null (Find ("lock4"));
		Assert.NotNull (Find ("lock5"));
	}

	[Fact]
	public void J16_CoinLabelAndAnInterstitialEvery15Seconds () {
		PlayerPrefs.SetInt ("hillclimb_Collection", 777);
		Load ("worldChoose");
		Assert.Equal ("777", Get<Text> ("coincollection").text);
		AdmobAds ads = Get<AdmobAds> ("Donotdestroy");
		// Load already ran one frame, so after 745 more the clock is at 14.92 seconds with no ad;
		// 10 frames later, at 15.12 seconds, one interstitial has shown.
		Play (14.9f);
		Assert.Equal (0, ads.interstitialsShown);
		Play (0.2f);
		Assert.Equal (1, ads.interstitialsShown);
	}
}
