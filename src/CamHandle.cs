/*
 * Chase camera that trails a vehicle chosen by a stored index and toggles between a car view and a
 * cannon view. ChangeCarCam looks up the vehicle and sets its follow distance and height.
 * FixedUpdate picks the yaw to view from, using the vehicle's velocity and a DriveMe component,
 * and widens the field of view with speed. LateUpdate eases toward that yaw and height and places
 * the camera. Until car is assigned, both per-frame methods return at once.
 */
using UnityEngine;

public class CamHandle : MonoBehaviour
{
    /// <summary>
    /// Static, so other scripts can read it: 0 while the car camera is active, 2 while the cannon
    /// camera is.
    /// </summary>
    public static int CorrentCamera = 0;
	Transform car;
    Vector3 rotationVector;
    float wantedAngel;
    /// <summary>
    /// Extra yaw added to the target angle in LateUpdate. The shown code only ever sets it to 0.
    /// </summary>
    int angle;
    public float distance = 6.4f;
    public float height = 1.4f;
    public float rotationDamping = 10f;
    public float heightDamping = 2f;
    public float zoomRacio = 1f;
    public float myHeight;
    float DefaultFOV = 60.0f;
    public bool camfront;
    public bool getStarted;
	private int Camera_Angel;
	
	private DriveMe DM;
	// Camera Change Button.
	public Camera CarCamera;
	public Camera CannonCamera;

	void Start(){
    CorrentCamera = 0;

    	camfront = false;

		//Demo Vehicle Car
		PlayerPrefs.SetInt("DESERT_ChoosedVehicle",0);
		
		// The index was just forced to 0, and index 0 assigns no car. So car stays null, and the
		// camera does nothing until ChangeCarCam runs again with another stored index.
		ChangeCarCam();
	}

    void Update ()
    {
    }
		
		void LateUpdate () {
	    if(!car)
	        return;
		
		wantedAngel = rotationVector.y + angle;
        float wantedHeight = car.position.y + height;
        float currentRotationAngle = transform.localEulerAngles.y;
        myHeight = transform.position.y;
        
		// Each frame the yaw closes a fraction rotationDamping*deltaTime*5 of the gap. At 60 fps
		// that is 10*0.0167*5 ≈ 0.83, so it nearly snaps. Height, with heightDamping 2, closes
		// about 0.17 of its gap.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedAngel, rotationDamping * Time.deltaTime * 5);

        myHeight = Mathf.Lerp(myHeight, wantedHeight, heightDamping * Time.deltaTime * 5);
		
        Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
        // Start at the car and step back distance units against the yaw direction, then replace
        // only the height. The camera ends up behind the car at myHeight, and LookAt aims it at
        // the car.
        transform.position = car.position;
        transform.position -= currentRotation * Vector3.forward * distance;
        
        transform.position = new Vector3(transform.position.x,myHeight,transform.position.z);
        transform.LookAt(car);
    }

    void FixedUpdate()
    {
    
        if(!car)
            return;

        // Velocity in the car's own axes, so z is forward speed; z below -0.1 means the car is
        // backing up.
        Vector3 localVelocity = car.InverseTransformDirection(car.GetComponent<Rigidbody>().velocity);

        // Looked up every physics step. If no object has the tag, DM keeps the component found
        // earlier, or stays null.
        GameObject m = GameObject.FindGameObjectWithTag("PlayerCar");
		if(m != null)
		{
			DM = m.GetComponent<DriveMe>();
		}
        
		
		// When reversing or camfront is set, with DM present the camera views along the car's yaw
		// if IsSpeedPlane is true, otherwise from 140 degrees around. With DM null, the yaw is
		// left unchanged. Otherwise, getStarted gives a side view at +90, and the default is the
		// car's own yaw.
		if(localVelocity.z < -0.1 || camfront == true)
		{
		if(DM != null)
		{

			if(DM.IsSpeedPlane == true)
			{
				rotationVector.y = car.eulerAngles.y;
			}
			else{
				rotationVector.y = car.eulerAngles.y + 140;
			}
		}
		}
        else if (getStarted == true)
        {
            rotationVector.y = car.eulerAngles.y + 90;
        }
        else
        {
            rotationVector.y = car.eulerAngles.y;
        }
        
        // Field of view widens with speed: at 20 units per second and zoomRacio 1 it is 60 + 20 =
        // 80 degrees.
        float acc = car.GetComponent<Rigidbody>().velocity.magnitude;
        GetComponent<Camera>().fieldOfView = DefaultFOV + acc * zoomRacio;
    }

	public void ChangeCarCam()
	{
		// Index 0, or any value outside 1 to 22, leaves car, distance and height as they were.
		// Every other index finds its vehicle by path and sets its own follow distance and height.
		int ChooseVehicle = PlayerPrefs.GetInt("DESERT_ChoosedVehicle");
		if(ChooseVehicle == 0)
		{
		}
		else if(ChooseVehicle == 1)
		{
    		car = transform.Find("/Car_1").transform;
    		distance = 3.5f;
    		height = 1.8f;
		}
    	else if(ChooseVehicle == 2)
    	{
    		car = transform.Find("/Car_2").transform;
    		distance = 3.0f;
    		height = 1.0f;
    	}
    	else if(ChooseVehicle == 3)
    	{
    		car = transform.Find("/Car_3").transform;
    		distance = 3.0f;
    		height = 1.3f;
    	}
        else if (ChooseVehicle == 4)
        {
    		car = transform.Find("/American car").transform;
    		distance = 3.0f;
    		height = 1.3f;
        }
        else if (ChooseVehicle == 5)
        {
    		car = transform.Find("/american bus").transform;
    		distance = 4.5f;
    		height = 2f;
        }
        else if (ChooseVehicle == 6)
        {
    		car = transform.Find("/Taxi_Car").transform;
    		distance = 3.0f;
    		height = 1.3f;
        }
        else if (ChooseVehicle == 7)
        {
            car = transform.Find("/AICar_1").transform;
            distance = 3f;
            height = 1.5f;
        }
        else if (ChooseVehicle == 8)
        {
            car = transform.Find("/AICar_2").transform;
            distance = 3.5f;
            height = 2f;
        }
        else if (ChooseVehicle == 9)
        {
            car = transform.Find("/AICar_3").transform;
            distance = 3.5f;
            height = 2f;
        }
        else if (ChooseVehicle == 10)
        {
            car = transform.Find("/AICar_4").transform;
            distance = 3.5f;
            height = 2f;
        }
        else if (ChooseVehicle == 11)
        {
            car = transform.Find("/AICar_5").transform;
            distance = 3.5f;
            height = 2f;
        }
        else if (ChooseVehicle == 12)
        {
            car = transform.Find("/AICar_6").transform;
            distance = 3f;
            height = 1.5f;
        }
        else if (ChooseVehicle == 13)
        {
            car = transform.Find("/AITruck_7").transform;
            distance = 3f;
            height = 1.5f;
        }
        else if (ChooseVehicle == 14)
        {
            car = transform.Find("/AITruck_8").transform;
            distance = 3f;
            height = 1.5f;
        }
        else if (ChooseVehicle == 15)
        {
            car = transform.Find("/AITruck_9").transform;
            distance = 3f;
            height = 1.5f;
        }
        else if (ChooseVehicle == 16)
        {
            car = transform.Find("/AITruck_10").transform;
            distance = 3f;
            height = 1.5f;
        }
        else if (ChooseVehicle == 17)
        {
            car = transform.Find("/Tank").transform;
            distance = 4f;
            height = 1.5f;
        }
        else if (ChooseVehicle == 18)
        {
            car = transform.Find("/Ambulance").transform;
            distance = 3f;
            height = 1.3f;
        }
        else if (ChooseVehicle == 19)
        {
            car = transform.Find("/FlyingBike").transform;
            distance = 1.6f;
            height = 0.7f;
        }
        else if (ChooseVehicle == 20)
        {
            car = transform.Find("/MonoBike").transform;
            distance = 2f;
            height = 1.3f;
        }
        else if (ChooseVehicle == 21)
        {
            car = transform.Find("/TransporterTruck").transform;
            distance = 7f;
            height = 2.5f;
        }
        else if (ChooseVehicle == 22)
        {
            car = transform.Find("/Bike2").transform;
            distance = 1.6f;
            height = 0.7f;
        }




    }
	
	/// <summary>
	/// Each press advances the state 0 → 1 → 2 → 3 → 0. Only the step from 1 to 2 turns on the
	/// cannon camera. The other steps use the car camera with a close framing (2, 1) or a far one
	/// (4, 1.5), which lasts until ChangeCarCam sets vehicle values again.
	/// </summary>
	public void BT_CamaraAngal_Change()
	{
		if(Camera_Angel == 0)
		{
		    distance = 2f;
		    height = 1f;
		    Camera_Angel = 1;
			CannonCamera.enabled = false;
			CarCamera.enabled = true;
            CorrentCamera = 0;
		}
		else if(Camera_Angel == 1)
		{
			Camera_Angel = 2;
			CannonCamera.enabled = true;
			CarCamera.enabled = false;
            CorrentCamera = 2;
		}
		else if(Camera_Angel == 2)
		{
		    angle=0;
		    distance = 2f;
		    height = 1f;
		    Camera_Angel = 3;
			CannonCamera.enabled = false;
			CarCamera.enabled = true;
            CorrentCamera = 0;
		}
		else if(Camera_Angel == 3)
		{
		angle=0;
		    distance = 4f;
		    height = 1.5f;
			Camera_Angel = 0;
			CannonCamera.enabled = false;
			CarCamera.enabled = true;
            CorrentCamera = 0;
		}
	}
}
