/*
 * Player-only car with no AI: Update does nothing until other code sets IsDriveUser true, then
 * applies the limits and calls DriveByUser each frame. DriveByUser maps steering, flags and arrow
 * keys onto rear-wheel torque and brakes. ResetMe returns the car to a fixed spot and drops player
 * control.
 */
using UnityEngine;
using System.Collections;

public class Car7 : MonoBehaviour {

public float speed;
	float currentSpeed1;
	private float maxTroque = (float)15; 
	private float topSpeed = (float)10;
	private float decellarationSpeed = (float)20;
	float currentSpeed;

	public Vector3 centerofMass1;

	public Rigidbody MyCarRB;
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public WheelCollider RearLeftWheel;
	public WheelCollider RearRightWheel;

public bool IsDriveUser;
public bool IsAccelator;
public bool IsBreak;

public float UserSteer;

public bool CarInAir;

// Use this for initialization
void Start () {
MyCarRB.centerOfMass = centerofMass1;
// Starts parked: nothing drives it until IsDriveUser is set.
IsDriveUser = false;
IsBreak = false;
}

void Update() {

if(CarInAir == true) 
	{
	transform.Rotate(8,8,8);
	transform.position = new Vector3(transform.position.x+.05f,transform.position.y+.15f,transform.position.z+.05f);
	}

if(IsDriveUser == true)  
	{
	// The highest cap of these cars, 70 on the speed readout, with torque 40 and braking 40.
	topSpeed = (float)70;
	maxTroque = (float)40;
	decellarationSpeed = (float)40;

	DriveByUser ();
	PlayAreaUIControl.MeDrive = true;
	}
}

public void InAirAnim() {
CarInAir = true;
StartCoroutine (CarInAirAnimStop ());
}

	IEnumerator CarInAirAnimStop() {
	yield return new WaitForSeconds(.5f);
		CarInAir = false;	
	}

void DriveByUser() {
FrontLeftWheel.steerAngle = (float)UserSteer;
FrontRightWheel.steerAngle = (float)UserSteer;
// Speed readout is velocity times 3.6: 10 units per second shows 36, compared against the cap of
// 70.
speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;

if(IsBreak==true || Input.GetKey("down") ) 
	{

		if(RearLeftWheel.rpm > 1) {
					RearLeftWheel.brakeTorque =(float)50;
					RearRightWheel.brakeTorque =(float)50;
					}
		if(speed <= topSpeed ) 
			{
			RearLeftWheel.motorTorque =(float) maxTroque * -1;
			RearRightWheel.motorTorque =(float)  maxTroque *-1;
			// Rear brakes key off the left wheel's rpm: over 1 means it is still rolling forward,
			// so brake at 50 before the reverse torque takes over.
			RearLeftWheel.brakeTorque = RearLeftWheel.rpm > 1 ? 50 : 0;
			RearRightWheel.brakeTorque = RearLeftWheel.rpm > 1 ? 50 : 0;
			} else 
				{
				RearLeftWheel.motorTorque =(float) 0;
				RearRightWheel.motorTorque = (float) 0;
				RearLeftWheel.brakeTorque = decellarationSpeed;
				RearRightWheel.brakeTorque = decellarationSpeed;
				}
	} else if(IsAccelator == true || Input.GetKey("up")) 
		{
		if(RearLeftWheel.rpm < -1) {
					RearLeftWheel.brakeTorque = (float)50;
					RearRightWheel.brakeTorque = (float)50;
					}
		if(speed <= topSpeed ) 
			{
			RearLeftWheel.motorTorque = (float) maxTroque * 1;
			RearRightWheel.motorTorque = (float) maxTroque * 1;
			RearLeftWheel.brakeTorque = RearLeftWheel.rpm < -1 ? 50 : 0;
			RearRightWheel.brakeTorque = RearLeftWheel.rpm < -1 ? 50 : 0;
			} else 
				{
				RearLeftWheel.motorTorque = (float) 0;
				RearRightWheel.motorTorque = (float) 0;
				RearLeftWheel.brakeTorque = decellarationSpeed;
				RearRightWheel.brakeTorque = decellarationSpeed;
				}
		} else 
			{
			// With no input, the car coasts down under a brake of 40.
			RearLeftWheel.motorTorque =(float) 0;
			RearRightWheel.motorTorque =(float) 0;
			RearLeftWheel.brakeTorque = decellarationSpeed;
			RearRightWheel.brakeTorque = decellarationSpeed;
			}
	}

	// Reset me from Place
	public void ResetMe() {
		// Unlike the AI cars there is no AheadPlayer guard; the car always teleports and player
		// control ends.
		this.transform.position = new Vector3(-19.43f,2.389f, -38.84f);
		this.transform.rotation = Quaternion.Euler(0, 0, 0);
		IsDriveUser = false;

	}
}
