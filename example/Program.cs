// The start: plays the game from scene 0 as a player would, doing Unity's part (scenes, frames,
// input and the collisions its physics engine would report), and prints what the scripts set.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	/// <summary>
	/// One frame of 0.02 s matches the stub's Time.fixedDeltaTime, and each Engine.Step runs
	/// FixedUpdate once unless timeScale is 0.
	/// </summary>
	const float frame = 0.02f;
	/// <summary>
	/// Starts at -1 so that Shown also prints the first scene loaded.
	/// </summary>
	static int shownLevel = -1;

	public static int Main () {
		Scenes.Install ();
		Engine.LoadLevel (0);
		Play (frame);
		Console.WriteLine ("  Version: " + Find ("Version").GetComponent<Text> ().text);
		Play (3.05f);
		Find ("menuController").GetComponent<menuControll> ().onPlay ();
		Play (frame);
		Find ("controler").GetComponent<levelscreen> ().playerchoose (Find ("car0"));
		Play (frame);
		Find ("controler").GetComponent<levelscreen> ().worldchoose (0);
		Play (frame);
		Find ("controler").GetComponent<levelscreen> ().levelSelect (Find ("1"));
		Play (2 * frame);

		UiScript ui = Find ("uicontroller").GetComponent<UiScript> ();
		// The wheels land on the floor, as the physics engine would report, before the throttle is
		// pressed.
		Find ("Rarewheel").SendMessage ("OnCollisionEnter2D", new Collision2D (Find ("Floor")));
		Find ("Frontwheel").SendMessage ("OnCollisionEnter2D", new Collision2D (Find ("Floor")));
		ui.OnRace ();
		Rigidbody2D chassis = Find ("Chasis").GetComponent<Rigidbody2D> ();
		// The host plays the physics while the throttle is held: 6 units/s for about 100 frames of
		// 0.02 s moves the chassis about 12 units to the right.
		for (float t = 0; t < 2; t += frame) {
			chassis.velocity = new Vector2 (6, 0);
			chassis.transform.Translate (new Vector3 (6 * frame, 0, 0));
			Play (frame);
		}
		ui.OnRaceup ();
		Console.WriteLine ("  throttle held 2 s: fuel bar " + Find ("Bar").GetComponent<Image> ().fillAmount.ToString ("0.000")
			+ ", chassis at x " + chassis.transform.position.x.ToString ("0.0"));
		Find ("Chasis").SendMessage ("OnCollisionEnter2D", new Collision2D (Find ("coin100")));
		Console.WriteLine ("  coin100 picked up: TextScore " + Find ("TextScore").GetComponent<Text> ().text);
		Find ("Chasis").SendMessage ("OnCollisionEnter2D", new Collision2D (Find ("finishBoundari")));
		Console.WriteLine ("  finish reached: coinscore " + Find ("coinscore").GetComponent<Text> ().text
			+ ", levleUnlock0 = " + PlayerPrefs.GetInt ("levleUnlock0"));
		Play (0.6f);
		ui.onNextLevel ();
		Play (frame);
		// Gives exit code 1 when any script callback threw during the run.
		return Engine.errors.Count == 0 ? 0 : 1;
	}

	static GameObject Find (string name) {
		return GameObject.Find (name);
	}

	/// <summary>Steps frames for the given time, printing each scene that loads.</summary>
	static void Play (float seconds) {
		// The half-frame margin absorbs float drift. Play(frame) runs once: after one pass t is
		// 0.02, and 0.02 < 0.01 fails.
		for (float t = 0; t < seconds - frame / 2; t += frame) {
			Engine.Step (frame);
			Shown ();
		}
	}

	static void Shown () {
		// Scenes change only at the end of Engine.Step, so checking after each step sees every
		// load.
		if (Application.loadedLevel != shownLevel) {
			shownLevel = Application.loadedLevel;
			Console.WriteLine ("scene " + shownLevel + ": " + Application.loadedLevelName);
		}
	}
}
