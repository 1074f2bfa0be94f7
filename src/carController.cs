/*
 * Drives every WheelJoint2D on this object from the UI's race and brake flags, after setting
 * shared top motor speeds by vehicle name.
 */
using UnityEngine;

public class carController : MonoBehaviour {
	JointMotor2D raceMoter,breakMoter;
	// Use this for initialization
	void Awake(){
		// Each name check is independent, so a name that matches several checks gets the values of
		// the last match.
		if(gameObject.name.Contains("RacingCar")){
			fixVeriable.topMotorRacingSpeed=-2700;
			fixVeriable.topMotorBreakingSpeed=2700;
		}
		if(gameObject.name.Contains("bike")){
			fixVeriable.topMotorRacingSpeed=-2700;
			fixVeriable.topMotorBreakingSpeed=2700;
		}
		if(gameObject.name.Contains("Tractor")){
			fixVeriable.topMotorRacingSpeed=-2600;
			fixVeriable.topMotorBreakingSpeed=2600;
		}
	}
	
	// Use this for initialization
	void Start () {
	     // JointMotor2D is a struct, so both fields are copies of the first joint's motor that
	     // differ only in speed: -3100 for race and +3100 for brake.
	     raceMoter=GetComponent<WheelJoint2D>().motor;
		 raceMoter.motorSpeed=-3100;

	     breakMoter=GetComponent<WheelJoint2D>().motor;
		breakMoter.motorSpeed=3100;
	}
	
	// Update is called once per frame
	void Update () {
		if(GameObject.Find("uicontroller").GetComponent<UiScript>().race){
			foreach(WheelJoint2D wheel2D in this.GetComponents<WheelJoint2D>()){
				wheel2D.motor=raceMoter;
				wheel2D.useMotor=true;
			}
		}else if(GameObject.Find("uicontroller").GetComponent<UiScript>().breaks){
			foreach(WheelJoint2D wheel2D in this.GetComponents<WheelJoint2D>()){
				wheel2D.motor=breakMoter;
				wheel2D.useMotor=true;
			}
		}else{
			// With neither flag set the motor is released, so the wheels turn freely.
			foreach(WheelJoint2D wheel2D in this.GetComponents<WheelJoint2D>()){
				wheel2D.useMotor=false;
			}
		}
	}
}
