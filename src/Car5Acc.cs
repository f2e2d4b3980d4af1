/*
 * Trigger relay that halts the AI car found as CAR_5 when an ENEMY or Player collider enters, and
 * lets it drive on when that collider leaves; player driving disables both.
 */
using UnityEngine;

public class Car5Acc : MonoBehaviour {

private GameObject MyParent;
private Car5 PC;

	// Use this for initialization
	void Start () {
	MyParent =  GameObject.Find("CAR_5");
	PC = MyParent.GetComponent<Car5>();
	}

	void OnTriggerEnter(Collider other) {

	if(PC.IsDriveUser==false) 
		{
		if(other.tag == "ENEMY") 
			{
			PC.IsRunnable = false;
			// This brake stays in place because Car5's Update skips RunJeep while IsRunnable is
			// false.
			PC.RearLeftWheel.brakeTorque = (float)100;
			PC.RearRightWheel.brakeTorque = (float)100;
			PC.RearLeftWheel.motorTorque = (float)0;
			PC.RearRightWheel.motorTorque = (float)0;
			}

		if(other.tag == "Player") 
			{
			PC.IsRunnable = false;
			// AheadPlayer also blocks Car5's reset while the player stays inside the trigger.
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
