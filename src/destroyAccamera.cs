using UnityEngine;

public class destroyAccamera : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(transform.position.x<GameObject.Find("Main Camera").transform.position.x-15){
			Destroy(gameObject);
		}
	}
	void OnCollisionEnter2D(Collision2D other){
		// A petrol item removes any coin it collides with, so they never overlap.
		if(other.gameObject.tag.Equals("coine")&& gameObject.tag.Equals("petrol")){
			Destroy(other.gameObject);
		}
	}

}
