using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts from a clean engine with the ads object alive, and loads its scene as the example builds it.</summary>
public abstract class Game : IDisposable {
	protected const float frame = 0.02f;

	protected Game () {
		Scenes.Install ();
		LocalNotification.scheduled.Clear ();
		fixVeriable.volume = fixVeriable.music = true;
		fixVeriable.currentPlayer = "car0";
		fixVeriable.currentworld = 0;
		fixVeriable.topMotorRacingSpeed = -2500;
		fixVeriable.topMotorBreakingSpeed = 2500;
	}

	public void Dispose () {
		Assert.Empty (Engine.errors);
	}

	protected static GameObject Ads () {
		return GameObject.Find ("Donotdestroy") ?? Scenes.AdsObject ();
	}

	/// <summary>Loads the scene and steps one frame, so its scripts have started.</summary>
	protected static void Load (string scene) {
		Ads ();
		Engine.LoadLevel (Array.IndexOf (Scenes.buildOrder, scene));
		Engine.Step (frame);
	}

	protected static void Play (float seconds) {
		for (int i = 0; i < Math.Round (seconds / frame); i++) {
			Engine.Step (frame);
		}
	}

	protected static GameObject Find (string name) {
		return GameObject.Find (name);
	}

	protected static T Get<T> (string name) {
		return Find (name).GetComponent<T> ();
	}

	protected static void Near (Vector3 expected, Vector3 actual) {
		Vector3 d = expected - actual;
		Assert.True (d.x * d.x + d.y * d.y + d.z * d.z < 0.0001f, expected + " != " + actual);
	}

	protected static void Hit (string who, string what) {
		Find (who).SendMessage ("OnCollisionEnter2D", new Collision2D (Find (what)));
	}
}
