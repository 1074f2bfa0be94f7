// Plain stand-in for the StartApp ads plug-in: no network. A loaded rewarded video "plays" to its end
// at once and calls the listener's onVideoCompleted; with none loaded nothing shows.
using UnityEngine;

namespace StartApp {

	public static class StartAppWrapper {
		public interface VideoListener {
			void onVideoCompleted ();
		}

		public enum AdMode { REWARDED_VIDEO }

		static VideoListener listener;
		static bool loaded;

		public static void init () {
			loaded = false;
		}

		public static void setVideoListener (VideoListener videoListener) {
			listener = videoListener;
		}

		public static void loadAd (AdMode mode) {
			loaded = true;
		}

		public static void showAd () {
			if (!loaded) {
				Debug.Log ("[ads] no rewarded video loaded");
				return;
			}
			loaded = false;
			Debug.Log ("[ads] rewarded video played");
			if (listener != null) {
				listener.onVideoCompleted ();
			}
		}
	}
}
