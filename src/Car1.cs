/*
 * Drives a wheel-collider car in one of two modes, picked each frame by IsDriveUser. In AI mode it
 * steers toward waypoints taken from pathGroup's children and holds a speed cap. In user mode it
 * follows UserSteer and either the IsAccelator and IsBreak flags or the arrow keys. Torque and
 * brakes go only to the rear wheels, and steering only to the front. A coroutine resets a stalled
 * AI car, and collision callbacks switch skid and smoke effects on the rear wheels according to
 * the Road tag.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Car1 : MonoBehaviour
{
	/// <summary>
	/// Speed in km/h, from Rigidbody velocity magnitude times 3.6, so 5 m/s reads 18; direction is
	/// ignored, so reversing also counts as positive.
	/// </summary>
	public float speed;
	float currentSpeed1;
	float currentSpeed;
	
	public Vector3 centerofMass1;
	public Rigidbody MyCarRB;
	
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public WheelCollider RearLeftWheel;
	public WheelCollider RearRightWheel;	
	
	List<Transform> path;
	public Transform pathGroup;
	
	/// <summary>
	/// Index of the waypoint being steered toward; GetSteer advances it and wraps it back to 0
	/// after the last one.
	/// </summary>
	int curentObj;
	
	public bool IsRunnable;
	public bool IsDriveUser;
	public bool IsAccelator;
	public bool IsBreak;
	
	/// <summary>
	/// Car1Acc sets this while a Player collider is in front; ResetMe does nothing while it is
	/// true.
	/// </summary>
	public bool AheadPlayer;
	public float UserSteer;
	
	Vector3 MyLastPosition;
	public  bool CarInAir;
	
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
	
	/// <summary>
	/// Update overwrites these every frame for the active mode (AI 15/15/20, user 30/30/40), and
	/// GetSteer can then lower topSpeed.
	/// </summary>
	float maxTroque=15f;
	float topSpeed=10f;
	float decellarationSpeed=20f;
	float maxsteer=50f;

	float ResetTime=10f;
	
	void  Start ()
	{
		
		MyCarRB.centerOfMass = centerofMass1;
		GetPath();
		IsRunnable=true;
		IsDriveUser=false;
		AheadPlayer=false;
		IsBreak=false;
		MyLastPosition = transform.position;

		StartCoroutine("AccidentCheck");

		// Sets IsRunnable again after one second, which resumes AI driving if a trigger cleared it
		// in the meantime.
		StartCoroutine(StartByMe());
	}
	
	IEnumerator StartByMe()
	{
		yield return new WaitForSeconds(1);
		IsRunnable=true;
	}
	void  Update ()
	{
		if(CarInAir)
		{
			// These amounts are per frame and not scaled by Time.deltaTime: at 60 fps the 0.5 s
			// window is about 30 frames, lifting the car about 4.5 units and spinning it 240
			// degrees on each axis.
			transform.Rotate(8f,8f,8f);
			transform.position = new Vector3(transform.position.x+0.05f,transform.position.y+0.15f,transform.position.z+0.05f);
		}
		if(!IsDriveUser)
		{
			
			if(IsRunnable)
			{
				topSpeed=15f;
				maxTroque=15f;
				decellarationSpeed=20f;
				GetSteer();
				RunJeep();
			}
		}
		else if(IsDriveUser)
		{
			topSpeed=30f;
			maxTroque=30f;
			decellarationSpeed=40f;
			
			DriveByUser();
			
			PlayAreaUIControl.MeDrive=true;
		}
	}
	
	public void InAirAnim()
	{
		CarInAir=true;
	
		StartCoroutine(CarInAirAnimStop());
	}
	
	IEnumerator CarInAirAnimStop()
	{
		yield return new WaitForSeconds(0.5f);
		CarInAir=false;
	}
	
	void  GetPath ()
	{
		Transform[] path1 =pathGroup.GetComponentsInChildren<Transform>();
		path=new List<Transform>();
		foreach( Transform path2 in path1)
		{
			if(path2!=pathGroup)
			{
				path.Add(path2);
			}
		}
	}
	
	void  GetSteer ()
	{
		// The waypoint is projected to the car's own height so only the horizontal offset counts;
		// in car space x is sideways and z is forward.
		Vector3 RelativeVectorCurrent =transform.InverseTransformPoint(path[curentObj].position.x,transform.position.y,path[curentObj].position.z);
		// Scales maxsteer by the sine of the angle to the waypoint: a local offset of (3, 0, 4)
		// gives 50 * 3/5 = 30 degrees.
		float newsteer= (maxsteer *(RelativeVectorCurrent.x/RelativeVectorCurrent.magnitude));
		FrontLeftWheel.steerAngle=newsteer;
		FrontRightWheel.steerAngle=newsteer;
		// A waypoint counts as reached only within 0.03 units, and inside 0.3 units the cap below
		// drops to 7 km/h.
		if(RelativeVectorCurrent.magnitude <=0.03f)
		{
			curentObj++;
		}
		if( curentObj>=path.Count)
		{
			curentObj=0;
		}
		if(RelativeVectorCurrent.magnitude <=0.3f)
		{
			topSpeed=7f;
		}
		else
		{
			topSpeed=15f;
		}
	}
	
	void  RunJeep ()
	{
		speed = GetComponent<Rigidbody>().velocity.magnitude *3.6f;
		
		// Below the cap the rear wheels are driven. Above it they get a slight reverse torque plus
		// braking, so with topSpeed 15 a car at 16 km/h gets brake torque 20.
		if(speed<=topSpeed)
		{
			RearLeftWheel.motorTorque=maxTroque;
			RearRightWheel.motorTorque=maxTroque;	
			
			RearLeftWheel.brakeTorque=0f;
			RearRightWheel.brakeTorque=0f;	
		}
		else
		{
			RearLeftWheel.motorTorque=-1f;
			RearRightWheel.motorTorque=-1f;
			RearLeftWheel.brakeTorque=decellarationSpeed;
			RearRightWheel.brakeTorque=decellarationSpeed;
		}
	}
	void  DriveByUser ()
	{
		FrontLeftWheel.steerAngle=UserSteer;
		FrontRightWheel.steerAngle=UserSteer;
		
		speed = GetComponent<Rigidbody>().velocity.magnitude *3.6f;
		
		// Braking wins when brake and accelerate are both held.
		if(IsBreak || Input.GetKey("down"))
		{
			
			// Positive rpm means the wheels still roll forward, so they are braked at 50 until
			// that stops, and reverse torque then takes over; both rear brakes follow the left
			// wheel's rpm.
			if(RearLeftWheel.rpm>1f)
			{
				RearLeftWheel.brakeTorque=50f;
				RearRightWheel.brakeTorque=50f;
			}
			
			if(speed<=topSpeed)
			{
				RearLeftWheel.motorTorque=maxTroque*-1f;
				RearRightWheel.motorTorque=maxTroque*-1f;	
				
				RearLeftWheel.brakeTorque=RearLeftWheel.rpm>1f ? 50f : 0f;
				RearRightWheel.brakeTorque=RearLeftWheel.rpm>1f ? 50f : 0f;	
			}
			else
			{
				RearLeftWheel.motorTorque=0;
				RearRightWheel.motorTorque=0;
				RearLeftWheel.brakeTorque=decellarationSpeed;
				RearRightWheel.brakeTorque=decellarationSpeed;
			}
		}
		
		else if(IsAccelator|| Input.GetKey("up"))
		{
			if(RearLeftWheel.rpm<-1f)
			{
				RearLeftWheel.brakeTorque=50f;
				RearRightWheel.brakeTorque=50f;
			}
			
			if(speed<=topSpeed)
			{
				RearLeftWheel.motorTorque=maxTroque*1f;
				RearRightWheel.motorTorque=maxTroque*1f;	
					
				RearLeftWheel.brakeTorque=RearLeftWheel.rpm<-1f ? 50f : 0f;
				RearRightWheel.brakeTorque=RearLeftWheel.rpm<-1f ? 50f : 0f;	
			}
			else
			{
				RearLeftWheel.motorTorque=0f;
				RearRightWheel.motorTorque=0f;
				RearLeftWheel.brakeTorque=decellarationSpeed;
				RearRightWheel.brakeTorque=decellarationSpeed;
			}
		}
		
		else
		{
			RearLeftWheel.motorTorque=0;
			RearRightWheel.motorTorque=0;
			RearLeftWheel.brakeTorque=decellarationSpeed;
			RearRightWheel.brakeTorque=decellarationSpeed;
		}
	}

	public void ResetMe()
	{
		// Teleports the car to a fixed spawn point with zero rotation and restarts the path at
		// waypoint 0; Rigidbody velocity is left as it is.
		if(!AheadPlayer)
		{
			transform.position=new Vector3 (-52.02f,-16.681f,-49.01f);
			transform.rotation=Quaternion.Euler(0f,0f,0f);
			curentObj=0;
			
			IsDriveUser=false;
			IsRunnable=true;
		}
	}
	
	IEnumerator AccidentCheck()
	{
		while(true)
		{
			yield return new WaitForSeconds(ResetTime);
			// Unity's Vector3 equality allows a tiny tolerance, so only a car that has essentially
			// not moved during the last ResetTime seconds is reset.
			if (!IsDriveUser && MyLastPosition == transform.position)
			{
				ResetMe();
			}
			
			MyLastPosition = transform.position;
		}
	}
	
void OnCollisionStay(Collision other)
	{
		GameObject other1 = GameObject.Find ("CAR_1/truck_tyre/RRT_wheel");


		GameObject other2 = GameObject.Find ("CAR_1/truck_tyre/RLT_wheel");
		CarSkidmarks other22 = other2.GetComponent<CarSkidmarks>();
		SmokeKidders other3 = other2.GetComponent<SmokeKidders> ();

		CarSkidmarks other11 = other1.GetComponent<CarSkidmarks>();
		SmokeKidders other33 = other1.GetComponent<SmokeKidders> ();

		// Effects change only when both rear wheels touch ground: they turn on if both surfaces
		// are tagged Road and off otherwise. With a wheel in the air nothing changes.
		if (RearLeftWheel.GetGroundHit (out WheelHitRL) && RearRightWheel.GetGroundHit (out WheelHitRR))
		{
			if (WheelHitRL.collider.gameObject.tag == "Road" && WheelHitRR.collider.gameObject.tag == "Road")
			{
				other11.collision1 ();
				other33.collision1 ();


				other22.collision1 ();
				other3.collision1 ();
			}
			else
			{
				other11.notCollision1 ();
				other33.notCollision1 ();
				
				
				other22.notCollision1 ();
				other3.notCollision1 ();
			}
		}
	}
	
void OnCollisionExit(Collision other)
{
		GameObject other2 = GameObject.Find ("CAR_1/truck_tyre/RLT_wheel");
		CarSkidmarks other22 = other2.GetComponent<CarSkidmarks>();
		SmokeKidders other3 = other2.GetComponent<SmokeKidders> ();

		GameObject other1 = GameObject.Find ("CAR_1/truck_tyre/RRT_wheel");
		CarSkidmarks other11 = other1.GetComponent<CarSkidmarks>();
		SmokeKidders other33 = other1.GetComponent<SmokeKidders> ();

		other11.notCollision1 ();
		other33.notCollision1 ();


		other22.notCollision1 ();
		other3.notCollision1 ();
	}
}
