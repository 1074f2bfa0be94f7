/*
 * Launches the bomb left and upward on start; on hitting a Car-tagged object it bursts, knocks the
 * Chasis body back and fades out.
 */
using UnityEngine;

public class BombBlast : MonoBehaviour {
	public ParticleSystem bomb;

	// Use this for initialization
	void Start () {
		this.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-50, 30), ForceMode2D.Impulse);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnCollisionEnter2D(Collision2D other){
		if (other.gameObject.tag.Equals ("Car")) {
			bomb.Play ();
			GameObject.Find ("Chasis").GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-50, 60), ForceMode2D.Impulse);
			// The oncomplete entry calls destroyIt once the one-second fade ends.
			iTween.FadeTo (this.gameObject, iTween.Hash ("alpha", 0, "time", 1, "oncomplete", "destroyIt"));
		}
	}

	public void destroyIt(){
		Object.Destroy (this.gameObject);
	}
}
