/*
 * Sensor trigger that stops the CAR_1 AI car, with zero motor torque and brake 100, while an ENEMY
 * or Player collider is inside, and resumes it on exit; it does nothing while the car is
 * user-driven.
 */
using UnityEngine;

public class Car1Acc : MonoBehaviour 
{
	GameObject MyParent;
	Car1 PC;
	
	void Start()
	{
		MyParent=GameObject.Find("CAR_1");
		PC=MyParent.GetComponent<Car1>();
	}
	
	void OnTriggerEnter(Collider other) 
	{
		
		if(!PC.IsDriveUser)
		{
			if (other.tag == "ENEMY") 
			{
				PC.IsRunnable=false;
				PC.RearLeftWheel.brakeTorque=100f;
				PC.RearRightWheel.brakeTorque=100f;
				
				PC.RearLeftWheel.motorTorque=0f;
				PC.RearRightWheel.motorTorque=0f;
			}
			
			if (other.tag == "Player") 
			{
				PC.IsRunnable=false;
				// Also blocks Car1.ResetMe while the player is ahead.
				PC.AheadPlayer=true;
				PC.RearLeftWheel.brakeTorque=100f;
				PC.RearRightWheel.brakeTorque=100f;
				
				PC.RearLeftWheel.motorTorque=0f;
				PC.RearRightWheel.motorTorque=0f;
			}
		}
	}
	
	void OnTriggerExit(Collider other)
	{
		if(!PC.IsDriveUser)
		{
			if (other.tag == "ENEMY") 
			{
				PC.IsRunnable=true;
			}
			
			if (other.tag == "Player") 
			{
				PC.IsRunnable=true;
				PC.AheadPlayer=false;
			}
		}
	}
}
