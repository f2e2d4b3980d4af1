/*
 * Stops CAR_3's AI driving while an ENEMY- or Player-tagged collider occupies this object's
 * trigger and restarts it when that collider leaves; does nothing while the user drives.
 */
using UnityEngine;

public class Car3Acc : MonoBehaviour {
	
	GameObject MyParent;
	Car3 PC;
	
	// Use this for initialization
	void Start () {
		
		MyParent = GameObject.Find("CAR_3");
		PC = MyParent.GetComponent<Car3>();
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(PC.IsDriveUser == false )
		{
			if(other.tag == "ENEMY")
			{
				PC.IsRunnable = false;
				PC.RearLeftWheel.brakeTorque = 100;
				PC.RearRightWheel.brakeTorque = 100;
				PC.RearLeftWheel.motorTorque = 0;
				PC.RearRightWheel.motorTorque = 0;
			}



			if(other.tag == "Player")
			{
				// AheadPlayer also keeps ResetMe from moving the car while the player is near.
				PC.IsRunnable = false;
				PC.AheadPlayer = true;
				PC.RearLeftWheel.brakeTorque = 100;
				PC.RearRightWheel.brakeTorque = 100;
				PC.RearLeftWheel.motorTorque = 0;
				PC.RearRightWheel.motorTorque = 0;
			}


			
		}	
	}
	
	void OnTriggerExit(Collider other)
	{
		if(PC.IsDriveUser == false )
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
