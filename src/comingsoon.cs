using UnityEngine;

public class comingsoon : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void onGoToMenu(){
		Application.LoadLevel("menuScreen");
	}


}
