// Plain stand-in of the Unity engine's object model and frame loop (UnityEngine), so that the game's
// scripts in src/ compile unchanged and run without Unity. No physics, rendering or sound: the host
// (the example or a test) builds the scenes, steps the frames and plays the physics engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		string objectName;
		internal bool destroyed;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>Deep-copies a GameObject (or a component's object) with its children and their components.</summary>
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			var map = new Dictionary<Object, Object> ();
			GameObject copy = source.CopyTree (map, null);
			foreach (Object part in map.Values) {
				part.Remap (map);
			}
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.Enter ();
			return (T)map [original];
		}

		/// <summary>
		/// Destruction is immediate here: a component leaves its object's list and an object leaves
		/// the scene at once. Unity waits until after the current Update loop.
		/// </summary>
		public static void Destroy (Object obj) {
			Component component = obj as Component;
			if (component != null) {
				component.destroyed = true;
				component.gameObject.components.Remove (component);
				return;
			}
			GameObject go = (GameObject)obj;
			go.transform.SetParent (null);
			go.Leave (true);
		}

		public static void DontDestroyOnLoad (Object obj) {
			GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
			// Marks the root of whatever object is passed. Unity keeps only root objects this way
			// and warns for others.
			go.transform.Root ().gameObject.keep = true;
		}

		internal Object Clone () {
			return (Object)MemberwiseClone ();
		}

		/// <summary>Points every reference to a copied part at the copy's part.</summary>
		void Remap (Dictionary<Object, Object> map) {
			for (Type type = GetType (); type != typeof(Object); type = type.BaseType) {
				foreach (FieldInfo field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object value = field.GetValue (this);
					Object part = value as Object;
					Object[] parts = value as Object[];
					if (part != null && map.ContainsKey (part)) {
						field.SetValue (this, map [part]);
					} else if (parts != null && parts.Any (p => p != null && map.ContainsKey (p))) {
						Array copy = (Array)parts.Clone ();
						for (int i = 0; i < parts.Length; i++) {
							if (parts [i] != null && map.ContainsKey (parts [i])) {
								copy.SetValue (map [parts [i]], i);
							}
						}
						field.SetValue (this, copy);
					}
				}
			}
		}

		public override string ToString () {
			return name;
		}
	}

	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component> ();
		internal bool inScene, keep;
		bool active = true;
		public string tag = "Untagged";
		public int layer;

		public GameObject (string name, params Type[] components) {
			this.name = name;
			transform = components.Contains (typeof(RectTransform)) ? new RectTransform () : new Transform ();
			transform.gameObject = this;
			this.components.Add (transform);
			inScene = true;
			Engine.scene.Add (this);
		}

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value) {
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy && inScene) {
				AwakeTree ();
			}
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			MonoBehaviour script = component as MonoBehaviour;
			if (script != null && inScene && activeInHierarchy) {
				Engine.Awake (script);
			}
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () {
			return components.OfType<T> ().ToArray ();
		}

		/// <summary>Calls the named method, whatever its access, on each script of this object.</summary>
		public void SendMessage (string methodName) {
			// A script without the method is skipped silently. Unity's SendMessage logs an error
			// when no receiver is found.
			foreach (MonoBehaviour script in GetComponents<MonoBehaviour> ()) {
				Engine.Call (script, methodName);
			}
		}

		public void SendMessage (string methodName, object value) {
			foreach (MonoBehaviour script in GetComponents<MonoBehaviour> ()) {
				Engine.Call (script, methodName, value);
			}
		}

		public static GameObject Find (string name) {
			// A name containing "/" is matched literally here, while Unity reads it as a path
			// through the hierarchy.
			return Engine.scene.FirstOrDefault (g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindWithTag (string tag) {
			return FindGameObjectWithTag (tag);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			// A tag that was never defined just gives null here, while Unity throws for an
			// undefined tag.
			return Engine.scene.FirstOrDefault (g => g.tag == tag && g.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.scene.Where (g => g.tag == tag && g.activeInHierarchy).ToArray ();
		}

		internal GameObject CopyTree (Dictionary<Object, Object> map, Transform parent) {
			GameObject copy = (GameObject)Clone ();
			map [this] = copy;
			copy.inScene = false;
			copy.keep = false;
			copy.components = new List<Component> ();
			foreach (Component component in components) {
				Component part = (Component)component.Clone ();
				part.gameObject = copy;
				MonoBehaviour script = part as MonoBehaviour;
				if (script != null) {
					script.awoken = false;
					script.started = false;
				}
				map [component] = part;
				copy.components.Add (part);
			}
			copy.transform = (Transform)map [transform];
			copy.transform.children = new List<Transform> ();
			copy.transform.Attach (parent);
			foreach (Transform child in transform.children) {
				child.gameObject.CopyTree (map, copy.transform);
			}
			return copy;
		}

		internal IEnumerable<GameObject> Tree () {
			return new[] { this }.Concat (transform.children.SelectMany (c => c.gameObject.Tree ()));
		}

		/// <summary>Puts a copied tree into the loaded scene; its active scripts wake up.</summary>
		internal void Enter () {
			foreach (GameObject go in Tree ()) {
				go.inScene = true;
				Engine.scene.Add (go);
			}
			AwakeTree ();
		}

		/// <summary>Takes this tree out of the scene: destroyed, or kept aside as a prefab.</summary>
		internal void Leave (bool destroy) {
			foreach (GameObject go in Tree ().ToList ()) {
				go.inScene = false;
				go.destroyed |= destroy;
				Engine.scene.Remove (go);
			}
		}

		void AwakeTree () {
			foreach (GameObject go in Tree ().Where (g => g.activeInHierarchy).ToList ()) {
				foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour> ()) {
					Engine.Awake (script);
				}
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		public T[] GetComponents<T> () {
			return gameObject.GetComponents<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;
	}

	public class Transform : Component {
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Vector3 eulerAngles;
		public Vector3 localScale = Vector3.one;

		public Vector3 position {
			// Position adds only the parent's position. Unity also applies the parents' rotation
			// and scale.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent { get { return parentTransform; } set { SetParent (value); } }

		/// <summary>Moves this transform under another, keeping its world position.</summary>
		public void SetParent (Transform newParent) {
			Vector3 world = position;
			if (parentTransform != null) {
				parentTransform.children.Remove (this);
			}
			Attach (newParent);
			position = world;
		}

		internal void Attach (Transform newParent) {
			parentTransform = newParent;
			if (newParent != null) {
				newParent.children.Add (this);
			}
		}

		internal Transform Root () {
			return parentTransform == null ? this : parentTransform.Root ();
		}

		public void Translate (Vector3 translation) {
			position = position + translation;
		}
	}

	public class RectTransform : Transform {
		public Vector2 anchoredPosition;
	}

	/// <summary>
	/// The host's entry point: the build order and scene builders, loading, and stepping one frame.
	/// </summary>
	public static class Engine {
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		static List<MonoBehaviour> loading;
		static readonly Dictionary<string, MethodInfo[]> methods = new Dictionary<string, MethodInfo[]> ();
		public static string[] buildOrder = new string[0];
		public static Action<string> buildScene;
		/// <summary>What callbacks threw, as Unity's console would show them.</summary>
		public static readonly List<Exception> errors = new List<Exception> ();

		/// <summary>A clean engine: no objects, PlayerPrefs empty, timeScale 1, no input.</summary>
		public static void Reset () {
			scene.Clear ();
			errors.Clear ();
			PlayerPrefs.DeleteAll ();
			Time.timeScale = 1;
			Time.deltaTime = 0;
			Input.touches = new Touch[0];
			Input.keysUp.Clear ();
			Application.pendingLevel = null;
			Application.openedURLs.Clear ();
			Application.quitRequested = false;
			Application.internetReachability = NetworkReachability.NotReachable;
		}

		/// <summary>Keeps a host-built object out of the scene, as a prefab to instantiate.</summary>
		public static GameObject Prefab (GameObject go) {
			go.Leave (false);
			return go;
		}

		/// <summary>Loads a scene now: removes what is not kept, builds the scene, then wakes its scripts.</summary>
		public static void LoadLevel (int index) {
			Application.pendingLevel = null;
			foreach (GameObject go in scene.Where (g => !g.transform.Root ().gameObject.keep).ToList ()) {
				go.Leave (true);
			}
			Application.loadedLevel = index;
			loading = new List<MonoBehaviour> ();
			try {
				buildScene (buildOrder [index]);
			} finally {
				List<MonoBehaviour> built = loading;
				loading = null;
				foreach (MonoBehaviour script in built) {
					if (script.gameObject.inScene && script.gameObject.activeInHierarchy) {
						Awake (script);
					}
				}
			}
		}

		/// <summary>One frame: Start, FixedUpdate, Update, LateUpdate, then a pending LoadLevel.</summary>
		public static void Step (float dt) {
			Time.unscaledDeltaTime = dt;
			Time.deltaTime = dt * Time.timeScale;
			foreach (MonoBehaviour script in Live ()) {
				if (!script.started && Running (script)) {
					script.started = true;
					Call (script, "Start");
				}
			}
			foreach (string phase in new[] { "FixedUpdate", "Update", "LateUpdate" }) {
				// FixedUpdate runs exactly once per Step, whatever dt is. Unity runs it as many
				// times as fixed steps fit in the elapsed time, possibly none.
				if (phase == "FixedUpdate" && Time.timeScale == 0) {
					continue;
				}
				foreach (MonoBehaviour script in Live ()) {
					if (script.started && Running (script)) {
						Call (script, phase);
					}
				}
			}
			Input.touches = new Touch[0];
			Input.keysUp.Clear ();
			if (Application.pendingLevel.HasValue) {
				LoadLevel (Application.pendingLevel.Value);
			}
		}

		static List<MonoBehaviour> Live () {
			return scene.SelectMany (g => g.GetComponents<MonoBehaviour> ()).Where (s => s.awoken).ToList ();
		}

		static bool Running (MonoBehaviour script) {
			return !script.destroyed && script.enabled && script.gameObject.inScene && script.gameObject.activeInHierarchy;
		}

		internal static void Awake (MonoBehaviour script) {
			if (loading != null) {
				loading.Add (script);
			} else if (!script.awoken) {
				script.awoken = true;
				Call (script, "Awake");
			}
		}

		/// <summary>Calls a script's method by name; what it throws is printed and the frame goes on.</summary>
		internal static void Call (MonoBehaviour script, string methodName, params object[] args) {
			Type type = script.GetType ();
			string key = type.FullName + "." + methodName;
			MethodInfo[] found;
			if (!methods.TryGetValue (key, out found)) {
				found = type.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.Where (m => m.Name == methodName).ToArray ();
				methods [key] = found;
			}
			MethodInfo method = found.FirstOrDefault (m => m.GetParameters ().Length == args.Length
				&& (args.Length == 0 || m.GetParameters () [0].ParameterType.IsInstanceOfType (args [0])));
			if (method == null) {
				return;
			}
			try {
				method.Invoke (script, args);
			} catch (TargetInvocationException e) {
				errors.Add (e.InnerException);
				Console.WriteLine (e.InnerException);
			}
		}
	}
}
