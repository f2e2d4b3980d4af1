/*
 * Drives a wheeled car each frame from arrow keys or public flags set by on-screen buttons.
 * moveCar picks boost, forward, reverse or coasting, sets wheel torques through WLSettings and
 * pushes the rigidbody along its local right axis. It then steers the first two wheels. A set
 * brake flag is applied last, so it overrides the torque the drive branch chose that frame.
 */
using UnityEngine;

public class Cardriving : MonoBehaviour {

	/// <summary>
	/// Every entry gets torque; entries 0 and 1 steer and entry 2 feeds the rpm readout, so at
	/// least three wheels are needed.
	/// </summary>
	public WheelCollider[] WheelColliderArray;

	public Rigidbody rb;
	public Vector3 centerOfMass1;
	public int topSpeed = 50;
	public float maxTroque = 50f;
	public float reverseMaxTroque = 50f;
	public float deAccelarationSpeed = 10f;
	public float brakeTorque1 = 100f;
	public bool changeaccelerator = true;
	public float tiltangle = 50f;
	public float currentsteer;

	private float lowspeedSteer = 30f;
	
	public float currentsteer1;

	public float speedFactor;
	public float currentSpeed;
	public float speed;

	public Transform stick;
	public bool booster;
	public bool brake;
	private float highspeedsteer = 15f;
	private float x;

	public bool forCheck;
	public bool revCheck;
	public int reverse;

	public bool leftCheck;
	public bool rightCheck;

	public bool leftCheckB;
	public bool rightCheckB;

	// Use this for initialization
	void Start () {

		rb.centerOfMass = centerOfMass1;
	
	}


	public void setReset()
	{
		transform.position = new Vector3(-1775,65,198);
		transform.rotation = Quaternion.Euler (10,10,0);
	}

	// Update is called once per frame
	void Update () {
		// moveCar runs before x is read, so stick steering would use the stick position from the
		// previous frame.
		moveCar();

		if(PlayerPrefs.GetInt("control")== 4)
		{
		x = stick.localPosition.x;
		}
	
	}

	public void moveCar()
	{
		if(booster)
		{
			// Boost only adds force and skips WLSettings, so the wheels keep the torques from the
			// last non-boost frame.
			rb.AddForce(transform.right *  maxTroque  );
		}
		else if (forCheck || Input.GetKey("up")) 
		{
			// Velocity in m/s over topSpeed, times 3.2: at 10 m/s with topSpeed 50 this gives
			// 0.64.
			speedFactor = GetComponent<Rigidbody>().velocity.magnitude / topSpeed;
			speedFactor *= 3.2f;
			// Readout from the third wheel's rpm: radius 0.4 at 500 rpm gives 6*0.4*500*60/500 =
			// 144 before rounding.
			currentSpeed = 6f * WheelColliderArray[2].radius * WheelColliderArray[2].rpm * 60f / 500f;
			currentSpeed = Mathf.Round (currentSpeed);
			// m/s times 3.6 is km/h, so topSpeed acts as a km/h cap; above it the wheels brake
			// with deAccelarationSpeed and get no motor torque.
			speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
			if(speed <= topSpeed)
			{
				
				WLSettings(0,maxTroque);
				rb.AddForce(transform.right *  maxTroque  );
			}
			else
			{
				WLSettings( deAccelarationSpeed,0);
			}
			
		}
		else if (revCheck || Input.GetKey("down")) 
		{
			currentSpeed = 6f * WheelColliderArray[2].radius * WheelColliderArray[2].rpm * 60f / 1000f;
			currentSpeed = Mathf.Round (currentSpeed);
			speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
			if(speed <= topSpeed)
			{
				WLSettings(0,reverseMaxTroque * -1);
				rb.AddForce(transform.right *   (reverseMaxTroque* -1 ) );
			}
			else
			{
				WLSettings( deAccelarationSpeed,0);
			}
			
		}
		else {

			speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;

			// With no drive input, every wheel coasts under a light brake of deAccelarationSpeed.
			WLSettings(deAccelarationSpeed,0);

		}
		// A local fixed at 3, so only the flag-based branch steers; the keyboard, tilt and stick
		// branches are not reached.
		int controlMode = 3;
		if(controlMode == 2)
		{
			if (leftCheckB || Input.GetKey("left")) {
				speedFactor = GetComponent<Rigidbody> ().velocity.magnitude / topSpeed;
				speedFactor *= 2.8f;
				currentsteer = Mathf.Lerp (lowspeedSteer, highspeedsteer, speedFactor);
				WheelColliderArray [0].steerAngle = currentsteer * -1;
				WheelColliderArray [1].steerAngle = currentsteer * -1;
				
				
			} //Right
			else if (rightCheckB || Input.GetKey ("right")) {
				speedFactor = GetComponent<Rigidbody> ().velocity.magnitude / topSpeed;
				speedFactor *= 2.8f;
				currentsteer = Mathf.Lerp (lowspeedSteer, highspeedsteer, speedFactor);
				WheelColliderArray [0].steerAngle = currentsteer;
				WheelColliderArray [1].steerAngle = currentsteer;
				
			} else {
				WheelColliderArray [0].steerAngle = 0;
				WheelColliderArray [1].steerAngle = 0;
			}
		}
		else if(controlMode == 1)
		{
			float h = Input.acceleration.x;
			WheelColliderArray [0].steerAngle = currentsteer ;
			WheelColliderArray [1].steerAngle = currentsteer ;
			currentsteer = h *tiltangle;

			if(currentsteer >= 1)
			{
				leftCheck = true;
				rightCheck = false;
			}
			else if(currentsteer <= -1)
			{
				leftCheck = false;
				rightCheck = true;
			}
			else
			{
				leftCheck = false;
				rightCheck = false;
			}

		}
		else if(controlMode == 3)
		{

			// While leftCheck or rightCheck is set, currentsteer is applied as it stands;
			// otherwise the wheels centre and currentsteer resets to 0. Both flags and
			// currentsteer are public and are set outside this branch.
			if(leftCheck)
			{
				speedFactor = GetComponent<Rigidbody> ().velocity.magnitude / topSpeed;
				WheelColliderArray [0].steerAngle = currentsteer ;
				WheelColliderArray [1].steerAngle = currentsteer ;
			}
			else if(rightCheck)
			{
				speedFactor = GetComponent<Rigidbody> ().velocity.magnitude / topSpeed;
				WheelColliderArray [0].steerAngle = currentsteer ;
				WheelColliderArray [1].steerAngle = currentsteer ;
			}
			else
			{
				WheelColliderArray [0].steerAngle = 0;
				WheelColliderArray [1].steerAngle = 0;
				currentsteer = 0;
			}
		}
		else if(controlMode == 4)
		{
			WheelColliderArray [0].steerAngle = currentsteer ;
			WheelColliderArray [1].steerAngle = currentsteer ;
			currentsteer = x *25f;
		}


		// Because this runs after the drive branch, braking replaces that branch's torques for the
		// frame.
		if (brake == true) {
			foreach (WheelCollider wheelcollider in WheelColliderArray) {

				wheelcollider.brakeTorque = brakeTorque1;
				wheelcollider.motorTorque = 0;
				
			}
		}
		
		
		
	}
	
	/// <summary>
	/// a is brake torque and b is motor torque, written to every wheel.
	/// </summary>
	void WLSettings(float a, float b)
	{
		foreach (WheelCollider wheelcollider in WheelColliderArray) {
			
			wheelcollider.brakeTorque = a;
			wheelcollider.motorTorque = b;
			
		}
	}


	/// <summary>
	/// Down/up pairs for on-screen buttons only set or clear a flag, which moveCar ORs with the
	/// matching arrow key on the next Update.
	/// </summary>
	public void touchDownForword()
	{
		forCheck = true;
	}

	public void touchUpForword()
	{
		forCheck = false;
	}

	public void touchDownBack()
	{
		revCheck = true;
	}

	public void touchUpBack()
	{
		revCheck = false;
	}

	public void leftCheckDown()
	{
		leftCheckB = true;
	}

	public void leftCheckUp()
	{
		leftCheckB = false;
	}

	public void rightCheckDown()
	{
		rightCheckB = true;
	}

	public void rightCheckUp()
	{
		rightCheckB = false;
	}

}
