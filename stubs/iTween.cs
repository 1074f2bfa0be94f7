// Small working replacement for the iTween tweening library: each tween is a component on the
// tweened object, stepped with the frames, moving its position, scale or Renderer colour's alpha
// linearly from where it starts to its target, then sending "oncomplete" to the object by name.
// When a tween begins, one of the same method running on the object either makes it drop (same
// arguments) or is stopped.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour {
	string method;
	Hashtable args;
	float time, delay, elapsed;
	bool running, ignoreTimeScale;
	Vector3 from, to;

	public static Hashtable Hash (params object[] keysAndValues) {
		Hashtable table = new Hashtable ();
		for (int i = 0; i + 1 < keysAndValues.Length; i += 2) {
			table [keysAndValues [i]] = keysAndValues [i + 1];
		}
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch (target, "moveto", args); }
	public static void MoveTo (GameObject target, Vector3 position, float time) { Launch (target, "moveto", Hash ("position", position, "time", time)); }
	public static void MoveBy (GameObject target, Hashtable args) { Launch (target, "moveby", args); }
	public static void MoveBy (GameObject target, Vector3 amount, float time) { Launch (target, "moveby", Hash ("amount", amount, "time", time)); }
	public static void ScaleTo (GameObject target, Hashtable args) { Launch (target, "scaleto", args); }
	public static void FadeTo (GameObject target, Hashtable args) { Launch (target, "fadeto", args); }

	/// <summary>Ends every tween on the object, with no oncomplete.</summary>
	public static void Stop (GameObject target) {
		foreach (iTween tween in target.GetComponents<iTween> ()) {
			Destroy (tween);
		}
	}

	static void Launch (GameObject target, string method, Hashtable given) {
		iTween tween = target.AddComponent<iTween> ();
		tween.method = method;
		tween.args = new Hashtable ();
		foreach (DictionaryEntry entry in given) {
			tween.args [entry.Key.ToString ().ToLowerInvariant ()] = entry.Value;
		}
		tween.time = tween.Number ("time", 1);
		tween.delay = tween.Number ("delay", 0);
		tween.ignoreTimeScale = tween.args ["ignoretimescale"] is bool && (bool)tween.args ["ignoretimescale"];
	}

	float Number (string key, float otherwise) {
		object value = args [key];
		return value is IConvertible && !(value is string) ? Convert.ToSingle (value) : otherwise;
	}

	void Update () {
		// Frame times add up with float error, so a hair under the mark counts as reaching it.
		elapsed += ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		if (elapsed < delay - 0.0001f) {
			return;
		}
		if (!running) {
			running = true;
			if (Dropped ()) {
				return;
			}
			Begin ();
		}
		float t = elapsed - delay >= time - 0.0001f ? 1 : (elapsed - delay) / time;
		Apply (t >= 1 ? to : from + (to - from) * t);
		if (t >= 1) {
			Destroy (this);
			if (args ["oncomplete"] is string) {
				gameObject.SendMessage ((string)args ["oncomplete"]);
			}
		}
	}

	/// <summary>Drops this tween if one of the same method runs with the same arguments; else stops that one.</summary>
	bool Dropped () {
		foreach (iTween other in GetComponents<iTween> ()) {
			if (other == this || !other.running || other.method != method) {
				continue;
			}
			if (other.args.Count == args.Count && args.Keys.Cast<object> ().All (key => Equals (args [key], other.args [key]))) {
				Destroy (this);
				return true;
			}
			Destroy (other);
		}
		return false;
	}

	/// <summary>Reads the start value and works out the target from the keys that have a value of their kind.</summary>
	void Begin () {
		from = method == "scaleto" ? transform.localScale : (method == "fadeto" ? new Vector3 (Alpha (), 0, 0) : transform.position);
		if (method == "fadeto") {
			to = new Vector3 (Number ("alpha", from.x), 0, 0);
			return;
		}
		string key = method == "moveto" ? "position" : (method == "moveby" ? "amount" : "scale");
		Vector3 start = method == "moveby" ? Vector3.zero : from;
		to = args [key] is Vector3 ? (Vector3)args [key] : start;
		if (args [key] is Transform) {
			to = method == "scaleto" ? ((Transform)args [key]).localScale : ((Transform)args [key]).position;
		}
		to = new Vector3 (Number ("x", to.x), Number ("y", to.y), Number ("z", to.z));
		if (method == "moveby") {
			to = from + to;
		}
	}

	void Apply (Vector3 value) {
		if (method == "scaleto") {
			transform.localScale = value;
		} else if (method == "fadeto") {
			Renderer renderer = GetComponent<Renderer> ();
			if (renderer != null) {
				renderer.color = new Color (renderer.color.r, renderer.color.g, renderer.color.b, value.x);
			}
		} else {
			transform.position = value;
		}
	}

	float Alpha () {
		Renderer renderer = GetComponent<Renderer> ();
		return renderer != null ? renderer.color.a : 1;
	}
}
