/*
 * Switches the player between moving on foot, driving one of the vehicles numbered 1 to 22 and
 * flying the helicopter. It does this by toggling cameras, UI buttons, the player object and scene
 * objects found by name. The chosen vehicle number lives in PlayerPrefs under
 * DESERT_ChoosedVehicle. CarTakeClick copies it from DESERT_CurentVehicle and sets that vehicle
 * up, the run and brake handlers read it to drive AI vehicles 7 to 16, and HeroTakeClick reads it
 * to undo the setup before resetting both keys to 0. The controlled vehicle is marked by the
 * PlayerCar tag, which ShowSteering, HideSteering and planeBTClick look up and which each exit
 * replaces with ENEMY. Update also watches the player's heart value and, when it reaches zero,
 * plays a death animation and then pauses the game behind the mission failed canvas.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Hero : MonoBehaviour
{
	/// <summary>
	/// Camera used while driving; disabled in Start and by HeroTakeClick, enabled by CarTakeClick.
	/// </summary>
	public Camera MainCam;
	/// <summary>
	/// Camera used on foot; always set to the opposite of MainCam in CarTakeClick and
	/// HeroTakeClick.
	/// </summary>
	public Camera HeroCam;
	/// <summary>
	/// Optional: HeroTakeClick disables it only when it is assigned, and nothing in this class
	/// enables it.
	/// </summary>
	public Camera canoncamera;
	public RawImage BT_CAR;
	public RawImage BT_PLAYER;
	/// <summary>
	/// Shown only when entering AI vehicles 7 to 16, which get no ShowSteering call, and hidden
	/// again by HeroTakeClick.
	/// </summary>
	public RawImage SteeringWheel;
	public RawImage kickBT;
	public RawImage punchBT;
	public RawImage JumpBT;
	public RawImage DownBT;
	public RawImage fireBT;
	public RawImage AccelaterBT;
	public RawImage BreakBT;
	/// <summary>
	/// Movement joystick, active on foot and hidden while in a vehicle or the helicopter.
	/// </summary>
	public GameObject joystick;
	public GameObject MainPlayer;

	/// <summary>
	/// Activated by HeliTakeClick and deactivated in Start and HeliHeroTakeClick.
	/// </summary>
	public GameObject FollowCamera;

	public RawImage HeliTakeBT;
	public RawImage herotakeBT;

	public Canvas MainCanvas;
	public Canvas Helicanvas;
	public RawImage ChangeGunBT;

	public Text TotalCoins;
	/// <summary>
	/// CarTakeClick turns this on only for vehicles 4, 5, 18 and 19; HeroTakeClick always hides it.
	/// </summary>
	public RawImage FlyingBT;
	[HideInInspector]
	public bool IsInPlayer;
	private bool animcheck;
	/// <summary>
	/// Fetched again from MainPlayer on every Update rather than cached once.
	/// </summary>
	private PlayerAnimationControl pac;
	public Canvas missionFailedCanvas;
	/// <summary>
	/// Rider models shown while the flying bike (19), mono bike (22's counterpart 20) or big bike
	/// (22) is driven; the item object is not touched in this class.
	/// </summary>
	public GameObject bikeHero;
	public GameObject BigBikeHero;
	public GameObject MonobikeHero;
	public GameObject bikeHeroItem;

	/// <summary>
	/// Shown only while one of the three bikes (19, 20, 22) is driven, and hidden again when
	/// leaving it.
	/// </summary>
	public RawImage leftButton;
	public RawImage rightButton;
	private bool animcheck1=true;

	// Use this for initialization
	void Start ()
	{
		// Start in on-foot mode: vehicle camera, driving buttons, helicopter UI and follow camera
		// all begin off.
		MainCam.enabled = false;
		BT_CAR.enabled = false;
		BT_PLAYER.enabled = false;
		AccelaterBT.enabled = false;
		BreakBT.enabled = false;
		SteeringWheel.enabled = false;
		Helicanvas.enabled = false;
		FollowCamera.SetActive(false);
		HeliTakeBT.enabled = false;
		FlyingBT.enabled = false;
		// Resetting both keys to 0 means no vehicle is chosen, so the run and brake handlers act
		// on no vehicle until CarTakeClick runs.
		PlayerPrefs.SetInt ("DESERT_CurentVehicle", 0);
		PlayerPrefs.SetInt ("DESERT_ChoosedVehicle", 0);
	}

	// Update is called once per frame
	void Update ()
	{
		// MainPlayer must carry PlayerAnimationControl; this runs every frame, including while the
		// player object is hidden in a vehicle.
		pac = MainPlayer.GetComponent<PlayerAnimationControl> ();
		if (pac.heartValue <= 0) {
			// Nudging the value just above zero stops this check from firing again next frame, so
			// the coroutine starts once rather than every frame, as long as nothing lowers the
			// value again; e.g. a heart of 0 becomes 0.001, and 0.001 <= 0 is false.
			pac.heartValue = 0.001f;
			StartCoroutine ("DelayInYouLossCanvas");
		}
		// Rebuilt every frame from the saved Total_Money, e.g. 250 shows as $250; a missing key
		// reads as 0.
		TotalCoins.text = "$" + PlayerPrefs.GetInt ("Total_Money");
	}

	IEnumerator DelayInYouLossCanvas ()
	{
		MainPlayer.GetComponent<Animation> ().CrossFade ("death");
		// WaitForSeconds counts scaled time, so this two-second delay completes before timeScale
		// is set to 0 on the following lines.
		yield return new WaitForSeconds (2f);
		missionFailedCanvas.enabled = true;
		// A timeScale of 0 halts scaled time and physics for the whole game; nothing in this class
		// sets it back.
		Time.timeScale = 0;
	}

	/// <summary>
	/// Accelerate button press. Sets the sound object's accelerating flag whenever ForSound exists,
	/// whatever the vehicle, then for AI vehicles 7 to 16 turns throttle on and brake off on the
	/// matching PoliceCar.
	/// </summary>
	public void RunClickDown ()
	{
		// The object name follows from Index minus 6: 7 to 12 map to AICar_1 to AICar_6 and 13 to
		// 16 to AITruck_7 to AITruck_10, e.g. 9 gives AICar_3.
		int Index = PlayerPrefs.GetInt ("DESERT_ChoosedVehicle");

		GameObject fsObj = GameObject.Find ("ForSound");
		if (fsObj) {
			BGSound BGSoundObj = fsObj.GetComponent<BGSound> ();
			BGSoundObj.IsACCELARATING = true;
		}
		// 0 means on foot; for 1 to 6 and 17 and up no branch matches, so only the sound flag
		// changes.
		if (Index == 0) {
		
		} else if (Index == 7) {
			// AI Car_1
			GameObject SubObj = GameObject.Find ("AICar_1");
			// GameObject.Find only returns active objects, so the named AI vehicle must be present
			// and active with a PoliceCar component.
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsAccelator = true;		
			PolCarObj.IsBreak = false;
		} else if (Index == 8) {
			// AI Car_2
			GameObject SubObj = GameObject.Find ("AICar_2");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsAccelator = true;		
			PolCarObj.IsBreak = false;
		} else if (Index == 9) {
			// AI Car_3
			GameObject SubObj = GameObject.Find ("AICar_3");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsAccelator = true;		
			PolCarObj.IsBreak = false;
		} else if (Index == 10) {
			// AI Car_4
			GameObject SubObj = GameObject.Find ("AICar_4");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsAccelator = true;		
			PolCarObj.IsBreak = false;
		} else if (Index == 11) {
			// AI Car_5
			GameObject SubObj = GameObject.Find ("AICar_5");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsAccelator = true;		
			PolCarObj.IsBreak = false;
		} else if (Index == 12) {	
			// AI Car_6
			GameObject SubObj = GameObject.Find ("AICar_6");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsAccelator = true;		
			PolCarObj.IsBreak = false;
		} else if (Index == 13) {
			// AI Truck_7
			GameObject SubObj = GameObject.Find ("AITruck_7");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsAccelator = true;		
			PolCarObj.IsBreak = false;
		} else if (Index == 14) {
			// AI Truck_8
			GameObject SubObj = GameObject.Find ("AITruck_8");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsAccelator = true;		
			PolCarObj.IsBreak = false;
		} else if (Index == 15) {
			// AI Truck_9
			GameObject SubObj = GameObject.Find ("AITruck_9");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsAccelator = true;		
			PolCarObj.IsBreak = false;
		} else if (Index == 16) {
			// AI Truck_10
			GameObject SubObj = GameObject.Find ("AITruck_10");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsAccelator = true;		
			PolCarObj.IsBreak = false;
		}
	}

	/// <summary>
	/// Accelerate button release, mirroring RunClickDown: clears the sound flag and the throttle
	/// but leaves IsBreak as it was.
	/// </summary>
	public void RunClickUp ()
	{
		int Index1 = PlayerPrefs.GetInt ("DESERT_ChoosedVehicle");

		GameObject fsObj = GameObject.Find ("ForSound");
		if (fsObj) {
			BGSound BGSoundObj = fsObj.GetComponent<BGSound> ();
			BGSoundObj.IsACCELARATING = false;
		}
		if (Index1 == 0) {
		
		} else if (Index1 == 7) {
			// AI Car_1
			GameObject SubObj = GameObject.Find ("AICar_1");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsAccelator = false;
		} else if (Index1 == 8) {
			// AI Car_2
			GameObject SubObj = GameObject.Find ("AICar_2");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsAccelator = false;
		} else if (Index1 == 9) {
			// AI Car_3
			GameObject SubObj = GameObject.Find ("AICar_3");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsAccelator = false;
		} else if (Index1 == 10) {
			// AI Car_4
			GameObject SubObj = GameObject.Find ("AICar_4");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsAccelator = false;
		} else if (Index1 == 11) {
			// AI Car_5
			GameObject SubObj = GameObject.Find ("AICar_5");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsAccelator = false;
		} else if (Index1 == 12) {
			// AI Car_6
			GameObject SubObj = GameObject.Find ("AICar_6");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsAccelator = false;
		} else if (Index1 == 13) {
			// AI Truck_7
			GameObject SubObj = GameObject.Find ("AITruck_7");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsAccelator = false;
		} else if (Index1 == 14) {
			// AI Truck_8
			GameObject SubObj = GameObject.Find ("AITruck_8");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsAccelator = false;
		} else if (Index1 == 15) {
			// AI Truck_9
			GameObject SubObj = GameObject.Find ("AITruck_9");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsAccelator = false;
		} else if (Index1 == 16) {
			// AI Truck_10
			GameObject SubObj = GameObject.Find ("AITruck_10");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsAccelator = false;
		}
	}

	/// <summary>
	/// Brake press for AI vehicles 7 to 16: sets brake and clears throttle, so pressing both
	/// buttons ends with whichever came last. The sound flag is not touched here.
	/// </summary>
	public void BreakOn ()
	{
		int Index = PlayerPrefs.GetInt ("DESERT_ChoosedVehicle");
		// There is no Index 0 branch here; any value outside 7 to 16 simply matches nothing.
		if (Index == 7) {
			// AI Car_1
			GameObject SubObj = GameObject.Find ("AICar_1");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsBreak = true;		
			PolCarObj.IsAccelator = false;
		} else if (Index == 8) {
			// AI Car_2
			GameObject SubObj = GameObject.Find ("AICar_2");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsBreak = true;		
			PolCarObj.IsAccelator = false;
		} else if (Index == 9) {
			// AI Car_3
			GameObject SubObj = GameObject.Find ("AICar_3");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsBreak = true;		
			PolCarObj.IsAccelator = false;
		} else if (Index == 10) {
			// AI Car_4
			GameObject SubObj = GameObject.Find ("AICar_4");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsBreak = true;		
			PolCarObj.IsAccelator = false;
		} else if (Index == 11) {
			// AI Car_5
			GameObject SubObj = GameObject.Find ("AICar_5");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsBreak = true;		
			PolCarObj.IsAccelator = false;
		} else if (Index == 12) {
			// AI Car_6
			GameObject SubObj = GameObject.Find ("AICar_6");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsBreak = true;		
			PolCarObj.IsAccelator = false;
		} else if (Index == 13) {
			// AI Truck_7
			GameObject SubObj = GameObject.Find ("AITruck_7");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsBreak = true;		
			PolCarObj.IsAccelator = false;
		} else if (Index == 14) {
			// AI Truck_8
			GameObject SubObj = GameObject.Find ("AITruck_8");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsBreak = true;		
			PolCarObj.IsAccelator = false;
		} else if (Index == 15) {
			// AI Truck_9
			GameObject SubObj = GameObject.Find ("AITruck_9");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsBreak = true;		
			PolCarObj.IsAccelator = false;
		} else if (Index == 16) {
			// AI Truck_10
			GameObject SubObj = GameObject.Find ("AITruck_10");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsBreak = true;		
			PolCarObj.IsAccelator = false;
		}
	}

	/// <summary>
	/// Brake release: clears only IsBreak, so throttle stays off until the accelerate button is
	/// pressed again.
	/// </summary>
	public void BreakOff ()
	{
		int Index = PlayerPrefs.GetInt ("DESERT_ChoosedVehicle");
		if (Index == 7) {
			// AI Car_1
			GameObject SubObj = GameObject.Find ("AICar_1");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsBreak = false;		
		} else if (Index == 8) {
			// AI Car_2
			GameObject SubObj = GameObject.Find ("AICar_2");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsBreak = false;		
		} else if (Index == 9) {
			// AI Car_3
			GameObject SubObj = GameObject.Find ("AICar_3");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsBreak = false;		
		} else if (Index == 10) {
			// AI Car_4
			GameObject SubObj = GameObject.Find ("AICar_4");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsBreak = false;		
		} else if (Index == 11) {
			// AI Car_5
			GameObject SubObj = GameObject.Find ("AICar_5");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsBreak = false;		
		} else if (Index == 12) {	
			// AI Car_6
			GameObject SubObj = GameObject.Find ("AICar_6");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsBreak = false;		
		} else if (Index == 13) {
			// AI Truck_7
			GameObject SubObj = GameObject.Find ("AITruck_7");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsBreak = false;		
		} else if (Index == 14) {
			// AI Truck_8
			GameObject SubObj = GameObject.Find ("AITruck_8");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsBreak = false;		
		} else if (Index == 15) {
			// AI Truck_9
			GameObject SubObj = GameObject.Find ("AITruck_9");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsBreak = false;		
		} else if (Index == 16) {
			// AI Truck_10
			GameObject SubObj = GameObject.Find ("AITruck_10");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsBreak = false;		
		}
	}

	/// <summary>
	/// Enter button for a vehicle. Copies DESERT_CurentVehicle into DESERT_ChoosedVehicle, swaps
	/// on-foot controls for driving controls, hides the player, sets the vehicle up by number and
	/// finally switches to the car camera.
	/// </summary>
	public void CarTakeClick ()
	{
		int CurrCar = PlayerPrefs.GetInt ("DESERT_CurentVehicle");
		// From here on DESERT_ChoosedVehicle is what the run, brake and exit handlers read.
		PlayerPrefs.SetInt ("DESERT_ChoosedVehicle", CurrCar);
		joystick.SetActive (false);
		kickBT.enabled = false;
		punchBT.enabled = false;
		JumpBT.enabled = false;
		DownBT.enabled = false;
		fireBT.enabled = false;
		ChangeGunBT.enabled = false;
		AccelaterBT.enabled = true;
		BreakBT.enabled = true;
		// The player object is hidden even when the number matches no branch, e.g. 0, because this
		// runs before the branches.
		MainPlayer.SetActive (false);

		// Reads back the value just written, so Index always equals CurrCar.
		int Index = PlayerPrefs.GetInt ("DESERT_ChoosedVehicle");
		if (Index == 1) {
			// Car_1 
			GameObject ParObj = GameObject.Find ("Car_1/TriggerObject");
			TriggerEnter TrgrObj = ParObj.GetComponent<TriggerEnter> ();				
			TrgrObj.clickOnUserButton ();
			Debug.Log (ParObj.transform.parent);
			// The Navigator child is destroyed only for vehicles 1 to 6 and 17; 18 to 22 keep
			// theirs.
			Destroy (GameObject.Find ("Car_1/Navigator"));
			PlayAreaUIControl.DriveName = "Car_1";
			// The tag must be set before ShowSteering, which finds the vehicle by the PlayerCar
			// tag.
			ParObj.transform.root.tag = "PlayerCar";
			ShowSteering ();
			FlyingBT.enabled = false;
		} else if (Index == 2) {
			// Car_2 
			GameObject ParObj = GameObject.Find ("Car_2/TriggerObject");
			TriggerEnter TrgrObj = ParObj.GetComponent<TriggerEnter> ();				
			TrgrObj.clickOnUserButton ();
			Debug.Log (ParObj.transform.parent);
			Destroy (GameObject.Find ("Car_2/Navigator"));
			PlayAreaUIControl.DriveName = "Car_2";
			// Only Car_2 and Car_3 also enable a Truck2 component on their root.
			ParObj.transform.root.gameObject.GetComponent<Truck2> ().enabled = true;
			ParObj.transform.root.tag = "PlayerCar";
			ShowSteering ();
			PlayAreaUIControl.DriveName = "Car_2";
			FlyingBT.enabled = false;
		} else if (Index == 3) {
			// Car_3 
			GameObject ParObj = GameObject.Find ("Car_3/TriggerObject");
			TriggerEnter TrgrObj = ParObj.GetComponent<TriggerEnter> ();				
			TrgrObj.clickOnUserButton ();
			Debug.Log (ParObj.transform.parent);
			Destroy (GameObject.Find ("Car_3/Navigator"));
			PlayAreaUIControl.DriveName = "Car_3";
			ParObj.transform.root.gameObject.GetComponent<Truck2> ().enabled = true;
			ParObj.transform.root.tag = "PlayerCar";
			ShowSteering ();
			PlayAreaUIControl.DriveName = "Car_3";
			FlyingBT.enabled = false;
		} else if (Index == 4) {
			// US_Car
			FlyingBT.enabled = true;
			GameObject ParObj = GameObject.Find ("American car/TriggerObject");
			PlayAreaUIControl.DriveName = "American car";
			TriggerEnter TrgrObj = ParObj.GetComponent<TriggerEnter> ();				
			TrgrObj.clickOnUserButton ();
			ParObj.transform.root.tag = "PlayerCar";
			ShowSteering ();
			Destroy (GameObject.Find ("American car/Navigator"));
		} else if (Index == 5) {
			// US_Bus
			FlyingBT.enabled = true;
			GameObject ParObj = GameObject.Find ("american bus/TriggerObject");
			PlayAreaUIControl.DriveName = "american bus";
			TriggerEnter TrgrObj = ParObj.GetComponent<TriggerEnter> ();
			TrgrObj.clickOnUserButton ();		
			ParObj.transform.root.tag = "PlayerCar";
			ShowSteering ();
			Destroy (GameObject.Find ("american bus/Navigator"));
		} else if (Index == 6) {
			// Taxi
			GameObject ParObj = GameObject.Find ("Taxi_Car/TriggerObject");
			PlayAreaUIControl.DriveName = "Taxi_Car";
			TriggerEnter TrgrObj = ParObj.GetComponent<TriggerEnter> ();
			TrgrObj.clickOnUserButton ();	
			ParObj.transform.root.tag = "PlayerCar";
			ShowSteering ();
			Destroy (GameObject.Find ("Taxi_Car/Navigator"));
			FlyingBT.enabled = false;
		} else if (Index == 7) {
			// AI Car_1
			SteeringWheel.enabled = true;
			// AI vehicles 7 to 16 use the on-screen steering wheel and PoliceCar.IsDriveUser
			// instead of a TriggerObject. They get no ShowSteering call, and they set MAXSPEED 25
			// on the sound object; cars 7 to 12 start the car engine sound.
			GameObject SubObj = GameObject.Find ("AICar_1");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsDriveUser = true;
			// PlayAreaUIControl Variable
			PlayAreaUIControl.DriveName = "AICar_1";
			// Tagging transform.root marks the top of the hierarchy, which is what lookups by the
			// PlayerCar tag will return.
			SubObj.transform.root.tag = "PlayerCar";
			FlyingBT.enabled = false;
			// BGSound Variable
			GameObject FSObj = GameObject.Find ("ForSound");
			// ForSound must exist here, since its BGSound receives the speed cap and the engine
			// sound start.
			BGSound BGSoundObj = FSObj.GetComponent<BGSound> ();
			BGSoundObj.MAXSPEED = 25;
			BGSoundObj.StartCarEngineSound ();
		} else if (Index == 8) {
			// AI Car_2
			SteeringWheel.enabled = true;
			GameObject SubObj = GameObject.Find ("AICar_2");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsDriveUser = true;
			// PlayAreaUIControl Variable
			PlayAreaUIControl.DriveName = "AICar_2";
			SubObj.transform.root.tag = "PlayerCar";
			FlyingBT.enabled = false;
			// BGSound Variable
			GameObject FSObj = GameObject.Find ("ForSound");
			BGSound BGSoundObj = FSObj.GetComponent<BGSound> ();
			BGSoundObj.MAXSPEED = 25;
			BGSoundObj.StartCarEngineSound ();
		} else if (Index == 9) {
			// AI Car_3
			SteeringWheel.enabled = true;
			GameObject SubObj = GameObject.Find ("AICar_3");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsDriveUser = true;
			// PlayAreaUIControl Variable
			PlayAreaUIControl.DriveName = "AICar_3";
			SubObj.transform.root.tag = "PlayerCar";
			FlyingBT.enabled = false;
			// BGSound Variable
			GameObject FSObj = GameObject.Find ("ForSound");
			BGSound BGSoundObj = FSObj.GetComponent<BGSound> ();
			BGSoundObj.MAXSPEED = 25;
			BGSoundObj.StartCarEngineSound ();
		} else if (Index == 10) {
			// AI Car_4
			SteeringWheel.enabled = true;
			GameObject SubObj = GameObject.Find ("AICar_4");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsDriveUser = true;
			// PlayAreaUIControl Variable
			PlayAreaUIControl.DriveName = "AICar_4";
			SubObj.transform.root.tag = "PlayerCar";
			FlyingBT.enabled = false;
			// BGSound Variable
			GameObject FSObj = GameObject.Find ("ForSound");
			BGSound BGSoundObj = FSObj.GetComponent<BGSound> ();
			BGSoundObj.MAXSPEED = 25;
			BGSoundObj.StartCarEngineSound ();
		} else if (Index == 11) {
			// AI Car_5
			SteeringWheel.enabled = true;
			GameObject SubObj = GameObject.Find ("AICar_5");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsDriveUser = true;
			// PlayAreaUIControl Variable
			PlayAreaUIControl.DriveName = "AICar_5";
			SubObj.transform.root.tag = "PlayerCar";
			FlyingBT.enabled = false;
			// BGSound Variable
			GameObject FSObj = GameObject.Find ("ForSound");
			BGSound BGSoundObj = FSObj.GetComponent<BGSound> ();
			BGSoundObj.MAXSPEED = 25;
			BGSoundObj.StartCarEngineSound ();
		} else if (Index == 12) {
			// AI Car_6
			SteeringWheel.enabled = true;
			GameObject SubObj = GameObject.Find ("AICar_6");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsDriveUser = true;
			// PlayAreaUIControl Variable
			PlayAreaUIControl.DriveName = "AICar_6";
			SubObj.transform.root.tag = "PlayerCar";
			FlyingBT.enabled = false;
			// BGSound Variable
			GameObject FSObj = GameObject.Find ("ForSound");
			BGSound BGSoundObj = FSObj.GetComponent<BGSound> ();
			BGSoundObj.MAXSPEED = 25;
			BGSoundObj.StartCarEngineSound ();
		} else if (Index == 13) {
			// AI Truck_7
			SteeringWheel.enabled = true;
			GameObject SubObj = GameObject.Find ("AITruck_7");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsDriveUser = true;
			// PlayAreaUIControl Variable
			PlayAreaUIControl.DriveName = "AITruck_7";
			SubObj.transform.root.tag = "PlayerCar";
			FlyingBT.enabled = false;
			// BGSound Variable
			GameObject FSObj = GameObject.Find ("ForSound");
			BGSound BGSoundObj = FSObj.GetComponent<BGSound> ();
			BGSoundObj.MAXSPEED = 25;
			// Trucks 13 to 16 start the truck engine sound instead of the car one.
			BGSoundObj.TruckEngineSoundPlay ();
		} else if (Index == 14) {
			// AI Truck_8
			SteeringWheel.enabled = true;
			GameObject SubObj = GameObject.Find ("AITruck_8");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsDriveUser = true;
			// PlayAreaUIControl Variable
			PlayAreaUIControl.DriveName = "AITruck_8";
			SubObj.transform.root.tag = "PlayerCar";
			FlyingBT.enabled = false;
			// BGSound Variable
			GameObject FSObj = GameObject.Find ("ForSound");
			BGSound BGSoundObj = FSObj.GetComponent<BGSound> ();
			BGSoundObj.MAXSPEED = 25;
			BGSoundObj.TruckEngineSoundPlay ();
		} else if (Index == 15) {
			// AI Truck_9
			SteeringWheel.enabled = true;
			GameObject SubObj = GameObject.Find ("AITruck_9");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsDriveUser = true;
			// PlayAreaUIControl Variable
			PlayAreaUIControl.DriveName = "AITruck_9";
			SubObj.transform.root.tag = "PlayerCar";
			FlyingBT.enabled = false;
			// BGSound Variable
			GameObject FSObj = GameObject.Find ("ForSound");
			BGSound BGSoundObj = FSObj.GetComponent<BGSound> ();
			BGSoundObj.MAXSPEED = 25;
			BGSoundObj.TruckEngineSoundPlay ();
		} else if (Index == 16) {
			// AI Truck_10
			SteeringWheel.enabled = true;
			GameObject SubObj = GameObject.Find ("AITruck_10");
			PoliceCar PolCarObj = SubObj.GetComponent<PoliceCar> ();
			PolCarObj.IsDriveUser = true;
			// PlayAreaUIControl Variable
			PlayAreaUIControl.DriveName = "AITruck_10";
			SubObj.transform.root.tag = "PlayerCar";	
			FlyingBT.enabled = false;
			// BGSound Variable
			GameObject FSObj = GameObject.Find ("ForSound");
			BGSound BGSoundObj = FSObj.GetComponent<BGSound> ();
			BGSoundObj.MAXSPEED = 25;
			BGSoundObj.TruckEngineSoundPlay ();
		} else if (Index == 17) {
			// Tank 
			GameObject ParObj = GameObject.Find ("Tank/TriggerObject");
			PlayAreaUIControl.DriveName = "Tank";
			TriggerEnter TrgrObj = ParObj.GetComponent<TriggerEnter> ();				
			TrgrObj.clickOnUserButton ();
			ParObj.transform.root.tag = "PlayerCar";
			ShowSteering ();
			Destroy(GameObject.Find ("Tank/Navigator"));
			FlyingBT.enabled = false;
		} else if (Index == 18) {
			// Ambulance
			FlyingBT.enabled = true;
			GameObject ParObj = GameObject.Find ("Ambulance/TriggerObject");
			PlayAreaUIControl.DriveName = "Ambulance";
			TriggerEnter TrgrObj = ParObj.GetComponent<TriggerEnter> ();				
			TrgrObj.clickOnUserButton ();
			ParObj.transform.root.tag = "PlayerCar";
			ShowSteering ();
		} else if (Index == 19) {
			// Flying Bike
			FlyingBT.enabled = true;
			GameObject ParObj = GameObject.Find ("FlyingBike/TriggerObject");
			PlayAreaUIControl.DriveName = "FlyingBike";
			TriggerEnter TrgrObj = ParObj.GetComponent<TriggerEnter> ();				
			TrgrObj.clickOnUserButton ();
			ParObj.transform.root.tag = "PlayerCar";
			ShowSteering ();
			// The bikes (19, 20, 22) also show a rider model and the left and right buttons, which
			// HeroTakeClick hides again.
			bikeHero.SetActive (true);
			leftButton.enabled = true;
			rightButton.enabled = true;
		} else if (Index == 20) {
			// Mono Bike  
			GameObject ParObj = GameObject.Find ("MonoBike/TriggerObject");
			PlayAreaUIControl.DriveName = "MonoBike";
			TriggerEnter TrgrObj = ParObj.GetComponent<TriggerEnter> ();				
			TrgrObj.clickOnUserButton ();
			ParObj.transform.root.tag = "PlayerCar";
			ShowSteering ();
			MonobikeHero.SetActive (true);
			leftButton.enabled = true;
			rightButton.enabled = true;
			FlyingBT.enabled = false;
		} else if (Index == 21) {
			// TransporterTruck  
			GameObject ParObj = GameObject.Find ("TransporterTruck/TriggerObject");
			PlayAreaUIControl.DriveName = "TransporterTruck";
			TriggerEnter TrgrObj = ParObj.GetComponent<TriggerEnter> ();				
			TrgrObj.clickOnUserButton ();
			ParObj.transform.root.tag = "PlayerCar";
			ShowSteering ();
			FlyingBT.enabled = false;
		} else if (Index == 22) {
			// Big Bike  
			GameObject ParObj = GameObject.Find ("Bike2/TriggerObject");
			PlayAreaUIControl.DriveName = "Bike2";
			TriggerEnter TrgrObj = ParObj.GetComponent<TriggerEnter> ();				
			TrgrObj.clickOnUserButton ();
			ParObj.transform.root.tag = "PlayerCar";
			ShowSteering ();
			BigBikeHero.SetActive (true);
			leftButton.enabled = true;
			rightButton.enabled = true;
			FlyingBT.enabled = false;
		}

		// Runs for every number, including ones with no branch, so the car camera takes over
		// regardless.
		MainCam.enabled = true;
		HeroCam.enabled = false;
		BT_CAR.enabled = false;
		BT_PLAYER.enabled = true;

		// CarCamera must exist with a CamHandle; ChangeCarCam is called only after DriveName and
		// the PlayerCar tag are set above.
		GameObject Obj = GameObject.Find ("CarCamera");
		CamHandle CamObj = Obj.GetComponent<CamHandle> ();
		CamObj.ChangeCarCam ();
	}

	/// <summary>
	/// Exit button: restores on-foot controls and cameras, stops police spawning and both engine
	/// sounds, releases the vehicle by number and places the player next to it. It then clears the
	/// chosen vehicle and the drive state.
	/// </summary>
	public void HeroTakeClick ()
	{
		MainCam.enabled = false;
		HeroCam.enabled = true;
		if (canoncamera) {
			canoncamera.enabled = false;
		}
		PlayAreaUIControl.MeDrive = false;

		joystick.SetActive (true);
		kickBT.enabled = true;
		punchBT.enabled = true;
		JumpBT.enabled = true;
		DownBT.enabled = true;
		fireBT.enabled = true;
		ChangeGunBT.enabled = true;
		AccelaterBT.enabled = false;
		BreakBT.enabled = false;
		SteeringWheel.enabled = false;
		MainPlayer.SetActive (true);
		FlyingBT.enabled = false;
		// Stop Police Spawn
		GameObject CityObj = GameObject.Find ("CITY");
		// CITY and its PoliceManage are optional; stopCar runs only when both are found.
		if (CityObj) {
			PoliceManage PoliceManageObj = CityObj.GetComponent<PoliceManage> ();
			if (PoliceManageObj) {
				PoliceManageObj.stopCar ();
			}
		}

		GameObject ForSound = GameObject.Find ("ForSound");
		BGSound BGSoundObj = ForSound.GetComponent<BGSound> ();
		// Both sounds are stopped whichever kind of vehicle was driven.
		BGSoundObj.StopCarEngineSound ();
		BGSoundObj.TruckEngineSoundStop ();

		// Read before the keys are reset at the end, so this still holds the vehicle being left.
		int CurrCar = PlayerPrefs.GetInt ("DESERT_ChoosedVehicle");
		if (CurrCar == 1) {
			// Car_1 
			HideSteering ();
			GameObject ParObj = GameObject.Find ("Car_1");
			// Retagging comes after HideSteering above, which finds the vehicle by the PlayerCar
			// tag; done in the other order, HideSteering would not find it.
			ParObj.tag = "ENEMY";
			// The offset is along world z, not the vehicle's facing; e.g. Car_1 at (10, 0, 5) puts
			// the player at (10, 0, 8).
			MainPlayer.transform.position = new Vector3 (ParObj.transform.position.x, ParObj.transform.position.y, ParObj.transform.position.z + 3);	
		} else if (CurrCar == 2) {
			// Car_2
			HideSteering ();
			GameObject ParObj = GameObject.Find ("Car_2");
			ParObj.tag = "ENEMY";
			// Car_2 and Car_3 also shift 3 along x, e.g. (10, 0, 5) becomes (13, 0, 8).
			MainPlayer.transform.position = new Vector3 (ParObj.transform.position.x + 3, ParObj.transform.position.y, ParObj.transform.position.z + 3);	
		} else if (CurrCar == 3) {
			// Car_3
			HideSteering ();
			GameObject ParObj = GameObject.Find ("Car_3");
			ParObj.tag = "ENEMY";
			MainPlayer.transform.position = new Vector3 (ParObj.transform.position.x + 3, ParObj.transform.position.y, ParObj.transform.position.z + 3);	
		} else if (CurrCar == 4) {
			// US_Car
			HideSteering ();
			GameObject ParObj = GameObject.Find ("American car");
			ParObj.tag = "ENEMY";
			MainPlayer.transform.position = new Vector3 (ParObj.transform.position.x, ParObj.transform.position.y, ParObj.transform.position.z + 3);	
		} else if (CurrCar == 5) {
			// US_Bus
			HideSteering ();
			GameObject ParObj = GameObject.Find ("american bus");
			ParObj.tag = "ENEMY";
			MainPlayer.transform.position = new Vector3 (ParObj.transform.position.x, ParObj.transform.position.y, ParObj.transform.position.z + 3);
		} else if (CurrCar == 6) {
			// Taxi
			HideSteering ();
			GameObject ParObj = GameObject.Find ("Taxi_Car");
			ParObj.tag = "ENEMY";
			MainPlayer.transform.position = new Vector3 (ParObj.transform.position.x, ParObj.transform.position.y, ParObj.transform.position.z + 3);
		} else if (CurrCar == 7) {
			// AI Car_1
			GameObject ParObj = GameObject.Find ("AICar_1");
			// AI vehicles give control back by clearing IsDriveUser; they have no HideSteering
			// call, and the wheel was already hidden above.
			ParObj.tag = "ENEMY";
			PoliceCar PolCarObj = ParObj.GetComponent<PoliceCar> ();
			PolCarObj.IsDriveUser = false;
			MainPlayer.transform.position = new Vector3 (ParObj.transform.position.x, ParObj.transform.position.y, ParObj.transform.position.z + 3);
		} else if (CurrCar == 8) {
			// AI Car_2
			GameObject ParObj = GameObject.Find ("AICar_2");
			ParObj.tag = "ENEMY";
			PoliceCar PolCarObj = ParObj.GetComponent<PoliceCar> ();
			PolCarObj.IsDriveUser = false;
			MainPlayer.transform.position = new Vector3 (ParObj.transform.position.x, ParObj.transform.position.y, ParObj.transform.position.z + 3);
		} else if (CurrCar == 9) {
			// AI Car_3
			GameObject ParObj = GameObject.Find ("AICar_3");
			ParObj.tag = "ENEMY";
			PoliceCar PolCarObj = ParObj.GetComponent<PoliceCar> ();
			PolCarObj.IsDriveUser = false;
			MainPlayer.transform.position = new Vector3 (ParObj.transform.position.x, ParObj.transform.position.y, ParObj.transform.position.z + 3);
		} else if (CurrCar == 10) {
			// AI Car_4
			GameObject ParObj = GameObject.Find ("AICar_4");
			ParObj.tag = "ENEMY";
			PoliceCar PolCarObj = ParObj.GetComponent<PoliceCar> ();
			PolCarObj.IsDriveUser = false;
			MainPlayer.transform.position = new Vector3 (ParObj.transform.position.x, ParObj.transform.position.y, ParObj.transform.position.z + 3);
		} else if (CurrCar == 11) {
			// AI Car_5
			GameObject ParObj = GameObject.Find ("AICar_5");
			ParObj.tag = "ENEMY";
			PoliceCar PolCarObj = ParObj.GetComponent<PoliceCar> ();
			PolCarObj.IsDriveUser = false;
			MainPlayer.transform.position = new Vector3 (ParObj.transform.position.x, ParObj.transform.position.y, ParObj.transform.position.z + 3);
		} else if (CurrCar == 12) {
			// AI Car_6
			GameObject ParObj = GameObject.Find ("AICar_6");
			ParObj.tag = "ENEMY";
			PoliceCar PolCarObj = ParObj.GetComponent<PoliceCar> ();
			PolCarObj.IsDriveUser = false;
			MainPlayer.transform.position = new Vector3 (ParObj.transform.position.x, ParObj.transform.position.y, ParObj.transform.position.z + 3);
		} else if (CurrCar == 13) {
			// AI Truck_7
			GameObject ParObj = GameObject.Find ("AITruck_7");
			ParObj.tag = "ENEMY";
			PoliceCar PolCarObj = ParObj.GetComponent<PoliceCar> ();
			PolCarObj.IsDriveUser = false;
			MainPlayer.transform.position = new Vector3 (ParObj.transform.position.x, ParObj.transform.position.y, ParObj.transform.position.z + 3);
		} else if (CurrCar == 14) {
			// AI Truck_8
			GameObject ParObj = GameObject.Find ("AITruck_8");
			ParObj.tag = "ENEMY";
			PoliceCar PolCarObj = ParObj.GetComponent<PoliceCar> ();
			PolCarObj.IsDriveUser = false;
			MainPlayer.transform.position = new Vector3 (ParObj.transform.position.x, ParObj.transform.position.y, ParObj.transform.position.z + 3);
		} else if (CurrCar == 15) {
			// AI Truck_9
			GameObject ParObj = GameObject.Find ("AITruck_9");
			ParObj.tag = "ENEMY";
			PoliceCar PolCarObj = ParObj.GetComponent<PoliceCar> ();
			PolCarObj.IsDriveUser = false;
			MainPlayer.transform.position = new Vector3 (ParObj.transform.position.x, ParObj.transform.position.y, ParObj.transform.position.z + 3);
		} else if (CurrCar == 16) {
			// AI Truck_10
			GameObject ParObj = GameObject.Find ("AITruck_10");
			ParObj.tag = "ENEMY";
			PoliceCar PolCarObj = ParObj.GetComponent<PoliceCar> ();
			PolCarObj.IsDriveUser = false;
			MainPlayer.transform.position = new Vector3 (ParObj.transform.position.x, ParObj.transform.position.y, ParObj.transform.position.z + 3);
		} else if (CurrCar == 17) {
			// Tank
			HideSteering ();
			GameObject ParObj = GameObject.Find ("Tank");
			ParObj.tag = "ENEMY";
			MainPlayer.transform.position = new Vector3 (ParObj.transform.position.x, ParObj.transform.position.y, ParObj.transform.position.z + 3);
		} else if (CurrCar == 18) {
			HideSteering ();
			GameObject ParObj = GameObject.Find ("Ambulance");
			ParObj.tag = "ENEMY";
			MainPlayer.transform.position = new Vector3 (ParObj.transform.position.x, ParObj.transform.position.y, ParObj.transform.position.z + 3);
		} else if (CurrCar == 19) {
			HideSteering ();
			GameObject ParObj = GameObject.Find ("FlyingBike");
			ParObj.tag = "ENEMY";
			MainPlayer.transform.position = new Vector3 (ParObj.transform.position.x, ParObj.transform.position.y, ParObj.transform.position.z + 3);
			// Undoes the rider model and buttons that CarTakeClick showed for this bike.
			bikeHero.SetActive (false);
			leftButton.enabled = false;
			rightButton.enabled = false;
		} else if (CurrCar == 20) {
			HideSteering ();
			GameObject ParObj = GameObject.Find ("MonoBike");
			ParObj.tag = "ENEMY";
			MainPlayer.transform.position = new Vector3 (ParObj.transform.position.x, ParObj.transform.position.y, ParObj.transform.position.z + 3);
			MonobikeHero.SetActive (false);
			leftButton.enabled = false;
			rightButton.enabled = false;
		} else if (CurrCar == 21) {
			HideSteering ();
			GameObject ParObj = GameObject.Find ("TransporterTruck");
			ParObj.tag = "ENEMY";
			MainPlayer.transform.position = new Vector3 (ParObj.transform.position.x, ParObj.transform.position.y, ParObj.transform.position.z + 3);
		}else if (CurrCar == 22) {
			HideSteering ();
			GameObject ParObj = GameObject.Find ("Bike2");
			ParObj.tag = "ENEMY";
			MainPlayer.transform.position = new Vector3 (ParObj.transform.position.x, ParObj.transform.position.y, ParObj.transform.position.z + 3);
			BigBikeHero.SetActive (false);
			leftButton.enabled = false;
			rightButton.enabled = false;
		}

		// Set Heroes Variables.....
		PlayerPrefs.SetInt ("DESERT_CurentVehicle", 0);
		// Both keys return to 0, so the run and brake handlers stop acting on any vehicle, and
		// CarTakeClick would choose 0 until DESERT_CurentVehicle is set again.
		PlayerPrefs.SetInt ("DESERT_ChoosedVehicle", 0);

		BT_CAR.enabled = false;
		BT_PLAYER.enabled = false;

		PlayAreaUIControl.MeDrive = false;
		// Clears the static name set when the vehicle was entered.
		PlayAreaUIControl.DriveName = string.Empty;	
	}

	/// <summary>
	/// Enters the helicopter: hides the player, joystick and main canvas, turns on the follow
	/// camera, and tags HelicopterModel as PlayerCar. It shows the helicopter canvas only when
	/// ChooseSpaceyan is 1.
	/// </summary>
	public void HeliTakeClick ()
	{
		IsInPlayer = true;
		MainPlayer.SetActive (false);
		joystick.SetActive (false);
		FollowCamera.SetActive (true);
		MainCanvas.enabled = false;
		ChangeGunBT.enabled = false;

		// GameObject.Find only returns active objects, so an active FolowCamera with
		// FollowTargetCamera must exist at this point.
		GameObject cam = GameObject.Find ("FolowCamera");
		FollowTargetCamera followcamera = cam.GetComponent<FollowTargetCamera> ();
		followcamera.ChangeHeliCam ();

		GameObject heliObj = GameObject.Find ("HelicopterModel");
		// From now on planeBTClick and the steering helpers, which search by the PlayerCar tag,
		// can find the helicopter.
		heliObj.tag = "PlayerCar";

		// A missing key reads as 0, so the helicopter canvas stays hidden unless the key was saved
		// as 1.
		if (PlayerPrefs.GetInt ("ChooseSpaceyan") == 1) {
			Helicanvas.enabled = true;
		}
	}

	/// <summary>
	/// Forwards the press to DriveMe.PlaneTakeClick on the object tagged PlayerCar; does nothing if
	/// no such object is active or it has no DriveMe.
	/// </summary>
	public void planeBTClick ()
	{
		GameObject parObj = GameObject.FindWithTag ("PlayerCar");
		if (parObj) {
			DriveMe driveObj = parObj.GetComponent<DriveMe> ();
			if (driveObj) {
				driveObj.PlaneTakeClick ();
			}
		}
	}

	/// <summary>
	/// Leaves the helicopter, reversing HeliTakeClick: retags it ENEMY, places the player 2 units
	/// along world z from it, and restores the joystick, main canvas and gun button.
	/// </summary>
	public void HeliHeroTakeClick ()
	{
		GameObject heliObj = GameObject.Find ("HelicopterModel");
		heliObj.tag = "ENEMY";
		IsInPlayer = false;
		MainPlayer.SetActive (true);
		// The player keeps the helicopter's height, e.g. a helicopter at (0, 20, 0) places the
		// player at (0, 20, 2).
		MainPlayer.transform.position = new Vector3 (heliObj.transform.position.x, heliObj.transform.position.y, heliObj.transform.position.z + 2);
		joystick.SetActive (true);
		FollowCamera.SetActive (false);
		// Also hides HeliTakeBT, which HeliTakeClick itself does not change.
		HeliTakeBT.enabled = false;
		MainCanvas.enabled = true;
		Helicanvas.enabled = false;
		ChangeGunBT.enabled = true;
	}

	/// <summary>
	/// Sets isSteeringUnable to false on the RCCCarControllerV2 of the object tagged PlayerCar,
	/// while ShowSteering sets it to true. Both do nothing when no tagged object is active or it
	/// lacks that controller.
	/// </summary>
	public void HideSteering ()
	{
		// FindGameObjectWithTag returns one active object; if several carry PlayerCar, which one
		// comes back is not specified.
		GameObject ctrlObj = GameObject.FindGameObjectWithTag ("PlayerCar");
		if (ctrlObj) {
			RCCCarControllerV2 rccObj = ctrlObj.GetComponent<RCCCarControllerV2> ();
			if (rccObj) {
				rccObj.isSteeringUnable = false;
			}
		}
	}

	/// <summary>
	/// Counterpart of HideSteering, called in CarTakeClick right after the entered vehicle is
	/// tagged PlayerCar.
	/// </summary>
	public void ShowSteering ()
	{
		GameObject ctrlObj = GameObject.FindGameObjectWithTag ("PlayerCar");
		if (ctrlObj) {
			RCCCarControllerV2 rccObj = ctrlObj.GetComponent<RCCCarControllerV2> ();
			if (rccObj) {
				rccObj.isSteeringUnable = true;
			}
		}
	}
}
