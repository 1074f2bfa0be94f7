/*
 * Plays the sack sound when a Car-tagged object hits it, then runs a two-second iTween scale.
 */
using UnityEngine;

public class SackCollision : MonoBehaviour {

	public AudioClip SackSound;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnCollisionEnter2D(Collision2D other){
		
		if (other.gameObject.tag.Equals ("Car")) {
			
			GameObject.FindWithTag ("CarSound").GetComponent<AudioSource> ().PlayOneShot (SackSound);
			iTween.ScaleTo (this.gameObject,iTween.Hash("time",2f,"oncomplete","removeThis"));

		}
	}

	void removeThis(){
		// As a trigger the sack no longer blocks bodies or raises OnCollisionEnter2D, so the sound
		// stops repeating.
		this.GetComponent<Collider2D> ().isTrigger = true;
	}
}
