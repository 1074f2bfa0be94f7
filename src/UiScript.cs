/*
 * Runs one level of a side-scrolling bike game: button handlers copy the chassis WheelJoint2D
 * motor, set its speed and write it back, while Update drains the fuel bar, swings the boost and
 * RPM needles, zooms the camera, times air jumps for coin bonuses and moves the progress marker.
 * Shared state lives in static fixVeriable fields (pause flag, coin total, chosen bike, motor
 * speeds) and in PlayerPrefs, where the coin total is saved every frame. The pause, level-up and
 * game-over panels each set Time.timeScale to 0 and set isPause, and their hide methods undo both.
 * Start must run before any handler, since it caches the chassis, camera, fuel bar and both motor
 * copies.
 */
using UnityEngine;
using UnityEngine.UI;

public class UiScript : MonoBehaviour {	
	/// <summary>
	/// Overwritten with 0.5 in Start, so the low-fuel warning spends half a second hidden and half
	/// a second shown in each blink cycle.
	/// </summary>
	private float timedelay = 2f;
	/// <summary>
	/// Angular drag given to both wheels when the throttle is released or when braking while
	/// rolling forward, so the wheels slow down instead of spinning freely.
	/// </summary>
	private float angularDrage = 2f; 
	public bool race;
	public bool breaks;
	public bool inairRare = true; 			//back wheel is in the air 
	public bool inairFront = true;			//front wheel is in the air
	public GameObject fuel; 				// fuel container object
	public GameObject pausePenal;
	public GameObject gameOverPenal;
	public GameObject levelUpPenal;
	private GameObject notification;
	public AudioClip pauseClip;
	public AudioClip breakSound;
	public GameObject HideButton;
	
	/// <summary>
	/// JointMotor2D is a struct, so this is a copy of the joint's motor; changing motorSpeed here
	/// has no effect until it is assigned back through joint.motor in OnRace or OnBreak.
	/// </summary>
	private JointMotor2D raceMoter; 		//its a container that holds the all paramenter
	private JointMotor2D breakMoter;
	private AudioClip gameclip;
	private Color barColer;
	private Image bar;
	private GameObject chassis;
	private GameObject mainCamera;
	private float timecount;
	private Color orignal;
	private Color transparent;
	/// <summary>
	/// Cached Euler angles of the needles; only z is changed each frame and the whole vector is
	/// written back to the needle transform.
	/// </summary>
	private Vector3 angleBoost;
	private Vector3 angleRPM;
	private bool zoom;
	/// <summary>
	/// Counts Update frames, not seconds, while both wheels are flagged as off the ground.
	/// </summary>
	public int inAirTime;

	/// <summary>
	/// Resets the ad component on the Donotdestroy object for gameplay: swaps in a gameplay banner
	/// and preloads the interstitial that showGameOverPanal shows later.
	/// </summary>
	void Awake(){
		GameObject.Find("Donotdestroy").GetComponent<AdmobAds>().HideBanner();
		GameObject.Find("Donotdestroy").GetComponent<AdmobAds>().RequestBannerGamePlay();
		GameObject.Find("Donotdestroy").GetComponent<AdmobAds>().ShowBanner();
		GameObject.Find("Donotdestroy").GetComponent<AdmobAds>().RequestInterstitial();
	}
	void Start () {
		race = false;
		breaks = false;
		chassis = GameObject.Find ("Chasis");
		mainCamera = GameObject.Find ("Main Camera");
		notification = GameObject.Find ("notification").gameObject;
		notification.SetActive (false);
		fixVeriable.isPause = false;
		gameclip = mainCamera.GetComponent<AudioSource> ().clip;
		bar = GameObject.Find ("Bar").GetComponent<Image> ();
		barColer = bar.color;

		fixVeriable.fuelCount = 0;					//generate single fuel at starting only
		// Only these two bikes get fixed motor speeds here; any other bike keeps whatever speeds
		// fixVeriable already holds. Racing speed is negative and braking speed positive, so the
		// two motors turn the wheels in opposite directions.
		if (fixVeriable.currentPlayer.Equals ("car6")) {				// turbo bike
			fixVeriable.topMotorRacingSpeed = -3500f;
			fixVeriable.topMotorBreakingSpeed = 3500f;
		} else if (fixVeriable.currentPlayer.Equals ("car1")) {			//nitro bike
			fixVeriable.topMotorRacingSpeed = -3500f;
			fixVeriable.topMotorBreakingSpeed = 3500f;
		}
		// Both copies start from the same joint motor and differ only in speed, so the same torque
		// settings serve for throttle and reverse.
		raceMoter = chassis.GetComponent<WheelJoint2D> ().motor;			// move bike rare[motor value extract to set new value]
		raceMoter.motorSpeed = fixVeriable.topMotorRacingSpeed;
		breakMoter = chassis.GetComponent<WheelJoint2D> ().motor;			// Reverse
		breakMoter.motorSpeed = fixVeriable.topMotorBreakingSpeed;
		timecount = 0f;
		timedelay = 0.5f;
		orignal = GameObject.Find ("Lowfuel").GetComponent<Image> ().color;
		transparent = new Color (0, 0, 0, 0);
		angleBoost = GameObject.Find ("BoostNeedle").transform.eulerAngles;
		angleRPM = GameObject.Find ("RPMNeedle").transform.eulerAngles;
		zoom = false;
		inairRare = true;
		inairFront = true;
		fixVeriable.CoinCollect = PlayerPrefs.GetInt ("hillclimb_Collection");
		// Keeps the screen on while playing, since play is driven by held buttons rather than
		// frequent touches.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// The meters slide up 56 units over 2 seconds only when the device reports carrier or LAN
		// reachability; offline they stay where the scene placed them.
		if (CheckForInternetConnection ()) {
			iTween.MoveBy (GameObject.Find ("BoostMeter").gameObject, new Vector3 (0.0f, 56, 0.0f), 2f);
			iTween.MoveBy (GameObject.Find ("RPMmeter").gameObject, new Vector3 (0.0f, 56, 0.0f), 2f);
		}
	}
	//*******check internet connection********
	public static bool CheckForInternetConnection()
	{
		// Any state other than the two reachable states, including NotReachable, returns false;
		// this checks reachability only and sends no request.
		switch(Application.internetReachability)
		{
		case NetworkReachability.ReachableViaCarrierDataNetwork:
			return true;
		case NetworkReachability.ReachableViaLocalAreaNetwork:
			return true;
		default:
			return false;
		}
	}
	/// <summary>
	/// Air-control torque is applied here on the physics step; Update calls the same rotate methods
	/// again, so a held button adds torque on both loops.
	/// </summary>
	void FixedUpdate(){
		if (race) {	// if race button pressed then bike move
			rotateAnticlockWish();
		}
		if (breaks) {
			rotateclockWish();
		}
	}
	// Update is called once per frame
	void Update () {
		// Mathf.Lerp toward 0 multiplies fill by (1 - t). Both blocks always run, so holding race
		// at 50 fps (dt 0.02) scales fill by (1-0.0006)(1-0.0002), about 0.9992 per frame, against
		// about 0.9996 when no button is held.
		if (race) {
			chassis.GetComponent<AudioSource>().pitch = 1;
			rotateAnticlockWish();
			bar.fillAmount = Mathf.Lerp (bar.fillAmount, 0f, Time.deltaTime * 0.03f);
		} else {
			bar.fillAmount = Mathf.Lerp (bar.fillAmount, 0f, Time.deltaTime * 0.01f);
		}

		if (breaks) {
			rotateclockWish();
			bar.fillAmount = Mathf.Lerp (bar.fillAmount, 0f, Time.deltaTime * 0.03f);
		} else {
			bar.fillAmount = Mathf.Lerp (bar.fillAmount, 0f, Time.deltaTime * 0.01f);
		}

		// The bar turns red below 30% and takes back its scene color once refilled above that.
		if (bar.fillAmount < 0.3f) {
			bar.color = Color.red;
		} else {
			bar.color = barColer;
		}
		// Below 10% fuel, one pickup is spawned at petrolGenrator while fuelCount is still 0, and
		// the Lowfuel image blinks.
		if (bar.fillAmount < 0.1f) {
			if (fixVeriable.fuelCount == 0) {
				Instantiate (fuel, GameObject.Find("petrolGenrator").transform.position, Quaternion.identity);
				fixVeriable.fuelCount++;// generate fuel when low 
			}
			// With timedelay 0.5: for timecount 0 to 0.5 the image is transparent, from 0.5 to 1.0
			// it shows its original color, and past 1.0 the counter resets, giving a one-second
			// blink.
			timecount += Time.deltaTime;
			if (timecount > timedelay) {
				GameObject.Find ("Lowfuel").GetComponent<Image> ().color = orignal;
				if (timecount > timedelay * 2) {
					timecount = 0;
				}
			} else {
				GameObject.Find ("Lowfuel").GetComponent<Image> ().color = transparent;
			}
		} else {
			GameObject.Find ("Lowfuel").GetComponent<Image> ().color = transparent;
		}
		// Update keeps running at timeScale 0, so the game-over routine runs only while its panel
		// is hidden; hideGameOverPanal refills the bar to 1.
		if (bar.fillAmount < 0.05f && !gameOverPenal.activeSelf) {		// bar is zero game over
			showGameOverPanal();
		}
		// GameObject.Find only returns active objects, so Escape goes to the menu only while none
		// of the level-up, pause or game-over panels is showing.
		if (Input.GetKeyUp (KeyCode.Escape) && GameObject.Find ("levelUp")== null && GameObject.Find("pausePanal") == null && GameObject.Find("gameOver") == null) {
			onGoToMenu ();
		}
		Vector2 velocity = chassis.GetComponent<Rigidbody2D> ().velocity;
		// The zoom flag latches once forward speed passes 12 and stays set until braking clears
		// it, even if the bike slows down.
		if (velocity.x > 12f) {
			zoom = true ;		//if speed is greater then 12 zoom out the world
		}
		if (!fixVeriable.isPause) { 
			// Each frame closes 1% of the gap toward size 9, but the check stops it once size
			// reaches 8; from 5 the first step gives 5.04. The follow distance grows alongside so
			// the bike stays placed the same way on screen.
			if (zoom && GameObject.Find ("Main Camera").GetComponent<Camera> ().orthographicSize < 8f) {
				GameObject.Find ("Main Camera").GetComponent<Camera> ().orthographicSize = Mathf.Lerp (mainCamera.GetComponent<Camera> ().orthographicSize, 9f, 0.01f);
				GameObject.Find ("Main Camera").GetComponent<cameraFollow> ().distanceX = Mathf.Lerp (GameObject.Find ("Main Camera").GetComponent<cameraFollow> ().distanceX, 9.7614f, 0.01f);
			}
			// Braking zooms back in faster, closing 5% of the gap toward size 5 each frame until
			// size drops to 7 or below.
			if (breaks && GameObject.Find ("Main Camera").GetComponent<Camera> ().orthographicSize > 7f) {
				zoom = false;
				GameObject.Find ("Main Camera").GetComponent<Camera> ().orthographicSize = Mathf.Lerp (mainCamera.GetComponent<Camera> ().orthographicSize, 5f, 0.05f);
				GameObject.Find ("Main Camera").GetComponent<cameraFollow> ().distanceX = Mathf.Lerp (GameObject.Find ("Main Camera").GetComponent<cameraFollow> ().distanceX, 5.7614f, 0.05f);
			}
		} else {
			chassis.GetComponent<AudioSource>().Pause();
		}

		/*speed meter and rpm meter*/
		float boost = chassis.GetComponent<WheelJoint2D> ().GetMotorTorque (0.01f);
		// Only negative motor torque moves the needle: a torque of -20 gives 110 + (-40) = 70,
		// while any torque of zero or more parks the needle at 110.
		if (boost < 0) {
			boost = 110f + boost * 2;
		} else {
			boost = 110f;
		}
		// The needle moves 2% of the remaining gap each frame, so it sweeps toward the target
		// instead of jumping.
		angleBoost.z = Mathf.Lerp (angleBoost.z, boost, 0.02f);
		GameObject.Find ("BoostNeedle").transform.eulerAngles = angleBoost;

		// Uses the rear wheel's angular velocity in degrees per second; -1300 gives -50, which
		// maps to 110 + (-100) = 10.
		float rpm = GameObject.Find ("Rarewheel").GetComponent<Rigidbody2D> ().angularVelocity / 26f;
		if (rpm < 0) {
			rpm = 110f + rpm * 2;
		} else {
			rpm = 110f;
		}
		// The mapped value drops below -110 once the raw value is under -110, which means
		// angularVelocity is below -2860 °/s. Past that point the needle stays at its maximum.
		if (rpm < -110) {
			rpm = -110;
		}
		angleRPM.z = Mathf.Lerp (angleRPM.z, rpm, 0.01f);
		GameObject.Find ("RPMNeedle").transform.eulerAngles = angleRPM;

		// Air time counts only while both wheel flags say airborne and the game is not paused; any
		// other frame ends the jump through stoptime.
		if (inairFront && inairRare && !fixVeriable.isPause) {
			startTime();
		} else {
			stoptime();
		}

		PathCalculator ();
	}
	/*bike in air then start time*/
	void startTime(){
		// After 60 airborne frames each further frame adds one coin and refreshes the
		// notification; on frame 61 the text shows 41+, since 20 is subtracted from the count.
		inAirTime+=1;
		if (inAirTime > 60) {
			fixVeriable.CoinCollect+=1;
			notification.SetActive (true);
			notification.GetComponent<Text>().text = "In Air\n"+ (inAirTime-20)+"+";
			GameObject.Find ("TextScore").GetComponent<Text>().text =  "" + fixVeriable.CoinCollect;
		}
	}
	/********bike land on ground ************/
	void stoptime(){
		// The trick bonus is judged once, on the first grounded frame, from the chassis' absolute
		// spin rate in degrees per second at that moment: above 270 earns 2500, above 180 earns
		// 500, above 90 earns 50, and slower spins earn nothing.
		if (inAirTime > 60) {
			float spin = Mathf.Abs(GameObject.Find("Chasis").gameObject.GetComponent<Rigidbody2D>().angularVelocity);
			if(spin>270f){
				notification.SetActive (true);
				notification.GetComponent<Text>().text = "excellent Move\n2500+";				//no of turn in one jump
				fixVeriable.CoinCollect+=2500;
				GameObject.Find ("TextScore").GetComponent<Text>().text =  ""+fixVeriable.CoinCollect;
			}else if(spin>180){
				notification.SetActive (true);
				notification.GetComponent<Text>().text = "nice Move\n500+";				
				fixVeriable.CoinCollect+=500;
				GameObject.Find ("TextScore").GetComponent<Text>().text =  ""+fixVeriable.CoinCollect;
			}else if(spin>90){
				notification.SetActive (true);
				notification.GetComponent<Text>().text = "good Move\n50+";						
				fixVeriable.CoinCollect+=50;
				GameObject.Find ("TextScore").GetComponent<Text>().text =  ""+fixVeriable.CoinCollect;
			}
		}
		// Reset on every grounded frame, so a jump of 60 frames or fewer never scores.
		inAirTime = 0;
	}
	public void OnRace(){
		// Pressing race while paused or while the brake is held releases the throttle instead of
		// engaging it.
		if (!fixVeriable.isPause && !breaks) {
			race = true;		// truely start race
			raceMoter.motorSpeed = fixVeriable.topMotorRacingSpeed;
			// Drag is removed so the powered wheels are not held back by the coasting drag set in
			// OnRaceup.
			GameObject.Find ("Rarewheel").GetComponent<Rigidbody2D> ().angularDrag = 0;
			GameObject.Find ("Frontwheel").GetComponent<Rigidbody2D> ().angularDrag = 0;

			// car1 drives only the first WheelJoint2D on the chassis; every other bike writes the
			// motor to all of its wheel joints.
			if (fixVeriable.currentPlayer.Equals ("car1")) {
				chassis.GetComponent<WheelJoint2D> ().motor = raceMoter;
				chassis.GetComponent<WheelJoint2D> ().useMotor = true;
			} else {
				WheelJoint2D[] allObjects = chassis.GetComponents<WheelJoint2D> ();
				foreach (WheelJoint2D joint in allObjects) {
					joint.motor = raceMoter;
					joint.useMotor = true;
				}
			}
		} else {
			OnRaceup();												// accelerate
		}
	}
	public void OnBreak(){
		// Mirrors OnRace: while paused or while race is held, pressing brake releases the brake
		// instead.
		if (!fixVeriable.isPause && !race) {
			breaks = true;
			// Negative angular velocity below -100 means the rear wheel is still turning in the
			// racing direction, so the motor is set to speed 0 with drag to stop it; otherwise the
			// reverse motor runs at full braking speed.
			if (GameObject.Find ("Rarewheel").GetComponent<Rigidbody2D> ().angularVelocity < -100f) {	//	does not apply reverse when move left[bike spin]
				GameObject.FindWithTag("CarSound").GetComponent<AudioSource>().PlayOneShot(breakSound);
				breakMoter.motorSpeed = 0;
				GameObject.Find ("Rarewheel").GetComponent<Rigidbody2D> ().angularDrag = angularDrage;
				GameObject.Find ("Frontwheel").GetComponent<Rigidbody2D> ().angularDrag = angularDrage;
			} else {
				breakMoter.motorSpeed = fixVeriable.topMotorBreakingSpeed;
				chassis.GetComponent<AudioSource>().pitch = 1;
				GameObject.Find ("Rarewheel").GetComponent<Rigidbody2D> ().angularDrag = 0;		
				GameObject.Find ("Frontwheel").GetComponent<Rigidbody2D> ().angularDrag = 0;
			}
			
			if (fixVeriable.currentPlayer.Equals ("car1")) {
				chassis.GetComponent<WheelJoint2D> ().motor = breakMoter;
				chassis.GetComponent<WheelJoint2D> ().useMotor = true;
			} else {
				WheelJoint2D[] allObjects = chassis.GetComponents<WheelJoint2D> ();		
				foreach (WheelJoint2D joint in allObjects) {
					joint.motor = breakMoter;
					joint.useMotor = true;
				}
			}
		} else {
			OnBreakup();											//deaccelarte
		}
	}
	
	/// <summary>
	/// Air control acts only when both wheels are flagged airborne. Braking applies -50, a
	/// clockwise torque, twice the size of the +25 counter-clockwise torque from racing.
	/// </summary>
	public void rotateclockWish(){
		if (inairFront && inairRare) {
			chassis.GetComponent<Rigidbody2D> ().AddTorque (-50);
		}
	}
	public void rotateAnticlockWish(){
		if(inairRare && inairFront) {
			chassis.GetComponent<Rigidbody2D> ().AddTorque (25);
		}
	}
	/// <summary>
	/// Releasing the throttle mutes the engine with pitch 0 and switches joint motors off so the
	/// bike coasts on wheel drag.
	/// </summary>
	public void OnRaceup(){											//make accelaration zero
		race = false;
		chassis.GetComponent<AudioSource>().pitch = 0;
		// The racing speed is restored so the copy is ready for the next OnRace, which writes it
		// to the joints.
		raceMoter.motorSpeed = fixVeriable.topMotorRacingSpeed;
		GameObject.Find("Rarewheel").GetComponent<Rigidbody2D>().angularDrag = angularDrage;
		GameObject.Find("Frontwheel").GetComponent<Rigidbody2D>().angularDrag = angularDrage;
		
		if (fixVeriable.currentPlayer.Equals ("car1")) {
			chassis.GetComponent<WheelJoint2D> ().useMotor = false;
		} else if (fixVeriable.currentPlayer.Equals ("car6")) {
			WheelJoint2D[] allObjects = chassis.GetComponents<WheelJoint2D> ();		
			foreach (WheelJoint2D joint in allObjects) {
				joint.useMotor = false;
				GameObject.Find("Rarewheel").GetComponent<Rigidbody2D>().angularDrag = 0;
				GameObject.Find("Frontwheel").GetComponent<Rigidbody2D>().angularDrag = 0;	
			}
		} else {
			WheelJoint2D[] allObjects = chassis.GetComponents<WheelJoint2D> ();		
			foreach (WheelJoint2D joint in allObjects) {
				joint.useMotor = false;
			}
		}
	}
	public void OnBreakup(){
		breaks = false;
		// Rear wheel still rolling forward: motors stay enabled, so the joint keeps acting on the
		// wheels after the button is let go.
		if (GameObject.Find ("Rarewheel").GetComponent<Rigidbody2D> ().angularVelocity < -100f) {
			if(fixVeriable.currentPlayer.Equals("car1")){
				breakMoter.motorSpeed = 0;
				chassis.GetComponent<WheelJoint2D>().useMotor = true;
			}else{
				WheelJoint2D[] allObjects = chassis.GetComponents<WheelJoint2D>();		
				foreach(WheelJoint2D joint in allObjects){
					breakMoter.motorSpeed = 0;
					joint.useMotor = true;
				}	
			}
		} else {
			GameObject.Find ("Rarewheel").GetComponent<Rigidbody2D> ().angularDrag = angularDrage;
			GameObject.Find ("Frontwheel").GetComponent<Rigidbody2D> ().angularDrag = angularDrage;
			if(fixVeriable.currentPlayer.Equals("car1")){
				chassis.GetComponent<WheelJoint2D>().useMotor = false;
			}else{
				WheelJoint2D[] allObjects = chassis.GetComponents<WheelJoint2D>();		
				foreach(WheelJoint2D joint in allObjects){
					joint.useMotor = false;
				}
			}
		}
		chassis.GetComponent<AudioSource>().pitch = 0;
		// Restores the reverse speed on the copy, since OnBreak may have set it to 0, so the next
		// brake press starts from full reverse.
		breakMoter.motorSpeed = fixVeriable.topMotorBreakingSpeed;
	}
	
	public void showPausePanal(){					//call when pause button pressed
		// Update keeps running at timeScale 0, and it reads isPause to stop the camera zoom and to
		// pause the engine sound.
		Time.timeScale = 0;
		mainCamera.GetComponent<AudioSource> ().Pause ();
		chassis.GetComponent<AudioSource>().pitch = 0;
		fixVeriable.isPause = true;
		pausePenal.SetActive(true);
	}
	public void showad(){
		HideButton.SetActive (false);
		GameObject.Find ("Donotdestroy").GetComponent<dontdestroy> ().ShowVideoChoose ();
	}
	public void showLevelUpPanal(){					//level cmplt
		// Each world stores its highest unlocked level index as the scene build index minus a
		// fixed offset per world; in world 0 a scene at build index 7 stores 4. The stored value
		// is only raised, never lowered, when a lower level is replayed.
		if (fixVeriable.currentworld == 0) {
			if(PlayerPrefs.GetInt("levleUnlock"+fixVeriable.currentworld)<= Application.loadedLevel-3){
				PlayerPrefs.SetInt("levleUnlock"+fixVeriable.currentworld,Application.loadedLevel-3);
				PlayerPrefs.Save();
			}
		} else if(fixVeriable.currentworld == 1){
			if(PlayerPrefs.GetInt("levleUnlock"+fixVeriable.currentworld)<= Application.loadedLevel-18){
				PlayerPrefs.SetInt("levleUnlock"+fixVeriable.currentworld,Application.loadedLevel-18);
				PlayerPrefs.Save();
			}
		} else if(fixVeriable.currentworld == 2){
			if(PlayerPrefs.GetInt("levleUnlock"+fixVeriable.currentworld)<= Application.loadedLevel-33){
				PlayerPrefs.SetInt("levleUnlock"+fixVeriable.currentworld,Application.loadedLevel-33);
				PlayerPrefs.Save();
			}
		} else if(fixVeriable.currentworld == 3){
			if(PlayerPrefs.GetInt("levleUnlock"+fixVeriable.currentworld)<= Application.loadedLevel-48){
				PlayerPrefs.SetInt("levleUnlock"+fixVeriable.currentworld,Application.loadedLevel-48);
				PlayerPrefs.Save();
			}
		}
		// Finishing level 15 of world 0 or world 1 unlocks the next world.
		if(Application.loadedLevelName.Equals("Plateform_0_15")){
			PlayerPrefs.SetInt("UnlockWorld1",1);
			PlayerPrefs.Save();
		} else if(Application.loadedLevelName.Equals("Plateform_1_15")){
			PlayerPrefs.SetInt("UnlockWorld2",1);
			PlayerPrefs.Save();
		}
		Time.timeScale = 0;
		mainCamera.GetComponent<AudioSource> ().Pause ();
		chassis.GetComponent<AudioSource>().pitch = 0;
		// The tween only serves as a half-second timer that runs although timeScale is 0 and then
		// calls showad on this object.
		iTween.MoveTo (this.gameObject, iTween.Hash ("from", 0,"time", 0.5f, "oncomplete", "showad", "ignoretimescale", true));
		fixVeriable.isPause = true;
		levelUpPenal.SetActive(true);
		
		// Random.Range with ints excludes its upper bound, so levels 1 to 3 pay 500 to 999, 4 to 6
		// pay 750 to 2499, 7 to 9 pay 1000 to 3999, 10 to 13 pay 1200 to 4999, and level 14 or any
		// unmatched scene name pays 6000 to 9999.
		int coin = 500;
		if (Application.loadedLevelName.Equals ("Plateform_0_1") ||
		    Application.loadedLevelName.Equals ("Plateform_1_1") ||
		    Application.loadedLevelName.Equals ("Plateform_2_1") ||
		    Application.loadedLevelName.Equals ("Plateform_3_1")) {
			coin = UnityEngine.Random.Range (500, 1000);
				
		} else if (Application.loadedLevelName.Equals ("Plateform_0_2") ||
		           Application.loadedLevelName.Equals ("Plateform_1_2") ||
		           Application.loadedLevelName.Equals ("Plateform_2_2") ||
		           Application.loadedLevelName.Equals ("Plateform_3_2")) {
			coin = UnityEngine.Random.Range (500, 1000);
				
		} else if (Application.loadedLevelName.Equals ("Plateform_0_3") ||
		           Application.loadedLevelName.Equals ("Plateform_1_3") ||
		           Application.loadedLevelName.Equals ("Plateform_2_3") ||
		           Application.loadedLevelName.Equals ("Plateform_3_3")) {
			coin = UnityEngine.Random.Range (500, 1000);
				
		} else if (Application.loadedLevelName.Equals ("Plateform_0_4") ||
		           Application.loadedLevelName.Equals ("Plateform_1_4") ||
		           Application.loadedLevelName.Equals ("Plateform_2_4") ||
		           Application.loadedLevelName.Equals ("Plateform_3_4")) {
			coin = UnityEngine.Random.Range (750, 2500);
				
		} else if (Application.loadedLevelName.Equals ("Plateform_0_5") ||
		           Application.loadedLevelName.Equals ("Plateform_1_5") ||
		           Application.loadedLevelName.Equals ("Plateform_2_5") ||
		           Application.loadedLevelName.Equals ("Plateform_3_5")) {
			coin = UnityEngine.Random.Range (750, 2500);
				
		} else if (Application.loadedLevelName.Equals ("Plateform_0_6") ||
		           Application.loadedLevelName.Equals ("Plateform_1_6") ||
		           Application.loadedLevelName.Equals ("Plateform_2_6") ||
		           Application.loadedLevelName.Equals ("Plateform_3_6")) {
			coin = UnityEngine.Random.Range (750, 2500);
				
		} else if (Application.loadedLevelName.Equals ("Plateform_0_7") ||
		           Application.loadedLevelName.Equals ("Plateform_1_7") ||
		           Application.loadedLevelName.Equals ("Plateform_2_7") ||
		           Application.loadedLevelName.Equals ("Plateform_3_7")) {
			coin = UnityEngine.Random.Range (1000, 4000);
				
		} else if (Application.loadedLevelName.Equals ("Plateform_0_8") ||
		           Application.loadedLevelName.Equals ("Plateform_1_8") ||
		           Application.loadedLevelName.Equals ("Plateform_2_8") ||
		           Application.loadedLevelName.Equals ("Plateform_3_8")) {
			coin = UnityEngine.Random.Range (1000, 4000);
				
		} else if (Application.loadedLevelName.Equals ("Plateform_0_9") ||
		           Application.loadedLevelName.Equals ("Plateform_1_9") ||
		           Application.loadedLevelName.Equals ("Plateform_2_9") ||
		           Application.loadedLevelName.Equals ("Plateform_3_9")) {
			coin = UnityEngine.Random.Range (1000, 4000);
				
		} else if (Application.loadedLevelName.Equals ("Plateform_0_10") ||
		           Application.loadedLevelName.Equals ("Plateform_1_10") ||
		           Application.loadedLevelName.Equals ("Plateform_2_10") ||
		           Application.loadedLevelName.Equals ("Plateform_3_10")) {
			coin = UnityEngine.Random.Range (1200, 5000);
				
		} else if (Application.loadedLevelName.Equals ("Plateform_0_11") ||
		           Application.loadedLevelName.Equals ("Plateform_1_11") ||
		           Application.loadedLevelName.Equals ("Plateform_2_11") ||
		           Application.loadedLevelName.Equals ("Plateform_3_11")) {
			coin = UnityEngine.Random.Range (1200, 5000);
				
		} else if (Application.loadedLevelName.Equals ("Plateform_0_12") ||
		           Application.loadedLevelName.Equals ("Plateform_1_12") ||
		           Application.loadedLevelName.Equals ("Plateform_2_12") ||
		           Application.loadedLevelName.Equals ("Plateform_3_12")) {
			coin = UnityEngine.Random.Range (1200, 5000);
				
		} else if (Application.loadedLevelName.Equals ("Plateform_0_13") ||
		           Application.loadedLevelName.Equals ("Plateform_1_13") ||
		           Application.loadedLevelName.Equals ("Plateform_2_13") ||
		           Application.loadedLevelName.Equals ("Plateform_3_13")) {
			coin = UnityEngine.Random.Range (1200, 5000);
				
		} else if (Application.loadedLevelName.Equals ("Plateform_0_14") ||
		           Application.loadedLevelName.Equals ("Plateform_1_14") ||
		           Application.loadedLevelName.Equals ("Plateform_2_14") ||
		           Application.loadedLevelName.Equals ("Plateform_3_14")) {
			coin = UnityEngine.Random.Range (6000, 10000);
				
		} else {
			coin = UnityEngine.Random.Range (6000, 10000);
		}
		GameObject.Find ("coinscore").GetComponent<Text>().text = "+"+coin;
		// The reward reaches the saved total through PathCalculator, which keeps running in Update
		// while the panel is up.
		fixVeriable.CoinCollect += coin;
		GameObject.Find ("TextScore").GetComponent<Text>().text =  ""+fixVeriable.CoinCollect;
	}

	/// <summary>
	/// Progress is the bike's x distance from start over the start-to-finish distance: start 0,
	/// finish 200 and bike 50 give 0.25, placing the marker at 125 on a 500-wide track and filling
	/// the bar by a quarter.
	/// </summary>
	public void PathCalculator(){
		Vector3 finish=GameObject.Find ("finishBoundari").transform.position;
		float FullPath=finish.x-GameObject.Find ("start").transform.position.x;
		Vector3 bike = GameObject.Find ("Chasis").transform.position;
		float covpath = bike.x - GameObject.Find ("start").transform.position.x;
		float percentage = covpath / FullPath;
		GameObject.Find ("fullPathBike").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (percentage * 500, 0);
		GameObject.Find ("Coverpath").GetComponent<Image> ().fillAmount = percentage;
		// Saving the coin total here means it is written to disk on every frame.
		PlayerPrefs.SetInt ("hillclimb_Collection",fixVeriable.CoinCollect);
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Saves coins before showing the panel, so hideGameOverPanal can reload the same total
	/// afterwards.
	/// </summary>
	public void showGameOverPanal(){
		Time.timeScale = 0;
		GameObject.Find ("Main Camera").GetComponent<AudioSource> ().Pause ();
		chassis.GetComponent<AudioSource>().pitch = 0;
		PlayerPrefs.SetInt ("hillclimb_Collection",fixVeriable.CoinCollect);
		PlayerPrefs.Save ();
		fixVeriable.isPause = true;
		gameOverPenal.SetActive(true);
		GameObject.Find ("Donotdestroy").GetComponent<AdmobAds> ().ShowInterstitial ();
	}	
	public void hidePausePanal(){					//hide by play button
		Time.timeScale = 1;
		fixVeriable.isPause = false;
		pausePenal.SetActive(false);
	}
	public void hideLevelUpPanal(){					// hide when pressed play button
		Time.timeScale = 1;
		// Reloads the coin total from the saved value, which already holds the level reward.
		fixVeriable.CoinCollect = PlayerPrefs.GetInt ("hillclimb_Collection");
		fixVeriable.isPause = false;
		HideButton.SetActive (true);
		levelUpPenal.SetActive(false);
	}	
	public void hideGameOverPanal(){				//hide when pressedsss play button
		Time.timeScale = 1;
		// Refilling the bar is what keeps Update from reopening the game-over panel straight away.
		bar.fillAmount = 1;
		fixVeriable.CoinCollect = PlayerPrefs.GetInt ("hillclimb_Collection");
		fixVeriable.isPause = false;
		gameOverPenal.SetActive(false);	                                                                      
	}
	public void onResume(){
		Time.timeScale = 1;
		// Restores the level music clip cached in Start and restarts it along with the engine
		// sound.
		mainCamera.GetComponent<AudioSource>().clip=gameclip;
		mainCamera.GetComponent<AudioSource>().Play ();
		fixVeriable.isPause = false;
		chassis.GetComponent<AudioSource>().Play();
		pausePenal.SetActive(false);
	}	
	public void onRestart(){
		Application.LoadLevel (Application.loadedLevel);
		mainCamera.GetComponent<AudioSource>().clip=gameclip;
		mainCamera.GetComponent<AudioSource>().Play();
		chassis.GetComponent<AudioSource>().pitch = 1;
	}
	public void onGoToMenu(){
		GameObject.Find ("Donotdestroy").GetComponent<AdmobAds>().HideBanner();
		GameObject.Find ("Donotdestroy").GetComponent<AdmobAds>().RequestBannerGamePlay();
		Application.LoadLevel ("menuScreen");
	}	
	public void onNextLevel(){
		mainCamera.GetComponent<AudioSource>().clip=gameclip;
		mainCamera.GetComponent<AudioSource>().Play();
		// The last scene in the build is not followed by another, so on the final level this only
		// restarts the music.
		if (Application.loadedLevel + 1 < Application.levelCount) {
			Application.LoadLevel (Application.loadedLevel + 1);
		}
	}
}
