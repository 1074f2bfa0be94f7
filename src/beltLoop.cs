using UnityEngine;

public class beltLoop : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// While a collider on layer 13 rests on this belt, the chassis is pushed left by 50 units of
	/// force every physics step.
	/// </summary>
	void OnCollisionStay2D(Collision2D coll){
		if(coll.gameObject.layer==13){
			GameObject.Find("Chasis").GetComponent<Rigidbody2D>().AddForce(new Vector2(-50,0));
		}
	}
}
