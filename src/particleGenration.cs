/*
 * Controls the dust particles of one wheel. Update keeps both particle systems on the wheel and
 * stops each one whose drive or brake input is off. Floor collisions update the wheel's in-air
 * flag on the UI script. They also start the particles while the wheel spins fast and the matching
 * input is held. Leaving the floor marks the wheel airborne and stops both systems.
 */
using UnityEngine;

public class particleGenration : MonoBehaviour {
	public ParticleSystem particleLeft;
	public ParticleSystem particleRight;
	// Use this for initialization
	void Start () {
		// World 2 shows no wheel particles.
		if (fixVeriable.currentworld==2) {
			particleLeft.gameObject.SetActive(false);
			particleRight.gameObject.SetActive(false);
				}
	}
	// Update is called once per frame
	void Update () {
		Vector3 particlePosition=transform.position;
		// Follows the wheel in x and y but keeps the particle's own depth. This z is also used for
		// the right system.
		particlePosition.z=particleLeft.transform.position.z;
		particleLeft.transform.position=particlePosition;
		particleRight.transform.position=particlePosition;
		if(!GameObject.Find("uicontroller").GetComponent<UiScript>().race)
		{
			particleLeft.Stop();	
		}
		if(!GameObject.Find("uicontroller").GetComponent<UiScript>().breaks)
		{
			particleRight.Stop();	
		}
	}
	void OnCollisionEnter2D(Collision2D coll)
	{
		if (coll.gameObject.tag == "Floor") {
			// The wheel's object name chooses which in-air flag to clear.
			if(gameObject.name.Equals("Rarewheel"))
			{
				GameObject.Find("uicontroller").GetComponent<UiScript>().inairRare=false;
			}
			else if(gameObject.name.Equals("Frontwheel"))
			{
				GameObject.Find("uicontroller").GetComponent<UiScript>().inairFront=false;
			}
			// Rigidbody2D angular velocity is in degrees per second. Only spins faster than 3 in
			// either direction make dust.
			if(GetComponent<Rigidbody2D>().angularVelocity<-3 || GetComponent<Rigidbody2D>().angularVelocity>3)
			{
				if(!particleLeft.isPlaying && GameObject.Find("uicontroller").GetComponent<UiScript>().race)
				{
					particleLeft.Play ();
				}
				if(!particleRight.isPlaying && GameObject.Find("uicontroller").GetComponent<UiScript>().breaks)
				{
					particleRight.Play ();
				}
			}
		}	
	}
	/// <summary>
	/// Repeats the entry logic for each contact step, so dust starts once speed rises mid-contact.
	/// </summary>
	void OnCollisionStay2D(Collision2D coll)
	{
		if (coll.gameObject.tag == "Floor") {
			if(gameObject.name.Equals("Rarewheel"))
			{
				GameObject.Find("uicontroller").GetComponent<UiScript>().inairRare=false;
			}
			else if(gameObject.name.Equals("Frontwheel"))
			{
				GameObject.Find("uicontroller").GetComponent<UiScript>().inairFront=false;
			}
			if(GetComponent<Rigidbody2D>().angularVelocity<-3 || GetComponent<Rigidbody2D>().angularVelocity>3)
			{
				if(!particleLeft.isPlaying  && GameObject.Find("uicontroller").GetComponent<UiScript>().race)
				{
					particleLeft.Play ();
				}
				if(!particleRight.isPlaying  && GameObject.Find("uicontroller").GetComponent<UiScript>().breaks)
				{
					particleRight.Play ();
				}
			}
		}	
	}
	/// <summary>
	/// Both systems stop on leaving the floor, whatever the input.
	/// </summary>
	void OnCollisionExit2D(Collision2D coll)
	{
		if (coll.gameObject.tag == "Floor") {
			if(gameObject.name.Equals("Rarewheel"))
			{
				GameObject.Find("uicontroller").GetComponent<UiScript>().inairRare=true;
			}
			else if(gameObject.name.Equals("Frontwheel"))
			{
				GameObject.Find("uicontroller").GetComponent<UiScript>().inairFront=true;
			}
			particleLeft.Stop ();
			particleRight.Stop ();
		}
	}	
}
