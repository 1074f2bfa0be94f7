// Plain stand-in for the AdMob ads plug-in (a script on "Donotdestroy"): no network; it keeps the
// banner shown or hidden and the interstitial loaded, and prints what would show. Showing needs a
// request first.
using UnityEngine;

public class AdmobAds : MonoBehaviour {
	public bool bannerRequested, bannerShown, interstitialLoaded;
	public int interstitialsShown;

	public void RequestBannerGamePlay () {
		bannerRequested = true;
	}

	public void RequestInterstitial () {
		interstitialLoaded = true;
	}

	public void ShowBanner () {
		if (bannerRequested) {
			bannerShown = true;
			Debug.Log ("[ads] banner shown");
		}
	}

	public void HideBanner () {
		bannerShown = false;
	}

	public void ShowInterstitial () {
		if (interstitialLoaded) {
			interstitialLoaded = false;
			interstitialsShown++;
			Debug.Log ("[ads] interstitial shown");
		}
	}
}
