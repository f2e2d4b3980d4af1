/*
 * Runs one player vehicle's parking missions, its wing-unfold flight, crash landings and the
 * explosion after repeated building hits. Each frame, Update measures speed in km/h and runs both
 * parking checks while their flags stay set. Once the wings are out and speed reaches 35, it lifts
 * off; in the air it steers from the joystick offset. PlaneTakeClick must open the wings first.
 * FanFlag then arms fan breakage after 3 s, and StartSkyFly sets IsTriger, which enables
 * auto-levelling and the crash landing in OnCollisionEnter. Both parking checks share hited, the
 * loader canvas and its fill image.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class DriveMe : MonoBehaviour {
	public float brakeTorque = 1500f;
	/// <summary>
	/// Current speed in km/h, set each Update from the rigidbody velocity; the parking checks,
	/// take-off and the crash count read it.
	/// </summary>
	public float speed;

	public Transform JoyObject;
	public bool IsFan;
	/// <summary>
	/// Set by StartSkyFly once flight has settled; it gates auto-levelling and the crash landing in
	/// OnCollisionEnter.
	/// </summary>
	private bool IsTriger;
	/// <summary>
	/// Becomes true 3 s after the wings open (FanFlag); only then can a building hit break a fan.
	/// </summary>
	public bool DestroyFan;
	/// <summary>
	/// Static, so the value is shared by every DriveMe; Start resets it to false so a scene begins
	/// on the ground.
	/// </summary>
	public static bool IsFlyCar = false;
	/// <summary>
	/// Set by Fan.ItsMe when the fan with Imain 1 breaks; it then blocks take-off in Update and the
	/// kinematic pulse in StartSkyFly.
	/// </summary>
	public bool IsMainFan;
	public bool IsSpeedPlane;

	public RawImage planeimg;
	public Texture planegreen;
	public Texture planered;

	public GameObject[] particle;
	public GameObject[] DestroySmoke;
	/// <summary>
	/// Counts building hits above 25 km/h; gameOver destroys the vehicle once it reaches 4.
	/// </summary>
	int collisionCount = 0;

	public GameObject mainJoyStics;
	/// <summary>
	/// Forward flight speed in units per second; with all three values at 10, the speed-plane
	/// branch alternates 10, 9.2, 10, 9.2 each frame.
	/// </summary>
	private float MoveSkySpeed = 10;
	private float MoveSkySpeedMax = 10;
	private float MoveSkySpeedMin = 10;

	public WheelCollider FLWC;
	public WheelCollider FRWC;
	public WheelCollider RLWC;
	public WheelCollider RRWC;

	public RawImage  LeftBT;
	public RawImage  RightBT;
	public RawImage  HeroTakeBT;

	private WheelHit FLWHit;
	private WheelHit FRWHit;
	private WheelHit RLWHit;
	private WheelHit RRWHit;

	/// <summary>
	/// Cleared once a spot is finished, so Update stops running that spot's check.
	/// </summary>
	private bool wheelHitTest1;
	private bool wheelHitTest2;
	/// <summary>
	/// True while no loader runs; it lets a stop start the loader once instead of every frame, and
	/// is set again when the wheels leave the spot.
	/// </summary>
	public bool hited;

	public Canvas loaderCanvas;
	public Image loaderTimeImage;

	public RawImage accelater;
	public RawImage Break;

	public Canvas MissionCmpltCanvas;

	private void Start(){
		hited = true;
		wheelHitTest1 = true;
		wheelHitTest2 = true;
		MissionCmpltCanvas.enabled = false;
		IsFlyCar = false;
		foreach (GameObject ps in particle) {
			ps.SetActive (false);
		}
		foreach (GameObject ps in DestroySmoke) {
			ps.SetActive (false);
		}

	}

	void ClickSound(){

	}

	/// <summary>
	/// Bikes need only both front wheels on ParkPlace1 at up to 1 km/h and call the passenger at
	/// once; other vehicles need all four wheels on it below 0.1 km/h and must wait out the loader.
	/// A wheel in the air fails GetGroundHit and skips the whole test.
	/// </summary>
	void CarParkingWheelHit1 (){

		if (transform.name == "FlyingBike" || transform.name == "MonoBike") {
			if (FLWC.GetGroundHit (out FLWHit) && FRWC.GetGroundHit (out FRWHit) && 
				(FLWHit.collider.tag == "ParkPlace1" && FRWHit.collider.tag == "ParkPlace1" && speed <= 1)) {
				GameObject goHuman = GameObject.FindGameObjectWithTag ("carLevelHuman");
				if (goHuman) {
					BusStopGirlWalking BSGW = goHuman.GetComponent<BusStopGirlWalking> ();
					if (BSGW) {
						BSGW.callWalkinggirl ();
						wheelHitTest1 = false;
					}
				} 
			}
		} else {
			if (FLWC.GetGroundHit (out FLWHit) && FRWC.GetGroundHit (out FRWHit) && 
				RLWC.GetGroundHit (out RLWHit) && RRWC.GetGroundHit (out RRWHit)) {
				if ((FLWHit.collider.tag == "ParkPlace1" && FRWHit.collider.tag == "ParkPlace1"
				    && RLWHit.collider.tag == "ParkPlace1" && RRWHit.collider.tag == "ParkPlace1" && speed < 0.1f)) {
					if (hited) {
						loaderCanvas.enabled = true;
						accelater.enabled = false;
						Break.enabled = false;
						StartCoroutine ("LoaderFill");
						hited = false;
					}
				} else if (!(FLWHit.collider.tag == "ParkPlace2" && FRWHit.collider.tag == "ParkPlace2"
				    && RLWHit.collider.tag == "ParkPlace2" && RRWHit.collider.tag == "ParkPlace2" && speed < 0.1f)) {
					// Moving or leaving the spot brings back the pedal buttons (only if a
					// PlayerCar exists) and cancels and empties the loader, so the next stop
					// starts from zero.
					GameObject go1 = GameObject.FindGameObjectWithTag ("PlayerCar");
					if (go1) {
						accelater.enabled = true;
						Break.enabled = true;
					}
					hited = true;

					StopCoroutine ("LoaderFill");
					loaderTimeImage.fillAmount = 0;
					loaderCanvas.enabled = false;

				}
			}
		}
	}

	//Coroutine Loader Animation   
	IEnumerator LoaderFill (){
		// Adds 0.01 every 0.02 s, so the fill reaches 1 after about 100 steps, roughly 2 s of
		// standing still.
		yield return new WaitForSeconds (0);
		while (loaderTimeImage.fillAmount <= 1) {
			yield return new WaitForSeconds (0.02f);
			loaderTimeImage.fillAmount += 0.01f;
			if (loaderTimeImage.fillAmount >= 1) {
				loaderCanvas.enabled = false;
				// With a passenger in the level, the finished stop sends them walking, counts the
				// trip and brings the pedals back after 4 s. Without one, the ParkPlace1 object
				// itself is switched off.
				GameObject goHuman = GameObject.FindGameObjectWithTag ("carLevelHuman");
				if (goHuman) {
					BusStopGirlWalking BSGW = goHuman.GetComponent<BusStopGirlWalking> ();
					if (BSGW) {
						BSGW.callWalkinggirl ();
						wheelHitTest1 = false;
						AchivementCheck ();
						StartCoroutine ("EnableAcc_Break_Button");
					}
				} else {
					hited = true;
					GameObject AMBPark = GameObject.FindGameObjectWithTag ("ParkPlace1");
					if (AMBPark) {
						AMBPark.SetActive (false);
						wheelHitTest1 = false;
						loaderTimeImage.fillAmount = 0;
					}
				}
				// Image.fillAmount is clamped to 1, so the while condition alone would stay true;
				// stopping here keeps the finish branch from running again every 0.02 s.
				StopCoroutine ("LoaderFill");
			}
		}
	}

	//Coroutine Loader Animation   
	IEnumerator LoaderFill2 (){
		// Same timing as LoaderFill, about 2 s. On completion it hides the ParkPlace2 object, ends
		// the second check and shows the mission-complete canvas 4 s later.
		yield return new WaitForSeconds (0);
		while (loaderTimeImage.fillAmount <= 1) {
			yield return new WaitForSeconds (0.02f);
			loaderTimeImage.fillAmount += 0.01f;
			if (loaderTimeImage.fillAmount >= 1) {
				loaderCanvas.enabled = false;
				GameObject goHuman = GameObject.FindGameObjectWithTag ("ParkPlace2");
				if (goHuman) {
					goHuman.SetActive (false);
					wheelHitTest2 = false;
					StartCoroutine ("DelayMissioncmpltcanvas");
				} 
				StopCoroutine ("LoaderFill2");
			}
		}
	}

	//========achivement=========/
	public void  AchivementCheck(){
		// PlayerPrefs.GetInt returns 0 for an unset key, so the first trip with a vehicle stores
		// 1; vehicles with any other name count nothing.
		if (transform.name == "american bus") {
			PlayerPrefs.SetInt ("AmericanBusCitizen", PlayerPrefs.GetInt ("AmericanBusCitizen") + 1);
		}

		else if (transform.name == "Ambulance") {
			PlayerPrefs.SetInt ("AmbulanceCitizen", PlayerPrefs.GetInt ("AmbulanceCitizen") + 1);
		}

		else if (transform.name == "Taxi_Car") {
			PlayerPrefs.SetInt ("TaxiCarCitizen", PlayerPrefs.GetInt ("TaxiCarCitizen") + 1);
		}
	}

	/// <summary>
	/// Mirrors CarParkingWheelHit1 for ParkPlace2; it runs in the same Update and shares hited and
	/// the loader image.
	/// </summary>
	void CarParkingWheelHit2 (){

		if (transform.name == "FlyingBike" || transform.name == "MonoBike") {
			if (FLWC.GetGroundHit (out FLWHit) && FRWC.GetGroundHit (out FRWHit) && 
				(FLWHit.collider.tag == "ParkPlace2" && FRWHit.collider.tag == "ParkPlace2" && speed <= 1)) {
				GameObject goHuman = GameObject.FindGameObjectWithTag ("ParkPlace2");
				if (goHuman) {
					goHuman.SetActive (false);
					wheelHitTest2 = false;
				} 
			}
		} else {
			if (FLWC.GetGroundHit (out FLWHit) && FRWC.GetGroundHit (out FRWHit) && 
				RLWC.GetGroundHit (out RLWHit) && RRWC.GetGroundHit (out RRWHit)) {
				if ((FLWHit.collider.tag == "ParkPlace2" && FRWHit.collider.tag == "ParkPlace2"
				    && RLWHit.collider.tag == "ParkPlace2" && RRWHit.collider.tag == "ParkPlace2" && speed < 0.1f)) {
					if (hited) {
						loaderCanvas.enabled = true;
						StartCoroutine ("LoaderFill2");
						accelater.enabled = false;
						Break.enabled = false;
						hited = false;
					}
				} else {
					// Doing nothing while all four wheels stand on ParkPlace1 keeps this method
					// from cancelling the loader that CarParkingWheelHit1 is filling on that spot.
					if ((FLWHit.collider.tag == "ParkPlace1" && FRWHit.collider.tag == "ParkPlace1"
					    && RLWHit.collider.tag == "ParkPlace1" && RRWHit.collider.tag == "ParkPlace1" && speed < 0.1f)) {

					} else {
						GameObject go1 = GameObject.FindGameObjectWithTag ("PlayerCar");
						if (go1) {
							accelater.enabled = true;
							Break.enabled = true;
						}
						hited = true;
						StopCoroutine ("LoaderFill2");
						loaderTimeImage.fillAmount = 0;
						loaderCanvas.enabled = false;

					}
				}
			}
		}



	}


	//=======Plane take =============

	public void ResetPlaneImage(){
		// Turns the effects on and marks the wings open in PlayerPrefs, without playing the unfold
		// animation or setting IsFan.
		foreach (GameObject ps in particle) {
			ps.SetActive (true);
		}
		planeimg.texture = planegreen;
		PlayerPrefs.SetInt ("plane", 1);
	}


	void Update () {
		// Velocity is in m/s, and times 3.6 gives km/h; for example, 10 m/s reads as 36 and passes
		// the take-off threshold of 35.
		speed = GetComponent<Rigidbody>().velocity.magnitude*3.6f;

		if (!IsFlyCar) {
			// Take-off needs open wings, an unbroken main fan and 35 km/h. Gravity goes off, the
			// car's rear wheels are braked with no drive, and the joystick takes over.
			if (IsFan && !IsMainFan &&  speed >= 35) {
				GetComponent<Rigidbody> ().useGravity = false;
				StartCoroutine ("StartSkyFly");
				IsFlyCar = true;
				GameObject go = GameObject.FindWithTag ("PlayerCar");
				if (go) {
					if (transform.name == "FlyingBike") {
						RMCRealisticMotorcycleController frbc = go.GetComponent<RMCRealisticMotorcycleController>();
						if (frbc) {
							frbc.isFlying = true;
						}
					}else {
						RCCCarControllerV2 RCBC = go.GetComponent<RCCCarControllerV2> ();
						if (RCBC) {
							RCBC.RearLeftWheelCollider.brakeTorque = brakeTorque;
							RCBC.RearRightWheelCollider.brakeTorque = brakeTorque;
							RCBC.RearLeftWheelCollider.motorTorque = 0;
							RCBC.RearRightWheelCollider.motorTorque = 0;
							RCBC.isSteeringUnable = false;
						}
					}
				}

				mainJoyStics.SetActive (true);

			}
		} else {
			if (IsSpeedPlane) {
				if (MoveSkySpeed < MoveSkySpeedMax) {
					MoveSkySpeed += 0.8f;
				} else {
					MoveSkySpeed -= 0.8f;
				}
			}
			transform.Translate (Vector3.forward * Time.deltaTime * MoveSkySpeed);
			// The joystick offset is applied as degrees per frame: x becomes yaw x/2 and roll
			// -x/2, and y becomes pitch -y/3. For example, x = 20 gives 10° yaw and -10° roll each
			// frame. Rotate takes (pitch, yaw, roll), so Z is passed as yaw and Y as roll.
			float x = JoyObject.transform.localPosition.x;
			float Z = x / 2;
			float Y = -x / 2;

			float y = JoyObject.transform.localPosition.y;
			float X = -y / 3;
			transform.Rotate (X, Z, Y);
			// With the stick centred and flight settled, pitch and roll ease back to level. Angles
			// above 180 target 360, so a roll of 350 moves toward 360 rather than back toward 0.
			if (JoyObject.transform.localPosition.x == 0) {
				if (JoyObject.transform.localPosition.y == 0 && IsTriger) {
					float tempZ = 0;
					float tempX = 0;
					if (transform.eulerAngles.x > 180)
						tempX = 360;
					if (transform.eulerAngles.z > 180)
						tempZ = 360;
					Vector3 target = new Vector3 (tempX, transform.eulerAngles.y, tempZ);
					transform.eulerAngles = Vector3.Slerp (transform.eulerAngles, target, Time.deltaTime * 1f);
				}
			}

		}
		// Caps altitude at 40 world units, on the ground and in the air alike.
		if (transform.position.y > 40) {
			transform.position = new Vector3(transform.position.x, 40f, transform.position.z);
		}
		if (wheelHitTest1) {
			CarParkingWheelHit1 ();
		}
		if (wheelHitTest2) {
			CarParkingWheelHit2 ();
		}
	}
	/// <summary>
	/// Each press toggles the PlayerPrefs plane flag and icon between green (1) and red (0), then
	/// opens or closes the wings depending on IsFan.
	/// </summary>
	public void PlaneTakeClick(){
		ClickSound ();
		int a = PlayerPrefs.GetInt ("plane");
		if (a == 0) {
			planeimg.texture = planegreen;
			PlayerPrefs.SetInt ("plane", 1);
		} else {
			planeimg.texture = planered;
			PlayerPrefs.SetInt ("plane", 0);
		}
		if (!IsFan) {
			Debug.Log ("open");
			// Forward playback unfolds the wings; take-off itself waits for Update to see 35 km/h.
			GetComponent<Animation> () ["Take 001"].speed = 1;
			GetComponent<Animation> ().Play ("Take 001");

			LeftBT.enabled = false;
			RightBT.enabled = false;
			HeroTakeBT.enabled = false;
			IsFan = true;
			StartCoroutine ("FanFlag");
			foreach (GameObject ps in particle) {
				ps.SetActive (true);
			}
			IsSpeedPlane = true;
		} else if (IsFan) {
			Debug.Log ("close");
			mainJoyStics.SetActive (false);
			GameObject go = GameObject.FindWithTag ("PlayerCar");
			if (go) {
				if (transform.name == "FlyingBike") {
					RMCRealisticMotorcycleController frbc = go.GetComponent<RMCRealisticMotorcycleController>();
					if (frbc) {
						frbc.isFlying = false;
					}
					LeftBT.enabled = true;
					RightBT.enabled = true;
				}else {
					RCCCarControllerV2 RCBC = go.GetComponent<RCCCarControllerV2> ();
					if (RCBC) {
						RCBC.isFlying = false;
						RCBC.isSteeringUnable = true;
					}

				}
			}
			// Speed -1 starting from time = length plays the same clip backwards from its last
			// frame, folding the wings.
			GetComponent<Animation> () ["Take 001"].speed = -1;
			GetComponent<Animation> ()["Take 001"].time = GetComponent<Animation> ()["Take 001"].length;
			GetComponent<Animation> ().Play ("Take 001");
			HeroTakeBT.enabled = true;
			// Restores normal physics and clears every flight flag, so the next press starts a
			// fresh take-off.
			GetComponent<Rigidbody> ().useGravity = true;
			GetComponent<Rigidbody> ().isKinematic = false;
			foreach (GameObject ps in particle) {
				ps.SetActive (false);
			}
			IsSpeedPlane = false;
			IsFlyCar = false;
			IsFan = false;
			IsTriger = false;
			DestroyFan = false;
			StopCoroutine ("StartSkyFly");
			StopCoroutine ("FanFlag");
		}
	}

	/// <summary>
	/// Freezes the body; OnCollisionEnter invokes it by name 6 s after the vehicle touches Water.
	/// </summary>
	public void kinematicss(){
		GetComponent<Rigidbody> ().isKinematic = true;
	}

	void OnCollisionEnter(Collision collision){
		
		if (collision.gameObject.name == "Water") {
			Invoke ("kinematicss", 6);
		}
		if (collision.gameObject.tag == "CITY" || collision.gameObject.tag=="building") {
			// Only this vehicle's collider in the first contact is tested, so a fan breaks only
			// when it is the part that hit. ItsMe runs before the IsMainFan test, so breaking the
			// main fan drops the vehicle out of flight in the same collision.
			if (DestroyFan && collision.contacts [0].thisCollider.gameObject.tag == "FAN") {
				Fan child = collision.contacts [0].thisCollider.gameObject.GetComponentInChildren<Fan> ();
				foreach (GameObject ps in particle) {
					ps.SetActive (false);
				}
				if (child != null)
					child.ItsMe ();
				if (IsMainFan) {
					
					GetComponent<Rigidbody> ().useGravity = true;
					GetComponent<Rigidbody> ().isKinematic = false;
					GameObject go = GameObject.FindWithTag ("PlayerCar");
					if (go) {
						if (transform.name == "FlyingBike") {
							RMCRealisticMotorcycleController frbc = go.GetComponent<RMCRealisticMotorcycleController>();
							if (frbc) {
								frbc.isFlying = false;
							}
						}else {
							RCCCarControllerV2 RCBC = go.GetComponent<RCCCarControllerV2> ();
							if (RCBC) {
								RCBC.isFlying = false;
								RCBC.isSteeringUnable = true;
							}
						}
					}
					mainJoyStics.SetActive (false);
					IsFlyCar = false;
					IsFan = false;
					IsTriger = false;
					StopCoroutine ("StartSkyFly");
					StopCoroutine ("FanFlag");

				}
			}
			// Any city or building hit after flight has settled forces a landing: the wings fold,
			// physics returns and the plane flag goes to 0. After a main-fan break above, IsFan is
			// already false, so this block is skipped.
			if (IsFan && IsFlyCar && IsTriger ) {
				planeimg.texture = planered;
				PlayerPrefs.SetInt ("plane", 0);
				GetComponent<Animation> () ["Take 001"].speed = -1;
				GetComponent<Animation> ()["Take 001"].time = GetComponent<Animation> ()["Take 001"].length;
				GetComponent<Animation> ().Play ("Take 001");
				GetComponent<Rigidbody> ().useGravity = true;
				GetComponent<Rigidbody> ().isKinematic = false;

				IsFlyCar = false;
				IsFan = false;
				IsTriger = false;
				DestroyFan = false;
				StopCoroutine ("StartSkyFly");
				StopCoroutine ("FanFlag");

				foreach (GameObject ps in particle) {
					ps.SetActive (false);
				}
				GameObject go = GameObject.FindWithTag ("PlayerCar");
				if (go) {
					if (transform.name == "FlyingBike") {
						RMCRealisticMotorcycleController frbc = go.GetComponent<RMCRealisticMotorcycleController>();
						if (frbc) {
							frbc.isFlying = false;
						}
					}else {
						RCCCarControllerV2 RCBC = go.GetComponent<RCCCarControllerV2> ();
						if (RCBC) {
							RCBC.isFlying = false;
							RCBC.isSteeringUnable = true;
						}
						mainJoyStics.SetActive (false);
					}
				}
			}
		}

		// Only building hits above 25 km/h count toward destruction; city hits and slow bumps are
		// ignored.
		if (collision.gameObject.tag == "building" && speed>25) {

			collisionCount ++;
			gameOver ();
		} 


	}
	void gameOver(){
		
		// The condition holds from the fourth counted hit on. The blast prefab matching the
		// vehicle name is spawned, then a general blast, and the vehicle is deactivated.
		if((collisionCount) >= 3 && collisionCount >= 4 ){
			if (transform.name == "Car_1") {
				Instantiate (Resources.Load ("Car_1Blast"), transform.position, transform.rotation);
			} else if (transform.name == "Car_2") {
				Instantiate (Resources.Load ("Car_2Blast"), transform.position, transform.rotation);
			} else if (transform.name == "Car_3") {
				Instantiate (Resources.Load ("Car_3Blast"), transform.position, transform.rotation);
			} else if (transform.name == "American car") {
				Instantiate (Resources.Load ("American_CarBlast"), transform.position, transform.rotation);
			} else if (transform.name == "american bus") {
				Instantiate (Resources.Load ("american bus Blast"), transform.position, transform.rotation);
			} else if (transform.name == "Ambulance") {
				Instantiate (Resources.Load ("AmbulanceBlast"), transform.position, transform.rotation);
			}else if (transform.name == "Taxi_Car") {
				Instantiate (Resources.Load ("Taxi_CarBlast"), transform.position, transform.rotation);
			}else if (transform.name == "American monster truck") {
				Instantiate (Resources.Load ("American_monster_truckBlast"), transform.position, transform.rotation);
			}else if (transform.name == "Fire truck 1") {
				Instantiate (Resources.Load ("Fire truck 1 Blast"), transform.position, transform.rotation);
			}
			Instantiate (Resources.Load ("Bomb_Blast"), transform.position, transform.rotation);
			gameObject.SetActive (false);
		}
	}

	//COllider
	private void OnTriggerEnter(Collider other) {
		

		// Touching a checkpoint removes it, so each one fires once.
		if (other.gameObject.tag == "CheckPoint") {
			Destroy (other.gameObject);
		}
	}

	/// <summary>
	/// After 0.1 s the body goes kinematic for another 0.1 s and IsTriger is set; then physics
	/// resumes with gravity still off. With a broken main fan all of this is skipped, leaving
	/// IsTriger false.
	/// </summary>
	IEnumerator StartSkyFly(){
		yield return new WaitForSeconds (0.1f);
		if (!IsMainFan) {
			GetComponent<Rigidbody> ().isKinematic = true;
			IsTriger = true;
			yield return new WaitForSeconds (0.1f);
			GetComponent<Rigidbody> ().isKinematic = false;
			GetComponent<Rigidbody> ().useGravity = false;

		}
	}
	/// <summary>
	/// Pedal buttons return 4 s after a passenger pickup.
	/// </summary>
	IEnumerator EnableAcc_Break_Button(){
		yield return new WaitForSeconds (4);
		accelater.enabled = true;
		Break.enabled = true;
	}
	IEnumerator DelayMissioncmpltcanvas(){
		yield return new WaitForSeconds (4);
		MissionCmpltCanvas.enabled = true;
	}
	/// <summary>
	/// The 3 s delay means collisions right after the wings open cannot break a fan.
	/// </summary>
	IEnumerator FanFlag(){
		yield return new WaitForSeconds (3);
		DestroyFan = true;
	}

}
