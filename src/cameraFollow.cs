/*
 * Spawns the chosen car and holds the camera at a set offset from its "Chasis" body. Awake
 * instantiates the prefab named by fixVeriable.currentPlayer, Start applies the world lighting and
 * the music flag, Update keeps the mute in step with that flag, and LateUpdate moves the camera
 * after other scripts have moved the car.
 */
using UnityEngine;

public class cameraFollow : MonoBehaviour {
    public float distanceX = 3.7614f;
	public float distanceY=1.5f;
	public GameObject[] cars=new GameObject[4];
	Vector3 position;
	// Use this for initialization
	
	public void Awake(){
		if(fixVeriable.currentPlayer.Equals("car0")){
			Instantiate(cars[0],new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity);
			
		}else if(fixVeriable.currentPlayer.Equals("car1")){
			
			Instantiate(cars[1],new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity);
		}else if(fixVeriable.currentPlayer.Equals("car2")){
			Instantiate(cars[2],new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity);
		}else if(fixVeriable.currentPlayer.Equals("car3")){
			Instantiate(cars[3],new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity);
		}else if(fixVeriable.currentPlayer.Equals("car4")){
			Instantiate(cars[4],new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity);
			
		}else if(fixVeriable.currentPlayer.Equals("car5")){
			Instantiate(cars[5],new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity);
		}else if(fixVeriable.currentPlayer.Equals("car6")){
			Instantiate(cars[6],new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity);
		}else if(fixVeriable.currentPlayer.Equals("car7")){
			Instantiate(cars[7],new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity);
		}else if(fixVeriable.currentPlayer.Equals("car8")){
			Instantiate(cars[8],new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity);
			
		}else if(fixVeriable.currentPlayer.Equals("car9")){
			
			Instantiate(cars[9],new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity);
		}else if(fixVeriable.currentPlayer.Equals("car10")){
			Instantiate(cars[10],new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity);
		}else if(fixVeriable.currentPlayer.Equals("car11")){
			Instantiate(cars[11],new Vector3(transform.position.x,transform.position.y,0),Quaternion.identity);

		}
		
	}
	void Start () {
		if(fixVeriable.currentworld != 1){
			GameObject.Find("Point light").SetActive(false);
		}

		// deathcollsion lerps this toward 0 after a crash; Start sets it back to the default
		// offset.
		distanceX = 3.7614f;
		// z is taken once here and is never changed by LateUpdate.
		position = new Vector3(0, 0, this.gameObject.transform.position.z);
		if(!fixVeriable.music){
			GetComponent<AudioSource>().mute=true;
		}else{
			GetComponent<AudioSource>().mute=false;
		}
	}
	// Update is called once per frame
	void Update () {
		if(!fixVeriable.music){
			GetComponent<AudioSource>().mute=true;
		}else{
			GetComponent<AudioSource>().mute=false;
		}
	}
	void LateUpdate(){
		Vector3 targetPos=GameObject.Find("Chasis").transform.position;
		// With the chassis at (10, 2) the camera goes to (13.7614, 3.5), which keeps the car left
		// of centre.
		position.x = targetPos.x+ distanceX;
		position.y = targetPos.y + distanceY;
		gameObject.transform.position = position;
	}
}
