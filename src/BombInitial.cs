using UnityEngine;

public class BombInitial : MonoBehaviour {

	public GameObject bomb;
	bool initial;

	// Use this for initialization
	void Start () {
		initial = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (initial == false) {
			Vector3 cameraPlace = GameObject.Find ("Main Camera").transform.position;

			// Fires once the camera comes within 15 units; initial stops any second spawn.
			if (cameraPlace.x + 15 > this.transform.position.x) {
				Instantiate (bomb, this.transform.position, Quaternion.identity);
				initial = true;
			}
		}
	}
}
