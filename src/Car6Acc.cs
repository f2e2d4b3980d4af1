/*
 * Stops the CAR_6 AI car with full braking while an ENEMY or Player tagged collider is inside this
 * trigger, and resumes it on exit; none of this runs while the player drives.
 */
using UnityEngine;

public class Car6Acc : MonoBehaviour {

private GameObject MyParent;
private Car6 PC;

	// Use this for initialization
	void Start () {
	MyParent =  GameObject.Find("CAR_6");
	PC = MyParent.GetComponent<Car6>();
	}

	void OnTriggerEnter(Collider other) {

	if(PC.IsDriveUser==false) 
		{
		if(other.tag == "ENEMY") 
			{
			PC.IsRunnable = false;
			PC.RearLeftWheel.brakeTorque = (float)100;
			PC.RearRightWheel.brakeTorque = (float)100;
			PC.RearLeftWheel.motorTorque = (float)0;
			PC.RearRightWheel.motorTorque = (float)0;
			}

		if(other.tag == "Player") 
			{
			PC.IsRunnable = false;
			// Flagging AheadPlayer keeps Car6's ResetMe from teleporting the car while the player
			// stays in the trigger.
			PC.AheadPlayer = true;
			PC.RearLeftWheel.brakeTorque = (float)100;
			PC.RearRightWheel.brakeTorque = (float)100;
			PC.RearLeftWheel.motorTorque = (float)0;
			PC.RearRightWheel.motorTorque = (float)0;
			}
		}
	}

	//Exit
	void OnTriggerExit(Collider other) {
	if(PC.IsDriveUser==false) 
		{
		if(other.tag == "ENEMY") 
			{
			PC.IsRunnable = true;
			}

		if(other.tag == "Player") 
			{
			PC.IsRunnable = true;
			PC.AheadPlayer = false;
			}
		}
	}

}
