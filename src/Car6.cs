/*
 * Controls a car that follows a looping waypoint route on its own or, with IsDriveUser set,
 * responds to player steering and pedals. Each AI frame resets the limits, lets GetSteer aim the
 * front wheels and possibly lower the cap, then has RunJeep drive or brake the rear wheels.
 * AccidentCheck resets a car that stays put while AI-driven, and collision callbacks toggle skid
 * and smoke on the rear tyres.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;


public class Car6 : MonoBehaviour {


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

private float maxsteer = (float)50;

private List<Transform> path;
public Transform pathGroup;
private int curentObj;
/// <summary>
/// Gate for the AI branch of Update; Car6Acc turns it off while an ENEMY or Player collider is in
/// its trigger and back on when it leaves.
/// </summary>
public bool IsRunnable;
public bool IsDriveUser;
public bool IsAccelator;
public bool IsBreak;
/// <summary>
/// Set by Car6Acc while the player is in its trigger; ResetMe does nothing while it holds.
/// </summary>
public bool AheadPlayer;

public float UserSteer;

float ResetTime = 10;
private Vector3 MyLastPosition;

public bool CarInAir;

WheelFrictionCurve FrontleftCorve;
WheelFrictionCurve FrontrightCorve;
WheelFrictionCurve RearleftCorve;
WheelFrictionCurve RearrightCorve;

float mySidewayFriction;
float myForwordFriction;
float slipSidewayFriction;
float slipForwordFriction;

WheelHit WheelHitRL;
WheelHit WheelHitRR;
WheelHit WheelHitFL;
WheelHit WheelHitFR;

// Use this for initialization

	void Start () {
	MyCarRB.centerOfMass = centerofMass1;
	GetPath();
	IsRunnable = true;
	IsDriveUser = false;
	AheadPlayer = false;
	IsBreak = false;
	MyLastPosition = transform.position;
	StartCoroutine("AccidentCheck");
		StartCoroutine(StartByMe());
	}

	IEnumerator StartByMe() {
		yield return new WaitForSeconds(1f);
		// Runs one second after Start, turning AI driving back on even if a trigger stopped it
		// meanwhile.
		IsRunnable = true;

	}
	// Update is called once per frame
	void Update () {

	// Half-second launch effect: each frame spins 8 degrees on every axis and shifts the car up
	// 0.15.
	if(CarInAir == true) 
		{
		transform.Rotate(8,8,8);
		transform.position = new Vector3(transform.position.x+.05f,transform.position.y+.15f,transform.position.z+.05f);
		}

	if(!IsDriveUser) 
		{
		if(IsRunnable == true) 
			{
			topSpeed = (float)15;
			maxTroque = (float)15;
			decellarationSpeed = (float)20;

			GetSteer();
			RunJeep();
			}
		} else if(IsDriveUser == true) 
			{
			// Player limits differ from the AI's: cap 50, torque 40, braking 40.
			topSpeed = (float)50;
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

void GetPath() {
// The list skips pathGroup, which GetComponentsInChildren includes, so only its descendants become
// waypoints.
Transform[] pathtransform = pathGroup.GetComponentsInChildren<Transform>();
path = new List<Transform>();
foreach(Transform pathT in pathtransform) 
	{
	if(pathT != pathGroup) 
		{
		 path.Add(pathT);
		}
	}
}

void GetSteer() {
// Using the car's own y keeps height out of the offset: for a waypoint 6 right and 8 ahead the
// magnitude is 10 and steer is 50 * 0.6 = 30.
Vector3 RelativeVector = transform.InverseTransformPoint(path[curentObj].position.x,transform.position.y,path[curentObj].position.z);
float newsteer = maxsteer * (RelativeVector.x/RelativeVector.magnitude);
		FrontLeftWheel.steerAngle = newsteer;
		FrontRightWheel.steerAngle = newsteer;

	// Advance only within 0.03 units; after the last waypoint the index wraps to 0.
	if(RelativeVector.magnitude <= (float).03) 
		{
		curentObj++;
		}

	if(curentObj >= path.Count) 
		{
		curentObj = 0;
		}

	// Within 0.3 units the cap falls to 7, otherwise it is 15; a waypoint 0.2 away gives 7, and
	// one 0.5 away gives 15.
	if(RelativeVector.magnitude <= (float).3) 
		{
		topSpeed = (float)7;
		} else 
			{
			topSpeed = (float)15;
			}
}

	void RunJeep() {
	speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
		if(speed <= topSpeed ) 
			{
			RearLeftWheel.motorTorque = maxTroque;
			RearRightWheel.motorTorque = maxTroque;
			RearLeftWheel.brakeTorque = (float)0;
			RearRightWheel.brakeTorque = (float)0;
			} else 
				{
				RearLeftWheel.motorTorque = (float)-1;
				RearRightWheel.motorTorque = (float)-1;
				RearLeftWheel.brakeTorque = decellarationSpeed;
				RearRightWheel.brakeTorque = decellarationSpeed;
	
				}
	}

	void DriveByUser() {
	FrontLeftWheel.steerAngle = (float)UserSteer;
	FrontRightWheel.steerAngle = (float)UserSteer;
	speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;

		// Brake input takes priority; either the IsBreak flag or the down arrow counts.
		if(IsBreak == true || Input.GetKey("down")) {

			if(RearLeftWheel.rpm > 1) {
						RearLeftWheel.brakeTorque =(float)50;
						RearRightWheel.brakeTorque =(float)50;
						}

				if(speed <= topSpeed ) 
					{
					RearLeftWheel.motorTorque =(float) maxTroque * -1;
					RearRightWheel.motorTorque =(float)  maxTroque *-1;
					// Both rear brakes test only the left wheel's rpm: forward roll above 1 gets
					// 50, while a stopped wheel gets 0 so the -40 torque reverses the car.
					RearLeftWheel.brakeTorque = RearLeftWheel.rpm > 1 ? 50 : 0;
					RearRightWheel.brakeTorque = RearLeftWheel.rpm > 1 ? 50 : 0;
					} else 
						{
						RearLeftWheel.motorTorque =(float) 0;
						RearRightWheel.motorTorque = (float) 0;
						RearLeftWheel.brakeTorque = decellarationSpeed;
						RearRightWheel.brakeTorque = decellarationSpeed;
						}
		} else if(IsAccelator == true || Input.GetKey("up")) {

			// While the car is still rolling backward, brake at 50 before forward torque can take
			// over.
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
			RearLeftWheel.motorTorque =(float) 0;
			RearRightWheel.motorTorque =(float) 0;
			RearLeftWheel.brakeTorque = decellarationSpeed;
			RearRightWheel.brakeTorque = decellarationSpeed;
			}
	}

	// Reset me from Place
	public void ResetMe() {
	// No reset while AheadPlayer is set; otherwise the car spawns at a fixed point facing 180
	// degrees, at the first waypoint, under AI control.
	if(AheadPlayer == false) 
		{
		this.transform.position = new Vector3(47.44f, -17.113f, 2.8f);
		this.transform.rotation = Quaternion.Euler(0, 180, 0);
		curentObj = 0;
		IsDriveUser = false;
		IsRunnable = true;

		}
	}

	IEnumerator AccidentCheck() {
		while(true) 
			{
			yield return new WaitForSeconds(ResetTime);
		
			// Only AI-driven cars are reset; position equality here uses Unity's approximate
			// Vector3 comparison.
			if(IsDriveUser==false) 
				{
				if(MyLastPosition == transform.position) 
					{
					ResetMe();
					}
				}
				MyLastPosition = transform.position;

			}
		}

void OnCollisionStay(Collision other) {
		
			GameObject MyTyre1 = GameObject.Find("CAR_6/police_car_tyre/RRT_wheel");
			GameObject MyTyre = GameObject.Find("CAR_6/police_car_tyre/RLT_wheel");
			CarSkidmarks newSkid =  MyTyre.GetComponent<CarSkidmarks>();
			SmokeKidders NewSmoke = MyTyre.GetComponent<SmokeKidders>();
			CarSkidmarks newSkid1 =  MyTyre1.GetComponent<CarSkidmarks>();
			SmokeKidders NewSmoke1 = MyTyre1.GetComponent<SmokeKidders>();
			
			if(RearLeftWheel.GetGroundHit(out WheelHitRL) && RearRightWheel.GetGroundHit(out WheelHitRR)) {
				// Both rear wheels must be grounded for any change; both on Road turns effects on,
				// otherwise they go off.
				if(WheelHitRL.collider.gameObject.tag == "Road" && WheelHitRR.collider.gameObject.tag == "Road") 
					{

					newSkid1.collision1();
					NewSmoke1.collision1();
					newSkid.collision1();
					NewSmoke.collision1();
					} else 
						{

						newSkid1.notCollision1();
						NewSmoke1.notCollision1();
						newSkid.notCollision1();
						NewSmoke.notCollision1();
						}
				} 
			}

void OnCollisionExit(Collision other) {
	
	 GameObject MyTyre = GameObject.Find("CAR_6/police_car_tyre/RLT_wheel");
		 CarSkidmarks newSkid =  MyTyre.GetComponent<CarSkidmarks>();
	 SmokeKidders NewSmoke = MyTyre.GetComponent<SmokeKidders>();
	 
	 
	 GameObject MyTyre1 = GameObject.Find("CAR_6/police_car_tyre/RRT_wheel");
		 CarSkidmarks newSkid1 =  MyTyre1.GetComponent<CarSkidmarks>();
	 SmokeKidders NewSmoke1 = MyTyre1.GetComponent<SmokeKidders>();
	// Leaving any collision clears skid and smoke on both rear tyres.
	newSkid1.notCollision1();
	NewSmoke1.notCollision1();
			newSkid.notCollision1();
			NewSmoke.notCollision1();
	
	
	}
}
