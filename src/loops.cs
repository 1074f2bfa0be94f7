using UnityEngine;

public class loops : MonoBehaviour {
	public GameObject triggerOff,triggerOff2,triggerOn;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter2D(Collision2D other)
	{
		if (other.gameObject.name.Equals("Frontwheel")){
				// When the front wheel hits this object, two colliders turn solid and one turns
				// into a trigger, letting the vehicle go through the loop.
				triggerOff.GetComponent<PolygonCollider2D> ().isTrigger=false;
				triggerOff2.GetComponent<PolygonCollider2D> ().isTrigger=false;
				triggerOn.GetComponent<PolygonCollider2D> ().isTrigger=true;
		}
		
		
	}
}
