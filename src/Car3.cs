/*
 * Controls one vehicle that either follows a looping waypoint route or obeys player input, using
 * four wheel colliders with drive and brakes on the rear pair. Start builds the route and starts a
 * watchdog coroutine that resets a stuck car. Update chooses the mode from IsDriveUser; AI mode
 * also requires IsRunnable, which the matching trigger script toggles. GetSteer turns the front
 * wheels and sets the speed cap that RunJeep applies. Collision callbacks switch rear tyre skid
 * and smoke effects depending on Road-tagged ground under both rear wheels.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Car3 : MonoBehaviour {
	
	public float speed;
	float currentSpeed1;
	private float currentSpeed;
	public Vector3 centerofMass1;
	public Rigidbody MyCarRB;

	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public WheelCollider RearLeftWheel;
	public WheelCollider RearRightWheel;
		
	/// <summary>
	/// Route waypoints collected by GetPath; curentObj is the index being steered toward.
	/// </summary>
	List<Transform> path;
	public Transform pathGroup;

	int curentObj;
	public bool IsRunnable;
	public bool IsDriveUser;
	public bool IsAccelator;
	public bool IsBreak;
	/// <summary>
	/// Set by the trigger script while a player is close; blocks ResetMe.
	/// </summary>
	public bool AheadPlayer;
	public float UserSteer;
		
	Vector3 MyLastPosition;
	
	public bool CarInAir;
	WheelFrictionCurve FrontleftCorve;
	WheelFrictionCurve FrontrightCorve;
	WheelFrictionCurve RearleftCorve;
	WheelFrictionCurve RearrightCorve;
	
	float mySidewayFriction;
	float myForwordFriction;
	float slipSidewayFriction;
	float slipForwordFriction;



	/// <summary>
	/// Caps are km/h; Update overwrites these three every frame before driving code uses them.
	/// </summary>
	private float maxTroque = 15.0f;
	private float topSpeed = 10.0f;
	private float decellarationSpeed = 20f;
	private float maxsteer = 50f;

    float ResetTime = 10.0f;


    WheelHit WheelHitRL;
    WheelHit WheelHitRR;
    WheelHit WheelHitFL;
    WheelHit WheelHitFR;



		// Use this for initialization
		void Start () {
        MyCarRB.centerOfMass = centerofMass1;
		// Must precede the first Update, since GetSteer reads path.
		GetPath();
		IsRunnable = true;
		IsDriveUser = false;
		AheadPlayer = false;
		IsBreak = false;
		MyLastPosition = transform.position;
		StartCoroutine("AccidentCheck");
		StartCoroutine(StartByMe());
		}
		
		/// <summary>
		/// Restores IsRunnable one second after Start, even if a trigger cleared it meanwhile.
		/// </summary>
		IEnumerator StartByMe()
		{
			yield return new WaitForSeconds(1);
			IsRunnable = true;	
		}
		
		void Update()
		{
            // Per-frame spin and lift, so the half-second effect grows with frame rate: about 30
            // frames at 60 fps, 240 degrees per axis and 4.5 units up.
            if (CarInAir)
            {
                transform.Rotate(8.0f, 8.0f, 8.0f);
                transform.position = new Vector3(transform.position.x + 0.05f, transform.position.y + 0.15f, transform.position.z + 0.05f);
            }

			if(IsDriveUser == false)
			{
				if(IsRunnable == true)
				{
					// Reset before GetSteer, which may drop topSpeed to 7, so RunJeep uses the
					// lowered cap.
					topSpeed = 15.0f;
					maxTroque = 15.0f;
					decellarationSpeed = 20f;

					GetSteer();
					RunJeep();		
				}
			}
			else if(IsDriveUser == true ){

				topSpeed = 40.0f;
				maxTroque = 30.0f;
				decellarationSpeed = 40f;
				DriveByUser();
				PlayAreaUIControl.MeDrive = true;
			}
            
		}

        /// <summary>
        /// Repeated calls overlap; the earliest finishing timer clears CarInAir.
        /// </summary>
        public void InAirAnim()
        {
            CarInAir = true;
            StartCoroutine(CarInAirAnimStop());
        }

        IEnumerator CarInAirAnimStop()
        {
            yield return new WaitForSeconds(0.5f);
            CarInAir = false;
        }

        void GetPath()
        {

            // The returned array also holds pathGroup itself, which is excluded; nested children
            // stay in hierarchy order.
            Transform[] Path1 = pathGroup.GetComponentsInChildren<Transform>();
            path = new List<Transform>();

            for (int I = 0; I < Path1.Length; I++)
            {
                if (Path1[I] != pathGroup)
                {
                    path.Add(Path1[I]);
                }
            }
        }
	
	void GetSteer()
	{
		
		// Flattening to the car's height keeps the target level; x/magnitude is the sine of the
		// bearing, so a target 4 right and 3 ahead gives 0.8 and a 40 degree steer. Requires a
		// non-empty path.
		Vector3 RelativevectorA = transform.InverseTransformPoint(new Vector3(path[curentObj].position.x,transform.position.y, path[curentObj].position.z));
		
		float Ftemp = (maxsteer*(RelativevectorA.x/RelativevectorA.magnitude));
			
			FrontLeftWheel.steerAngle = Ftemp;
			FrontRightWheel.steerAngle = Ftemp;

			// Advancing after steering means the new waypoint is aimed at next frame; past the end
			// it wraps to 0.
			if(RelativevectorA.magnitude <= 0.03f)
			{
				curentObj++;
			}
			
			if(curentObj >= path.Count)
			{
				curentObj = 0;
			}

            // Close to the waypoint, within 0.3 units, the cap falls to 7 km/h.
            if (RelativevectorA.magnitude <= 0.3f)
            {
                topSpeed = 7.0f;
            }

            else
            {
                topSpeed = 15.0f;
            }


	}

	void RunJeep()
	{
        // Conversion to km/h: 3 m/s is 10.8 km/h, under 15, so full AI torque with no brake.
        speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
        if (speed <= topSpeed)
        {
            RearLeftWheel.motorTorque = maxTroque;
            RearRightWheel.motorTorque = maxTroque;
            RearLeftWheel.brakeTorque = 0;
            RearRightWheel.brakeTorque = 0;
        }
		else
		{
			RearLeftWheel.motorTorque = -1;
			RearRightWheel.motorTorque = -1;
			RearLeftWheel.brakeTorque =decellarationSpeed;
			RearRightWheel.brakeTorque = decellarationSpeed;
		}
	}

	/// <summary>
	/// Brake input has priority over accelerate. Each direction first brakes against opposite wheel
	/// spin, then drives; no input means coasting with decellarationSpeed braking. Rear-left rpm
	/// decides both rear brakes.
	/// </summary>
	void DriveByUser()
	{
		//Steer
		    FrontLeftWheel.steerAngle = UserSteer;
			FrontRightWheel.steerAngle = UserSteer;
            speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
			if(IsBreak || Input.GetKey("down"))
			{
                if (RearLeftWheel.rpm > 1)
                {

                    RearLeftWheel.brakeTorque = 50;
                    RearRightWheel.brakeTorque = 50;
                }

				// Reverse torque with 50 braking while still rolling forward, so the car halts
				// before reversing.
				if(speed <= topSpeed)
				{
					RearLeftWheel.motorTorque = (maxTroque * -1);
					RearRightWheel.motorTorque = (maxTroque*-1);
					RearLeftWheel.brakeTorque = RearLeftWheel.rpm > 1 ? 50 : 0;
					RearRightWheel.brakeTorque = RearLeftWheel.rpm > 1 ? 50 : 0;

                    
				}

				else
				{
					RearLeftWheel.motorTorque = 0;
					RearRightWheel.motorTorque = 0;
					RearLeftWheel.brakeTorque =decellarationSpeed;
					RearRightWheel.brakeTorque = decellarationSpeed;
				}
			}

			else if(IsAccelator || Input.GetKey("up")){


                // Wheels spinning backward below -1 rpm are braked before forward drive wins.
                if (RearLeftWheel.rpm < -1)
                {

                    RearLeftWheel.brakeTorque = 50;
                    RearRightWheel.brakeTorque = 50;
                }

				if(speed <= topSpeed)
				{
					RearLeftWheel.motorTorque = (maxTroque*1);
					RearRightWheel.motorTorque = (maxTroque*1);
					RearLeftWheel.brakeTorque = RearLeftWheel.rpm < -1 ? 50 : 0;
					RearRightWheel.brakeTorque = RearLeftWheel.rpm < -1 ? 50 : 0;

                   
				}

				else
				{
					RearLeftWheel.motorTorque = 0;
					RearRightWheel.motorTorque = 0;
					RearLeftWheel.brakeTorque =decellarationSpeed;
					RearRightWheel.brakeTorque = decellarationSpeed;
				}
			}
			
			else
			{
				RearLeftWheel.motorTorque = 0;
				RearRightWheel.motorTorque = 0;
				RearLeftWheel.brakeTorque = decellarationSpeed;
				RearRightWheel.brakeTorque = decellarationSpeed;
			}
	}

	
	/// <summary>
	/// Fixed spawn pose for this car; route restarts from the first waypoint in AI mode.
	/// </summary>
	public  void ResetMe()
	{
		if(AheadPlayer == false)
		{
			transform.position = new Vector3(15.67f, -16.722f, 51.019f);
			transform.rotation = Quaternion.Euler(0, 90.0f, 0);
			curentObj = 0;
			IsDriveUser = false;
			IsRunnable = true;
		}
	}
	
	/// <summary>
	/// Resets an AI-driven car that has not moved between two samples ResetTime seconds apart; each
	/// tick takes a new sample.
	/// </summary>
	IEnumerator AccidentCheck()
	{
		while(true)
		{
			yield return new WaitForSeconds(ResetTime);
			
			if(IsDriveUser == false)
			{
				if(MyLastPosition == transform.position)
				{
					ResetMe();
				}
			}
			
			MyLastPosition = transform.position;
		}
	}




    /// <summary>
    /// Looks up the rear tyres under CAR_3/truck2_tyre every physics step of contact; they must
    /// exist with both effect components. Both rear wheels must touch ground for any call, and both
    /// must be on Road for effects on.
    /// </summary>
    void OnCollisionStay(Collision other)
    {
        GameObject tyreRight = GameObject.Find("CAR_3/truck2_tyre/RRT_wheel");
        GameObject tyreLeft = GameObject.Find("CAR_3/truck2_tyre/RLT_wheel");

        CarSkidmarks CarSkidmarksrightleft = tyreLeft.GetComponent<CarSkidmarks>();
        SmokeKidders CarsmokerightLeft = tyreLeft.GetComponent<SmokeKidders>();

        CarSkidmarks CarSkidmarksright = tyreRight.GetComponent<CarSkidmarks>();
        SmokeKidders Carsmokeright = tyreRight.GetComponent<SmokeKidders>();

        if (RearLeftWheel.GetGroundHit(out WheelHitRL) && RearRightWheel.GetGroundHit(out WheelHitRR))
        {

            if (WheelHitRL.collider.gameObject.tag == "Road" && WheelHitRR.collider.gameObject.tag == "Road")
            {
                CarSkidmarksright.collision1();
                Carsmokeright.collision1();

                CarSkidmarksrightleft.collision1();
                CarsmokerightLeft.collision1();

            }

            else
            {
                CarSkidmarksright.notCollision1();
                Carsmokeright.notCollision1();

                CarSkidmarksrightleft.notCollision1();
                CarsmokerightLeft.notCollision1();
            }
        }
    }

    /// <summary>
    /// Ending any contact switches all four effects off, regardless of remaining contacts.
    /// </summary>
    void OnCollisionExit(Collision other)
    {

        GameObject tyreLeft = GameObject.Find("CAR_3/truck2_tyre/RLT_wheel");
        CarSkidmarks CarSkidmarksrightleft = tyreLeft.GetComponent<CarSkidmarks>();
        SmokeKidders CarsmokerightLeft = tyreLeft.GetComponent<SmokeKidders>();

        GameObject tyreRight = GameObject.Find("CAR_3/truck2_tyre/RRT_wheel");
        CarSkidmarks CarSkidmarksright = tyreRight.GetComponent<CarSkidmarks>();
        SmokeKidders Carsmokeright = tyreRight.GetComponent<SmokeKidders>();


        CarSkidmarksright.notCollision1();
        Carsmokeright.notCollision1();

        CarSkidmarksrightleft.notCollision1();
        CarsmokerightLeft.notCollision1();
    }
}
