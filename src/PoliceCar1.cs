/*
 * Drives a car with wheel colliders, either by itself around a reversed waypoint loop or from
 * player input, and lets a character take over the car by trigger. Start sets the centre of mass,
 * builds the waypoint list and starts two coroutines: one lets the car move after one second, and
 * the other checks every five seconds whether it is stuck. Each Update reads IsDriveUser to pick a
 * mode. When self-driving, GetSteer aims the front wheels at the current waypoint and RunJeep
 * drives or brakes the rear wheels to hold a speed limit. In user mode, DriveByUser steers from
 * UserSteer and uses the arrow keys or the IsAccelator and IsBreak flags. Entering and leaving a
 * trigger with a Man- or Bus-tagged object switches the mode, retags the car and toggles driver UI
 * on EnableDisable.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PoliceCar1 : MonoBehaviour
{
	
	public float speed;                //The final speed of the car.
	private float currentSpeed1;   //The current speed of the car.
	private float currentSpeed;
	public Vector3 centerofMass1;      //The center of mass of the car.
	/// <summary>
	/// Overwritten on every Update: 750/15/20 (torque, top speed, brake) when self-driving and
	/// 750/30/40 when the user drives. GetSteer may lower topSpeed to 10.
	/// </summary>
	public float maxTroque=10;
	private float topSpeed=10;
	private float decellarationSpeed=50;
	public Rigidbody MyCarRB;

	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public WheelCollider RearLeftWheel;
	public WheelCollider RearRightWheel;
	
	

	public List< Transform > path;
	public Transform pathGroup;
	/// <summary>
	/// Index into path of the current waypoint. It starts at 1, and both the wrap in GetSteer and
	/// ResetMe return it to 1.
	/// </summary>
	public int curentObj = 1;
	private float  maxsteer = 50.0f;

	/// <summary>
	/// Set true by StartByMe one second after Start.
	/// </summary>
	public bool IsRunnable;      //Control the movement of the car.
	/// <summary>
	/// Set by OnTriggerEnter and cleared by OnTriggerExit when a Man- or Bus-tagged collider comes
	/// and goes.
	/// </summary>
	public bool IsDriveUser;     
	public bool IsAccelator;
	public bool IsBreak;
	public bool AheadPlayer;
	
	public float UserSteer;
	
	
	public bool CarInAir;
	/// <summary>
	/// Stores localPosition, which AccidentCheck compares against.
	/// </summary>
	Vector3 MyLastPosition;
	private float ResetTime=5f;


	public Transform[] path_objs;
	/// <summary>
	/// Rounded x values from the latest stuck check: x is the current value and x1 the stored one.
	/// </summary>
	double x;
	double x1;
	
	
	
	public bool Runnable; 
	
	
	void Start()
	{
		AheadPlayer = false;
		IsBreak = false;
		MyCarRB.centerOfMass = centerofMass1;
		GetPath();

		MyLastPosition = transform.position;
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
			transform.Rotate(8f,8f,8f);
			transform.position=new Vector3(transform.position.x+0.05f,transform.position.y+0.15f,transform.position.z+0.05f);
		}
		// In self-driving mode before IsRunnable is set, no wheel values are written, so the
		// wheels keep whatever torque and brake they already have.
		if (!IsDriveUser) {
			if (IsRunnable) {
				topSpeed = 15f;
				maxTroque = 750;
				decellarationSpeed = 20f;
				GetSteer ();
				RunJeep ();
			}
		}  else if (IsDriveUser) {
			
			
			topSpeed=30;
			maxTroque=750;
			decellarationSpeed=40;
			DriveByUser ();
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
		// The array starts with pathGroup's own transform, followed by its descendants.
		path_objs = pathGroup.GetComponentsInChildren<Transform>();
		path = new List< Transform >();
		
		foreach (Transform path_obj in path_objs)
		{
			if(path_obj != this.transform){
				path.Add(path_obj);
			}
		}
		// After the reversal the group transform sits at the end and the last child sits at index
		// 0. Because curentObj starts and wraps at 1, the car visits path[1] through
		// path[Count-1].
		path.Reverse ();
	}
	
	
	
	void GetSteer()
	{
		
		Vector3 RelativeWaypointPosition = transform.InverseTransformPoint( new Vector3(path[curentObj].position.x, transform.position.y, path[curentObj].position.z));
		// x / magnitude runs from -1 to 1, so steering spans ±50°. Example: a target 3 right and 4
		// ahead gives 3/5 = 0.6, which is 30°.
		float TurnInput =maxsteer * (RelativeWaypointPosition.x / RelativeWaypointPosition.magnitude) ;
		FrontLeftWheel.steerAngle = TurnInput;
		FrontRightWheel.steerAngle = TurnInput;
		// Within 1 unit the car moves on to the next waypoint. Within 5 units of the waypoint just
		// measured, it slows to 10.
		if(RelativeWaypointPosition.magnitude <= 1f){
			curentObj++;
		}
		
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
		// Only the rear wheels get drive and brake here. The front wheels are used only for
		// steering.
		if(speed <= topSpeed){
			RearLeftWheel.motorTorque = maxTroque ;
			RearRightWheel.motorTorque = maxTroque ;
			RearLeftWheel.brakeTorque = 0;
			RearRightWheel.brakeTorque = 0;
			
		}
		else{
			// Over the limit, a small reverse torque plus a decellarationSpeed brake pull the
			// speed back down.
			RearLeftWheel.motorTorque = -1 ;
			RearRightWheel.motorTorque = -1 ;
			RearLeftWheel.brakeTorque = decellarationSpeed;
			RearRightWheel.brakeTorque = decellarationSpeed;
		}
	}
	
	void DriveByUser(){
		FrontLeftWheel.steerAngle = UserSteer;
		FrontRightWheel.steerAngle = UserSteer;
		speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
		
		
		// Below topSpeed, reverse torque is applied, with a brake of 50 while the rear-left wheel
		// still turns forward above 1 rpm. Above topSpeed, the car brakes at decellarationSpeed
		// without torque.
		if (IsBreak||Input.GetKey("down")) {
			if(RearLeftWheel.rpm>1)
			{
				RearLeftWheel.brakeTorque = 50;
				RearRightWheel.brakeTorque = 50;
			}
			if(speed <= topSpeed){
				RearLeftWheel.motorTorque = maxTroque*-1;
				RearRightWheel.motorTorque = maxTroque*-1;
				RearLeftWheel.brakeTorque = RearLeftWheel.rpm>1 ? 50 : 0;
				RearRightWheel.brakeTorque = RearLeftWheel.rpm>1 ? 50 : 0;
				
				
				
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
			RearLeftWheel.motorTorque=0;
			RearRightWheel.motorTorque=0;
			RearLeftWheel.brakeTorque = decellarationSpeed;
			RearRightWheel.brakeTorque = decellarationSpeed;
		}
		
	}
	
	/// <summary>
	/// Acts only when AheadPlayer is false and the name matches one listed. It restores that name's
	/// fixed pose and restarts the route at waypoint 1.
	/// </summary>
	public void ResetMe()
	{
		if (!AheadPlayer) {
			if (gameObject.name=="taxi 1_1") {
				transform.position=new Vector3(-13.86f,0.5f,6.38f);
				transform.rotation=Quaternion.Euler(0, 0, 0);
				curentObj=1;
			}else if (gameObject.name=="taxi 1_2") {
				transform.position=new Vector3(-3.78f,0.28f,-0.62f);
				transform.rotation=Quaternion.Euler(0,90,0);
				curentObj=1;
			}
			else if (gameObject.name=="taxi 1_3") {
				transform.position=new Vector3(9.09f,0.27f,-23.82f);
				transform.rotation=Quaternion.Euler(0, 180, 0);
				curentObj=1;
			}
			else if (gameObject.name=="taxi 1_4") {
				transform.position=new Vector3(34.2f,0.44f,2.25f);
				transform.rotation=Quaternion.Euler(0, 0, 0);
				curentObj=1;
			}
			else if (gameObject.name=="taxi 1_5") {
				transform.position=new Vector3(28.6f,0.32f,-13.83f);
				transform.rotation=Quaternion.Euler(0, 270, 0);
				curentObj=1;
			}
			else if (gameObject.name=="taxi 1_6") {
				transform.position=new Vector3(-21.41f,0.31f,-37.73f);
				transform.rotation=Quaternion.Euler(0, 270, 0);
				curentObj=1;
			}
			else if (gameObject.name=="taxi 1_7") {
				transform.position=new Vector3(10.91f,0.31f,37.73f);
				transform.rotation=Quaternion.Euler(0, 90, 0);
				curentObj=1;
			}
			else if (gameObject.name=="taxi 1_8") {
				transform.position=new Vector3(-24.26f,0.31f,-0.625f);
				transform.rotation=Quaternion.Euler(0, 90, 0);
				curentObj=1;
			}
			else if (gameObject.name=="taxi 1_9") {
				transform.position=new Vector3(-42.59f,0.31f,18.39f);
				transform.rotation=Quaternion.Euler(0, 90, 0);
				curentObj=1;
			}
			
		}
		
	}
	
	/// <summary>
	/// Every 5 s, x and z of localPosition rounded to 0.01 are compared with the previous check.
	/// Example: 3.214 and 3.208 both round to 3.21, so the car counts as stuck. The check runs in
	/// both driving modes.
	/// </summary>
	IEnumerator AccidentCheck()
	{
		while (true) 
		{
			yield return new WaitForSeconds(ResetTime);
			x = System.Math.Round(transform.localPosition.x,2);
			x1=System.Math.Round(MyLastPosition.x,2);
			if(x==x1 && System.Math.Round(transform.localPosition.z,2)==System.Math.Round(MyLastPosition.z,2))
			{
				ResetMe();
			}
			MyLastPosition=transform.localPosition;
		}
	}
	
	/// <summary>
	/// A Man- or Bus-tagged collider sets IsDriveUser even if MainScriptObject is absent. The retag
	/// to Player, the driver UI and the follow target change only when EnableDisable is found.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Man" || other.gameObject.tag == "Bus") {
			IsDriveUser=true;
			GameObject go=GameObject.Find("MainScriptObject");
			if(go)
			{
				EnableDisable ED=go.GetComponent<EnableDisable>();
				if(ED)
				{
					this.gameObject.tag="Player";
					ED.CDText.enabled=true;
					ED.carDriver.enabled=true;
					ED.follow=gameObject;
				}
			}
		}
	}
	/// <summary>
	/// Leaving clears IsDriveUser, retags the car Untagged and hides the driver UI. ED.follow is
	/// left pointing at this car.
	/// </summary>
	void OnTriggerExit(Collider other){
		if (other.gameObject.tag == "Man" || other.gameObject.tag == "Bus") {
			IsDriveUser=false;
			GameObject go = GameObject.Find ("MainScriptObject");
			if (go) {
				EnableDisable ED = go.GetComponent<EnableDisable> ();
				if (ED) {
					this.gameObject.tag = "Untagged";
					ED.CDText.enabled = false;
					ED.carDriver.enabled = false;
				}
			}
		}
	}
}
