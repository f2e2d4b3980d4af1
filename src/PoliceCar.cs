/*
 * Drives a car with wheel colliders, either by itself along a looping chain of waypoints or from
 * player input, and counts the hits it takes. Start sets the centre of mass, builds the waypoint
 * list and starts two coroutines: one lets the car move after one second, and the other checks
 * every few seconds whether it is stuck. Each Update reads IsDriveUser to pick a mode. In
 * self-driving mode GetSteer aims the front wheels and RunJeep applies torque or brake to all four
 * wheels. In user mode DriveByUser steers from UserSteer and drives the rear wheels from the arrow
 * keys or the IsAccelator and IsBreak flags. Collisions and triggers lower counters and health,
 * and a counter reaching zero shows the MissionFailed canvas and stops time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
public class PoliceCar : MonoBehaviour
{

	/// <summary>
	/// Holds speed in km/h (rigidbody speed in m/s × 3.6). RunJeep and DriveByUser recompute it,
	/// and in user mode Update copies it to BGSound.
	/// </summary>
	public float speed;                // The final speed of the car.
	private float currentSpeed1;   // The current speed of the car.
	private float currentSpeed;
	public Vector3 centerofMass1;      // The center of mass of the car.
	/// <summary>
	/// maxTroque, topSpeed and decellarationSpeed are overwritten on every Update for the current
	/// mode: 100/15/20 when self-driving and 750/30/40 when the user drives. GetSteer then lowers
	/// topSpeed to 10 near a waypoint.
	/// </summary>
	public float maxTroque=10;
	private float topSpeed=10;
	private float decellarationSpeed=50;
	public Rigidbody MyCarRB;

	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public WheelCollider RearLeftWheel;
	public WheelCollider RearRightWheel;



	/// <summary>
	/// GetComponentsInChildren includes pathGroup's own transform, so index 0 is the group itself
	/// and the waypoints proper start at index 1.
	/// </summary>
	public List< Transform > path;
	public Transform pathGroup;
	/// <summary>
	/// Index into path of the current target. It starts at 1, and both the wrap in GetSteer and
	/// ResetMe return it to 1.
	/// </summary>
	public int curentObj = 1;
	private float  maxsteer = 50.0f;

	/// <summary>
	/// Stays false until StartByMe sets it one second after Start. Until then, self-driving mode
	/// holds the car with its brakes.
	/// </summary>
	public bool IsRunnable;      // Control the movement of the car.
	public bool IsDriveUser;
	public bool IsAccelator;
	public bool IsBreak;
	public bool AheadPlayer;

	/// <summary>
	/// Used directly as the front-wheel steer angle in degrees while the user drives.
	/// </summary>
	public float UserSteer;


	/// <summary>
	/// Set true for 0.5 s by InAirAnim. While it is true, Update spins and lifts the car each
	/// frame.
	/// </summary>
	public bool CarInAir;
	private float ResetTime=5f;
	private Vector3 MyLastPosition;
	 

	 
	public Transform[] path_objs;
	 

	public bool Runnable; 
	/// <summary>
	/// Five RPG hits at 20 damage each add up to 100, so the fifth hit empties health and ends the
	/// mission.
	/// </summary>
	private int CountBullet=5;
	/// <summary>
	/// Ten AI_Bullet triggers at 10 damage each also add up to 100.
	/// </summary>
	private int CartoFireCountBullet=10;
	private float health = 100.0f;

	void Start()
	{
		AheadPlayer = false;
		IsBreak = false;
		MyCarRB.centerOfMass = centerofMass1;
		// GetSteer indexes path, so the list must be built here before the first self-driving
		// Update.
		GetPath();

		MyLastPosition = transform.position;
		// Both coroutines belong to this component. AccidentCheck loops for as long as the
		// component runs.
		StartCoroutine ("AccidentCheck");
		StartCoroutine (StartByMe ());
	}

	IEnumerator StartByMe()
	{
		yield return new WaitForSeconds (1);
		IsRunnable = true;

	}

	void Update()
	{
		if (CarInAir) {
			// Applied per frame, not per second: over the 0.5 s window at 60 fps that is about 30
			// frames, lifting the car roughly 30 × 0.15 = 4.5 units.
			transform.Rotate(8f,8f,8f);
			transform.position=new Vector3(transform.position.x+0.05f,transform.position.y+0.15f,transform.position.z+0.05f);
		}
		if (!IsDriveUser) {
			if (IsRunnable) {
				topSpeed = 15f;
				maxTroque = 100;
				decellarationSpeed = 20f;
				// GetSteer runs first so that the topSpeed it sets near a waypoint is the limit
				// RunJeep uses in the same frame.
				GetSteer ();
				RunJeep ();
			} else {
				// Before IsRunnable is set, all four wheels get zero drive and a large brake
				// torque, so the car stays where it was placed.
				RearLeftWheel.motorTorque = 0;
				RearRightWheel.motorTorque = 0;
				FrontLeftWheel.motorTorque = 0;
				FrontRightWheel.motorTorque = 0;
				FrontLeftWheel.brakeTorque = 40000;
				FrontRightWheel.brakeTorque = 40000;
				RearLeftWheel.brakeTorque = 40000;
				RearRightWheel.brakeTorque = 40000;

			}
		}  else if (IsDriveUser) {

			GameObject go=GameObject.Find("ForSound");
			BGSound bg=go.GetComponent<BGSound>();
			// This copies the speed from the previous frame, because DriveByUser recomputes it
			// only afterwards.
			bg.CurentSpeed=speed;
			topSpeed=30;
			maxTroque=750;
			decellarationSpeed=40;
			DriveByUser ();
			// Sets a static flag on PlayAreaUIControl on every frame the user drives.
			PlayAreaUIControl.MeDrive=true;
		}

	}
	public void InAirAnim()
	{
		CarInAir = true;
		StartCoroutine (CarInAirAnimStop());
	}
	IEnumerator CarInAirAnimStop()
	{
		yield return new WaitForSeconds (0.5f);
		CarInAir = false;
	}
	void GetPath()
	{
		path_objs = pathGroup.GetComponentsInChildren<Transform>();
		path = new List< Transform >();
		
		foreach (Transform path_obj in path_objs)
		{
			if(path_obj != this.transform){
				path.Add(path_obj);
			}
		}
	}
	
	
	
	void GetSteer()
	{
		
		// The waypoint is moved to the car's own height so that height differences do not count.
		// In local space, x is the sideways offset and z the forward one.
		Vector3 RelativeWaypointPosition = transform.InverseTransformPoint( new Vector3(path[curentObj].position.x, transform.position.y, path[curentObj].position.z));
		// x / magnitude runs from -1 to 1, so the steer angle spans ±50°. Example: a target 3
		// right and 4 ahead gives 3/5 = 0.6, which is 30°.
		float TurnInput =maxsteer * (RelativeWaypointPosition.x / RelativeWaypointPosition.magnitude) ;
		FrontLeftWheel.steerAngle = TurnInput;
		FrontRightWheel.steerAngle = TurnInput;
		// Within 1 unit the car moves on to the next waypoint. The slowdown check below still uses
		// the distance to the waypoint just reached.
		if(RelativeWaypointPosition.magnitude <= 1f){
			curentObj++;
		}
		
		// Wrapping to 1 skips index 0, which holds the group transform.
		if(curentObj >=  path.Count){
			curentObj = 1;
		}
		if(RelativeWaypointPosition.magnitude <= 5f){
			topSpeed=10f;
		}  else{
			topSpeed=15f;
		}
	}
	
	
	
	void RunJeep(){
		
		speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
		// At or below the limit, all four wheels drive and the brakes are released. Above it, a
		// small reverse torque and decellarationSpeed brake slow the car back toward the limit.
		if(speed <= topSpeed){
			RearLeftWheel.motorTorque = maxTroque ;
			RearRightWheel.motorTorque = maxTroque ;
			
			FrontLeftWheel.motorTorque = maxTroque ;
			FrontRightWheel.motorTorque = maxTroque ;
			FrontLeftWheel.brakeTorque = 0;
			FrontRightWheel.brakeTorque = 0;
			RearLeftWheel.brakeTorque = 0;
			RearRightWheel.brakeTorque = 0;
			
		}
		else{
			RearLeftWheel.motorTorque = -1 ;
			RearRightWheel.motorTorque = -1 ;
			
			FrontLeftWheel.motorTorque = -1 ;
			FrontRightWheel.motorTorque = -1 ;
			FrontLeftWheel.brakeTorque = decellarationSpeed;
			FrontRightWheel.brakeTorque = decellarationSpeed;
			RearLeftWheel.brakeTorque = decellarationSpeed;
			RearRightWheel.brakeTorque = decellarationSpeed;
		}
	}

	void DriveByUser(){
		FrontLeftWheel.steerAngle = UserSteer;
		FrontRightWheel.steerAngle = UserSteer;
		speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;


		// Down key or IsBreak: below topSpeed the rear wheels get reverse torque, and they also
		// get a brake of 50 while the rear-left wheel still turns forward faster than 1 rpm, so
		// the car first stops and then backs up.
		if (IsBreak||Input.GetKey("down")) {
			if(RearLeftWheel.rpm>1)
			{
				RearLeftWheel.brakeTorque = 50;
				RearRightWheel.brakeTorque = 50;
			}
			if(speed <= topSpeed){
				RearLeftWheel.motorTorque = maxTroque*-1;
				RearRightWheel.motorTorque = maxTroque*-1;
				// Both rear brakes follow the rear-left wheel's rpm alone.
				RearLeftWheel.brakeTorque = RearLeftWheel.rpm > 1 ? 50 : 0;
				RearRightWheel.brakeTorque = RearLeftWheel.rpm > 1 ? 50 : 0;


		
			}else{
				RearLeftWheel.motorTorque=0;
				RearRightWheel.motorTorque=0;
				RearLeftWheel.brakeTorque = decellarationSpeed;
				RearRightWheel.brakeTorque = decellarationSpeed;
			}
			
		} else if (IsAccelator||Input.GetKey("up")	) {
			if(RearLeftWheel.rpm<-1)
			{
				RearLeftWheel.brakeTorque = 50;
				RearRightWheel.brakeTorque = 50;
			}
			if(speed <= topSpeed){
				RearLeftWheel.motorTorque = maxTroque*1;
				RearRightWheel.motorTorque = maxTroque*1;

				RearLeftWheel.brakeTorque = RearLeftWheel.rpm < -1 ? 50 : 0;
				RearRightWheel.brakeTorque = RearLeftWheel.rpm < -1 ? 50 : 0;

		

			}else{
				RearLeftWheel.motorTorque=0;
				RearRightWheel.motorTorque=0;

				RearLeftWheel.brakeTorque = decellarationSpeed;
				RearRightWheel.brakeTorque = decellarationSpeed;
			}
			
		} else {
			// With no input, the rear wheels coast under a decellarationSpeed brake.
			RearLeftWheel.motorTorque=0;
			RearRightWheel.motorTorque=0;
			RearLeftWheel.brakeTorque = decellarationSpeed;
			RearRightWheel.brakeTorque = decellarationSpeed;
		}

	}

	/// <summary>
	/// Acts only when AheadPlayer is false and the object's name matches one of the listed names.
	/// It moves the car to that name's fixed pose and restarts its route at waypoint 1.
	/// </summary>
	public void ResetMe()
	{
		if (!AheadPlayer) {
			if (gameObject.name=="AICar_1") {
				transform.position=new Vector3(-569.07f,-17.625f,377.1013f);
				transform.rotation=Quaternion.Euler(0, 180, 0);
				curentObj=1;
			}else if (gameObject.name=="AICar_2") {
				transform.position=new Vector3(-269.9f,-17.625f,-77.68f);
				transform.rotation=Quaternion.Euler(0, 180, 0);
				curentObj=1;
			}
			else if (gameObject.name=="AICar_3") {
				transform.position=new Vector3(-365.44f,-17.522f,193.71f);
				transform.rotation=Quaternion.Euler(0, 0, 0);
				curentObj=1;
			}
			else if (gameObject.name=="AICar_4") {
				transform.position=new Vector3(-484.92f,-17.51f,310.43f);
				transform.rotation=Quaternion.Euler(0, 270, 0);
				curentObj=1;
			}
			else if (gameObject.name=="AICar_5") {
				transform.position=new Vector3(-92.8f,-17.9f,158.1f);
				transform.rotation=Quaternion.Euler(0, 0, 0);
				curentObj=1;
			}
			else if (gameObject.name=="AICar_6") {
				transform.position=new Vector3(56.13f,-12.37f,206.77f);
				transform.rotation=Quaternion.Euler(0, 180, 0);
				curentObj=1;
			}
			else if (gameObject.name=="AITruck_7") {
				transform.position=new Vector3(-482.96f,-17.47f,268.464f);
				transform.rotation=Quaternion.Euler(0, 180, 0);
				curentObj=1;
			}
			else if (gameObject.name=="AITruck_8") {
				transform.position=new Vector3(-488.21f,-17.328f,270.89f);
				transform.rotation=Quaternion.Euler(0, 270, 0);
				curentObj=1;
			}
			else if (gameObject.name=="AITruck_9") {
				transform.position=new Vector3(-300.15f,-17.17f,-109.55f);
				transform.rotation=Quaternion.Euler(0, 320, 0);
				curentObj=1;
			}
			else if (gameObject.name=="AITruck_10") {
				transform.position=new Vector3(-242.53f,-17.566f,-61.07f);
				transform.rotation=Quaternion.Euler(0, 110, 0);
				curentObj=1;
			}

		}

	}

    /// <summary>
    /// Every ResetTime (5) seconds this compares x and z, rounded to 0.01, with the values from the
    /// previous check. Example: 12.344 and 12.341 both round to 12.34, so the car counts as not
    /// having moved. Height is ignored.
    /// </summary>
    IEnumerator AccidentCheck()
	{
		while (true) 
		{
			yield return new WaitForSeconds(ResetTime);
			double x1=System.Math.Round(MyLastPosition.x,2);
			double x2=System.Math.Round(transform.position.x,2);
			double z1=System.Math.Round(MyLastPosition.z,2);
			double z2=System.Math.Round(transform.position.z,2);
			// The reset applies only in self-driving mode. The stored position is updated after
			// every check either way.
			if(!IsDriveUser&&x1==x2&&z1==z2)
			{
				ResetMe();
			}
			MyLastPosition=transform.position;
		}
	}
	 
	void OnCollisionEnter(Collision other){
		// Only a car tagged PlayerCar reacts to hitting a police-tagged object, and it does so by
		// asking PoliceManage on CITY to bring in a chase car.
		if (this.gameObject.tag == "PlayerCar") {
			if(other.gameObject.tag=="policefollow"||other.gameObject.tag=="police")
			{
				GameObject go=GameObject.Find("CITY");
				if(go)
				{
					PoliceManage PM=go.GetComponent<PoliceManage>();
					if(PM)
					{
						PM.enablePoliceCar();
					}
				}
			}
		}
		if (other.gameObject.tag == "RPG") {
			CountBullet--;
			TakeDamage(20f);
			if(CountBullet==0)
			{
				GameObject go=GameObject.Find("MissionFailed");
				go.GetComponent<Canvas>().enabled=true;
				Time.timeScale=0;
			}
		}
		if (other.gameObject.tag == "building") {
			GameObject go=GameObject.Find("ForSound");
			if(go)
			{
				BGSound bg=go.GetComponent<BGSound>();
				bg.CarColiidePlay();
			}
		}
		
	}

	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "AI_Bullet") {
			CartoFireCountBullet--;
			TakeDamage(10f);
			if(CartoFireCountBullet==0)
			{
				GameObject go=GameObject.Find("MissionFailed");
				go.GetComponent<Canvas>().enabled=true;
				Time.timeScale=0;
			}
		}
	}

	public void TakeDamage(float amount)
	{
		//health is my base health
		health -= amount;
		// Fill is health / 100. For example, 80 health gives 0.8 and 0 health empties the bar.
		GameObject go = GameObject.Find ("MainCanvas/PlyaerHealth/Stamina");
		go.GetComponent<Image> ().fillAmount = health / 100;
	}

}
