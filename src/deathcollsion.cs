/*
 * Ends the run when this object hits the floor or a pulley. Either hit detaches the driver by
 * turning off driver-body collision and destroying all hinge joints on "Chasis", then pauses the
 * game. LateUpdate then zooms the camera in and, once the delay has passed, shows the game-over
 * panel.
 */
using UnityEngine;

public class deathcollsion : MonoBehaviour {
    private float count;
    private float delay;
    private bool collision;
    private Sprite captureSprite;
    private bool Capture;
	public AudioClip crackAudioClip;
	// Use this for initialization
	void Start () {
        count = 0f;
        delay = 3f;
        collision = false;
	}
	
	// Update is called once per frame
	void Update () {


	}
	void LateUpdate()
    {
        if (collision)
        {

            // Each frame closes 3% of the gap to size 3 and 4% of the gap between the offsets and
            // 0, so the speed depends on frame rate; from size 5 the first step gives 4.94.
            GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = Mathf.Lerp(
        GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize,3f,0.03f);
            GameObject.Find("Main Camera").GetComponent<cameraFollow>().distanceX = Mathf.Lerp(
                GameObject.Find("Main Camera").GetComponent<cameraFollow>().distanceX, 0f,0.04f);
            GameObject.Find("Main Camera").GetComponent<cameraFollow>().distanceY = Mathf.Lerp(
            GameObject.Find("Main Camera").GetComponent<cameraFollow>().distanceY, 0f, 0.04f);
            count = count + Time.deltaTime;
            if (count > delay)
            {
                // Because count is reset while collision stays true, the panel is shown again
                // after each further delay.
                count = 0.0f;

                GameObject.Find("uicontroller").GetComponent<UiScript>().showGameOverPanal();
            }
        }
	}
	void DrawGUI(){
		Application.CaptureScreenshot("screen");
		}
	void OnCollisionStay2D(Collision2D other){
		if(other.gameObject.tag.Equals("Floor")){
			// This runs on every physics step while touching the floor, so the guard limits the
			// crash sound to the first contact.
			if(!collision){
				GameObject.FindWithTag("CarSound").GetComponent<AudioSource>().PlayOneShot(crackAudioClip);
				// A floor crash waits 3 seconds before game over. Hitting a pulley waits only 0.5
				// seconds, and a floor touched after it keeps that.
				delay=3f;
			}

			GameObject.Find ("driver-body").GetComponent<HingeJoint2D>().enableCollision=false;

			foreach(HingeJoint2D joint in GameObject.Find ("Chasis").GetComponents<HingeJoint2D>()){
				Destroy(joint);
			}


			Capture=true;
			collision=true;
			fixVeriable.isPause = true;
		
		}
	}
	void OnTriggerEnter2D(Collider2D other){
		
		if(other.gameObject.tag.Equals("Pully")){
			if(!collision){
				GameObject.FindWithTag("CarSound").GetComponent<AudioSource>().PlayOneShot(crackAudioClip);
			}
			
			GameObject.Find ("driver-body").GetComponent<HingeJoint2D>().enableCollision=false;
			
			foreach(HingeJoint2D joint in GameObject.Find ("Chasis").GetComponents<HingeJoint2D>()){
				Destroy(joint);
			}

			
			
			Capture=true;
			collision=true;
			fixVeriable.isPause = true;
			delay=0.5f;
			
		}
	}
}
