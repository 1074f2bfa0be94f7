// Plain stand-in of the Unity engine's value types, settings and components (UnityEngine): plain
// state that the scripts read and write, and that the host sets as the physics engine, the player's
// input and the device would. No physics, rendering or sound.
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.InteropServices;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2 (0, 0); } }
		/// <summary>
		/// Here == compares components exactly, and Vector3 does the same. Unity's == treats
		/// vectors within a tiny distance of each other as equal.
		/// </summary>
		public static bool operator == (Vector2 a, Vector2 b) { return a.x == b.x && a.y == b.y; }
		public static bool operator != (Vector2 a, Vector2 b) { return !(a == b); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }
		public static Vector2 operator / (Vector2 a, float d) { return new Vector2 (a.x / d, a.y / d); }
		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2 (a.x + b.x, a.y + b.y); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
		public override bool Equals (object other) { return other is Vector2 && this == (Vector2)other; }
		public override int GetHashCode () { return x.GetHashCode () ^ y.GetHashCode (); }
		public override string ToString () { return "(" + x + ", " + y + ")"; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static bool operator == (Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals (object other) { return other is Vector3 && this == (Vector3)other; }
		public override int GetHashCode () { return x.GetHashCode () ^ y.GetHashCode () ^ z.GetHashCode (); }
		public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion {
		public static Quaternion identity { get { return new Quaternion (); } }
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red { get { return new Color (1, 0, 0, 1); } }
		public static Color white { get { return new Color (1, 1, 1, 1); } }
	}

	public struct Color32 {
		public byte r, g, b, a;
		public Color32 (byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Bounds {
		public Vector3 size;
	}

	public static class Mathf {
		public static float Lerp (float a, float b, float t) {
			t = t < 0 ? 0 : (t > 1 ? 1 : t);
			return a + (b - a) * t;
		}

		public static float Abs (float f) {
			return Math.Abs (f);
		}
	}

	public static class Random {
		static readonly System.Random source = new System.Random ();

		/// <summary>An int from min up to max, max excluded.</summary>
		public static int Range (int min, int max) {
			return max <= min ? min : source.Next (min, max);
		}
	}

	public static class Time {
		public static float deltaTime, unscaledDeltaTime;
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public enum KeyCode { Escape = 27 }

	/// <summary>The player's input for one frame, set by the host and cleared after the frame.</summary>
	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode> ();

		public static bool GetKeyUp (KeyCode key) {
			return keysUp.Contains (key);
		}
	}

	/// <summary>Saved settings, kept in memory; a missing key reads 0.</summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key) { object v; return values.TryGetValue (key, out v) && v is int ? (int)v : 0; }
		public static float GetFloat (string key) { object v; return values.TryGetValue (key, out v) && v is float ? (float)v : 0; }
		public static void SetInt (string key, int value) { values [key] = value; }
		public static void SetFloat (string key, float value) { values [key] = value; }
		/// <summary>
		/// Save does nothing, and values last only as long as the process. Unity writes PlayerPrefs
		/// to disk.
		/// </summary>
		public static void Save () { }
		public static void DeleteAll () { values.Clear (); }
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application {
		internal static int? pendingLevel;
		public static int loadedLevel;
		public static NetworkReachability internetReachability;
		public static readonly List<string> openedURLs = new List<string> ();
		public static bool quitRequested;
		public static string screenshot;

		public static string loadedLevelName { get { return Engine.buildOrder [loadedLevel]; } }
		public static int levelCount { get { return Engine.buildOrder.Length; } }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel (int index) {
			pendingLevel = index;
		}

		public static void LoadLevel (string name) {
			int index = Array.IndexOf (Engine.buildOrder, name);
			if (index < 0) {
				Debug.Log ("Level '" + name + "' is not in the build order");
			} else {
				pendingLevel = index;
			}
		}

		public static void OpenURL (string url) {
			Debug.Log ("OpenURL " + url);
			openedURLs.Add (url);
		}

		public static void Quit () {
			Debug.Log ("Quit");
			quitRequested = true;
		}

		public static void CaptureScreenshot (string filename) {
			// Only the file name is recorded and no image is written, unlike Unity, which saves a
			// PNG.
			screenshot = filename;
		}
	}

	public static class Screen {
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class SystemInfo {
		/// <summary>
		/// Gives the computer's name, where Unity gives the device's model.
		/// </summary>
		public static string deviceModel { get { return Environment.MachineName; } }
		public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }
	}

	public class WWW {
		/// <summary>Form escaping: a space becomes "+".</summary>
		public static string EscapeURL (string s) {
			return WebUtility.UrlEncode (s);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public class Sprite : Object {
		public Sprite (string name) { this.name = name; }
	}

	public class AudioClip : Object {
		public AudioClip (string name) { this.name = name; }
	}

	public class AudioSource : Behaviour {
		public bool mute, isPlaying;
		public float pitch = 1;
		public AudioClip clip;
		/// <summary>The last clip played with PlayOneShot.</summary>
		public AudioClip oneShot;

		public void Play () { isPlaying = true; }
		public void Pause () { isPlaying = false; }
		public void PlayOneShot (AudioClip shot) { oneShot = shot; }
	}

	public class Camera : Behaviour {
		public float orthographicSize = 5;
	}

	public class Renderer : Component {
		public Bounds bounds;
		public Color color = Color.white;
	}

	public class ParticleSystem : Component {
		public bool isPlaying;
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public enum ForceMode2D { Force, Impulse }

	/// <summary>A body's velocities; the host sets them as the physics engine would.</summary>
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float angularVelocity, angularDrag;
		public float mass = 1;

		/// <summary>An impulse changes the velocity by F/m at once; a force by F/m over one fixed step.</summary>
		public void AddForce (Vector2 force, ForceMode2D mode = ForceMode2D.Force) {
			// The velocity changes at once here. Unity applies a force's effect during the next
			// physics step.
			velocity = velocity + force / mass * (mode == ForceMode2D.Impulse ? 1 : Time.fixedDeltaTime);
		}

		public void AddTorque (float torque, ForceMode2D mode = ForceMode2D.Force) {
			angularVelocity += torque / mass * (mode == ForceMode2D.Impulse ? 1 : Time.fixedDeltaTime);
		}

		public Vector2 GetRelativePointVelocity (Vector2 relativePoint) {
			// Returns the body's velocity whatever the point. Unity adds the part due to angular
			// velocity at that point.
			return velocity;
		}
	}

	public struct JointMotor2D {
		public float motorSpeed, maxMotorTorque;
	}

	public class WheelJoint2D : Behaviour {
		public JointMotor2D motor;
		public bool useMotor;
		/// <summary>The torque the host's physics last gave the motor.</summary>
		public float motorTorque;

		public float GetMotorTorque (float timeStep) {
			// The time step is ignored and the torque the host stored is returned. Unity derives
			// it from the solver's last step.
			return useMotor ? motorTorque : 0;
		}
	}

	public class HingeJoint2D : Behaviour {
		public bool enableCollision;
	}

	public class Collider2D : Behaviour {
		public bool isTrigger;
	}

	public class PolygonCollider2D : Collider2D {
	}

	/// <summary>A contact with another object, made by the host when it delivers a collision.</summary>
	public class Collision2D {
		public Collision2D (GameObject other) {
			gameObject = other;
			collider = other.GetComponent<Collider2D> ();
		}

		public GameObject gameObject { get; private set; }
		public Collider2D collider { get; private set; }
	}
}

namespace UnityEngine.UI {

	public class Graphic : Behaviour {
		public Color color = Color.white;
	}

	public class Text : Graphic {
		public string text = "";
	}

	public class Image : Graphic {
		public Sprite sprite;
		public float fillAmount = 1;
	}
}
