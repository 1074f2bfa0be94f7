/*
 * Loads level 0, the splash, and follows its timing into the menu, then checks that the ads object
 * created there survives later scene loads and receives their banner and interstitial calls.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartTests : Game {
	[Fact]
	public void J1_SplashShowsVersionFadesOutThenLoadsMenu () {
		Engine.LoadLevel (0);
		Engine.Step (frame);
		Assert.Equal ("ver1.1.4", Get<Text> ("Version").text);
		Renderer splash = Get<Renderer> ("splash");
		// Alpha is near 0.5 at 1.5 seconds; at 2.96 seconds level 0 is still loaded, and by 3.02
		// seconds the menu is loaded with alpha 0.
		Play (1.5f);
		Assert.InRange (splash.color.a, 0.45f, 0.55f);
		Play (1.46f);
		Assert.Equal (0, Application.loadedLevel);
		Play (0.06f);
		Assert.Equal ("menuScreen", Application.loadedLevelName);
		Assert.Equal (0, splash.color.a);
	}

	[Fact]
	public void J2_AdsObjectLivesOnAndTakesTheScreensCalls () {
		Engine.LoadLevel (0);
		Engine.Step (frame);
		GameObject ads = Find ("Donotdestroy");
		AdmobAds admob = ads.GetComponent<AdmobAds> ();
		Assert.True (admob.bannerRequested && admob.interstitialLoaded);
		Load ("VehicleChoose");
		Assert.Same (ads, Find ("Donotdestroy"));
		// The banner stays hidden on vehicle choice, shows in the gameplay level, and the game
		// over panel shows exactly one interstitial.
		Assert.False (admob.bannerShown);
		Load ("Plateform_0_1");
		Assert.Same (ads, Find ("Donotdestroy"));
		Assert.True (admob.bannerShown);
		Get<UiScript> ("uicontroller").showGameOverPanal ();
		Assert.Equal (1, admob.interstitialsShown);
	}
}
