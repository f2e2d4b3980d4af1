/*
 * Exercises the game's vehicle components by building small scenes, stepping frames or seconds,
 * and asserting on tags, PlayerPrefs keys, UI enable flags, wheel torques, recorded rigidbody
 * forces and spawned clones. Tests that need the hero and the on-foot player call City first, and
 * then Take or direct position moves put the player inside a vehicle's trigger before a button
 * method is called. Clones counts spawned copies, and Flat measures camera-to-vehicle distance.
 * Each test asserts the PlayerPrefs and static values it expects after its own steps.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Vehicles: getting in and out, driving, the helicopter and flying craft, traffic, stunts, trucks, crashes
public class VehicleTests : GameTest
{
	/// <summary>
	/// Set only by City, so Take and every assertion on these four fields need City to have run
	/// first in the same test.
	/// </summary>
	Hero hero;
	PlayerAnimationControl player;
	CamHandle cam;
	/// <summary>
	/// Read for HighAcc, MAXSPEED and IsACCELARATING to check the engine sound follows the driving
	/// state.
	/// </summary>
	BGSound sound;

	// the city: ForSound, Hero on CITY, the player on foot (a trigger), the car camera
	void City()
	{
		sound = Sound();
		hero = Make<Hero>("CITY");
		player = Make<PlayerAnimationControl>("Player", 12, "Player");
		// The trigger collider lets the player overlap vehicle trigger zones. Tests detect "in
		// range" by moving this object onto a vehicle.
		player.gameObject.AddComponent<SphereCollider>().isTrigger = true;
		// Hero toggles this object's activeSelf on boarding and exit, and the tests read that flag
		// to tell whether the player is on foot.
		hero.MainPlayer = player.gameObject;
		cam = Make<CamHandle>("CarCamera");
		cam.gameObject.AddComponent<Camera>();
	}

	// a drivable vehicle: a body with a rigidbody and the TriggerObject that Hero finds under it
	static GameObject Vehicle(GameObject car, Vector3 at)
	{
		car.transform.position = at;
		car.AddComponent<Rigidbody>();
		GameObject trigger = Make("TriggerObject", null, car.transform);
		trigger.AddComponent<TriggerEnter>();
		// A trigger collider reports overlaps without pushing the player away, so the player can
		// stand exactly at the car's position.
		trigger.AddComponent<BoxCollider>().isTrigger = true;
		return car;
	}

	// an AI car of the city that the player can take (PoliceCar on AICar_1)
	static PoliceCar AICar(Vector3 at)
	{
		// ENEMY is also the tag a taken car returns to after the player leaves, as the drive tests
		// assert.
		PoliceCar ai = Make<PoliceCar>("AICar_1", 2, "ENEMY");
		ai.transform.position = at;
		ai.gameObject.AddComponent<Rigidbody>();
		ai.gameObject.AddComponent<BoxCollider>();
		return ai;
	}

	// the player walks up to the vehicle and taps the car button
	void Take(GameObject vehicle)
	{
		// The frame before the move gives components their first update, and the frame after gives
		// the overlap a chance to register before CarTakeClick looks for a vehicle in range.
		Frames();
		player.transform.position = vehicle.transform.position;
		Frames();
		hero.CarTakeClick();
		Frames();
	}

	/// <summary>
	/// Spawned copies carry Unity's "(Clone)" suffix, so Clones("Bullet") matches "Bullet(Clone)"
	/// but not the template object "Bullet" itself.
	/// </summary>
	static Rigidbody[] Clones(string name)
	{
		return Object.FindObjectsOfType<Rigidbody>().Where(r => r.name == name + "(Clone)").ToArray();
	}

	/// <summary>
	/// Height is dropped, so a camera at (3, 2, 0) and a car at the origin give 3, not √13.
	/// </summary>
	static float Flat(Vector3 a, Vector3 b) { Vector3 d = a - b; d.y = 0; return d.magnitude; }

	[Fact]
	public void PlayerGetsIntoTheCarBesideHimAndOutNextToIt()
	{
		City();
		GameObject car = Vehicle(Make("Car_1"), new Vector3(10, 0, 0));
		RCCCarControllerV2 rcc = car.AddComponent<RCCCarControllerV2>();
		Make("Navigator", null, car.transform);
		Take(car);
		Assert.Equal(1, PlayerPrefs.GetInt("DESERT_ChoosedVehicle"));
		Assert.Equal("PlayerCar", car.tag);
		Assert.Equal("Car_1", PlayAreaUIControl.DriveName);
		Assert.True(rcc.isSteeringUnable);
		Assert.True(sound.HighAcc.isPlaying);
		// GameObject.Find returns only active objects, so null means the Navigator child was
		// removed or deactivated.
		Assert.Null(GameObject.Find("Car_1/Navigator"));
		Assert.False(player.gameObject.activeSelf);
		Assert.True(hero.MainCam.enabled && hero.AccelaterBT.enabled && hero.BT_PLAYER.enabled);
		Assert.False(hero.HeroCam.enabled || hero.joystick.activeSelf || hero.punchBT.enabled);
		Assert.Equal(3.5f, Flat(cam.transform.position, car.transform.position), 3);

		hero.HeroTakeClick();
		Frames();
		Assert.True(player.gameObject.activeSelf);
		Assert.Equal(new Vector3(10, 0, 3), player.transform.position);
		Assert.Equal("ENEMY", car.tag);
		Assert.False(rcc.isSteeringUnable);
		Assert.False(sound.HighAcc.isPlaying);
		Assert.Equal("", PlayAreaUIControl.DriveName);
		Assert.Equal(0, PlayerPrefs.GetInt("DESERT_ChoosedVehicle"));
		Assert.True(hero.HeroCam.enabled && hero.joystick.activeSelf && !hero.AccelaterBT.enabled);
	}

	[Fact]
	public void WalkingAwayFromAVehicleLeavesNothingToTake()
	{
		City();
		GameObject ambulance = Vehicle(Make("Ambulance"), new Vector3(10, 0, 0));
		Frames();
		player.transform.position = ambulance.transform.position;
		Frames();
		// In range the key holds 18 for this vehicle. Walking back to the origin resets it to 0.
		Assert.Equal(18, PlayerPrefs.GetInt("DESERT_CurentVehicle"));
		Assert.True(player.BT_Car_Drive.enabled);
		player.transform.position = Vector3.zero;
		Frames();
		Assert.False(player.BT_Car_Drive.enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("DESERT_CurentVehicle"));

		hero.CarTakeClick();
		Frames();
		Assert.Null(GameObject.FindWithTag("PlayerCar"));
		Assert.Null(PlayAreaUIControl.DriveName);
		Assert.False(hero.FlyingBT.enabled);
	}

	[Fact]
	public void PedalsDriveTheTakenCarThroughItsControllerAndTheCameraFollows()
	{
		City();
		PoliceCar ai = AICar(new Vector3(10, 0, 0));
		Take(ai.gameObject);
		Assert.True(ai.IsDriveUser && hero.SteeringWheel.enabled);
		Assert.Equal(25, sound.MAXSPEED);
		Assert.True(PlayAreaUIControl.MeDrive);

		hero.RunClickDown();
		Frames();
		Assert.True(sound.IsACCELARATING);
		Assert.Equal(750f, ai.RearLeftWheel.motorTorque);
		Assert.Equal(0f, ai.RearRightWheel.brakeTorque);
		// The accelerator is released before braking so the brake's reverse torque is seen on its
		// own.
		hero.RunClickUp();
		hero.BreakOn();
		Frames();
		Assert.False(sound.IsACCELARATING);
		Assert.Equal(-750f, ai.RearRightWheel.motorTorque);
		hero.BreakOff();
		Frames();
		Assert.Equal(0f, ai.RearLeftWheel.motorTorque);
		Assert.Equal(40f, ai.RearLeftWheel.brakeTorque);
		Assert.Equal(3f, Flat(cam.transform.position, ai.transform.position), 3);

		hero.HeroTakeClick();
		Frames();
		Assert.False(ai.IsDriveUser || PlayAreaUIControl.MeDrive);
		Assert.Equal("ENEMY", ai.tag);
	}

	[Fact]
	public void RammingThePoliceOnlyInATakenCarRaisesTheWantedStar()
	{
		City();
		PoliceManage police = hero.gameObject.AddComponent<PoliceManage>();
		Wire(police, 2);
		// Police cars start inactive so that their activation by the first star can be observed.
		foreach (GameObject p in police.PoliceCar) { p.AddComponent<RCCAICarController>(); p.SetActive(false); }
		PoliceCar ai = AICar(new Vector3(10, 0, 0));
		GameObject cop = Box("Cop", "police", new Vector3(10, 0, 0.8f));
		Frames(2);
		Assert.Null(police.Star[0].texture);
		Assert.False(police.PoliceCar[0].activeSelf);

		cop.transform.position = new Vector3(30, 0, 0);
		Take(ai.gameObject);
		cop.transform.position = new Vector3(10, 0, 0.8f);
		Frames();
		Assert.Same(police.StarTextureYellow, police.Star[0].texture);
		Assert.True(police.PoliceCar[0].activeSelf);
		// The chase AI targets the car the player took, at a maximum speed of 25.
		Assert.Same(ai.transform, police.RCCAIC[0].target);
		Assert.Equal(25f, police.RCCAIC[0].maximumSpeed);
	}

	[Fact]
	public void OlderCarDrivesOnItsButtonsWithItsCameraAndGearStick()
	{
		Cardriving car = Make<Cardriving>("Car", 4, "Player");
		Rigidbody rb = car.rb = car.gameObject.AddComponent<Rigidbody>();
		EnableDisable ed = Make<EnableDisable>("MainScriptObject");
		ed.mainCamera.AddComponent<carcamcsharp>();
		ed.follow = car.gameObject;
		PlayArea gear = Make<PlayArea>("PlayArea");
		Frames();
		ed.userDriveClick();
		ed.RunClickDown();
		Frames();
		Assert.False(ed.player.activeSelf);
		Assert.True(ed.mainCanvas.enabled && !ed.playerCanvas.enabled);
		Assert.Equal(50f, car.WheelColliderArray[2].motorTorque);
		// The rigidbody's recorded forces must include a 50-unit push along the car's right axis.
		Assert.Contains(car.transform.right * 50, rb.forces);
		Assert.Equal(6.4f, Flat(ed.mainCamera.transform.position, car.transform.position), 3);

		ed.RunClickUp();
		ed.BreakOn();
		Frames();
		Assert.Equal(-50f, car.WheelColliderArray[0].motorTorque);
		ed.BreakOff();
		Frames();
		Assert.Equal(0f, car.WheelColliderArray[0].motorTorque);
		Assert.Equal(10f, car.WheelColliderArray[3].brakeTorque);

		// The first GearClick sets reverse to 1 with the knob pivot y at −0.5. The second sets
		// reverse to 2 and returns the pivot y to 0.5.
		gear.GearClick();
		Assert.Equal(1, car.reverse);
		Assert.Equal(new Vector2(0.5f, -0.5f), gear.GearMiddle.rectTransform.pivot);
		gear.GearClick();
		Assert.Equal(2, car.reverse);
		Assert.Equal(new Vector2(0.5f, 0.5f), gear.GearMiddle.rectTransform.pivot);
	}

	[Fact]
	public void HelicopterIsBoardedLiftedFlownTurnedFiredAndLeft()
	{
		City();
		FollowTargetCamera follow = Make<FollowTargetCamera>("FolowCamera");
		hero.FollowCamera = follow.gameObject;
		HelicopterController heli = Make<HelicopterController>("HelicopterModel");
		heli.transform.position = new Vector3(0, 0, 10);
		Rigidbody rb = heli.HelicopterModel = heli.gameObject.AddComponent<Rigidbody>();
		heli.gameObject.AddComponent<BoxCollider>();
		// The radius-3 trigger sphere is the boarding zone. The player at z=12 stands 2 units from
		// the helicopter at z=10, inside it.
		heli.gameObject.AddComponent<SphereCollider>().radius = 3;
		heli.GetComponent<SphereCollider>().isTrigger = true;
		heli.Bullet.AddComponent<Rigidbody>();
		// The pad gives the helicopter ground to rest on. Lifting it to y=20 later takes it off
		// the pad, so IsOnGround becomes false.
		Box("Pad", null, new Vector3(0, -0.9f, 10)).transform.localScale = new Vector3(10, 1, 10);
		Frames();
		player.transform.position = new Vector3(0, 0, 12);
		Frames();
		Assert.True(heli.HeliTakeBT.enabled);
		// The helicopter sets this key to 1, while the SpaceYan test expects 3 for its craft.
		Assert.Equal(1, PlayerPrefs.GetInt("ChooseSpaceyan"));
		hero.HeliTakeClick();
		Assert.False(player.gameObject.activeSelf);
		Assert.True(hero.Helicanvas.enabled && !hero.MainCanvas.enabled);
		Assert.Equal("PlayerCar", heli.tag);
		Assert.Same(heli.transform, follow.target);

		// Holding Space for one second must spin the rotors to 400 and 200 and leave an upward
		// force above 4.5 as the latest one applied.
		Input.SetKey(KeyCode.Space, true);
		Seconds(1);
		Input.SetKey(KeyCode.Space, false);
		Assert.Equal(400f, heli.MainRotorController.RotarSpeed, 0);
		Assert.Equal(200f, heli.SubRotorController.RotarSpeed, 0);
		Assert.True(rb.forces.Last().y > 4.5f);

		heli.transform.position = new Vector3(0, 20, 10);
		Frames();
		Assert.False(heli.IsOnGround || heli.herotakeBT.enabled);
		// Earlier lift forces are cleared so only forces from the forward button are inspected.
		rb.forces.Clear();
		heli.ForwardByJalrolix1();
		Seconds(0.2f);
		Assert.Contains(rb.forces, f => f.z > 1);
		Input.SetKey(KeyCode.Q, true);
		Frames();
		Input.SetKey(KeyCode.Q, false);
		Assert.Contains(rb.torques, t => t.y < -0.1f);

		// Holding fire for 0.25 s and then waiting 0.3 s must leave exactly three Bullet clones.
		heli.OnPointerDown();
		Seconds(0.25f);
		heli.OnPointerUP();
		Seconds(0.3f);
		Assert.Equal(3, Clones("Bullet").Length);

		hero.HeliHeroTakeClick();
		Assert.Equal("ENEMY", heli.tag);
		Assert.True(player.gameObject.activeSelf && hero.MainCanvas.enabled);
		// Exit keeps the helicopter's height and offsets 2 units along z: (0,20,10) becomes
		// (0,20,12).
		Assert.Equal(new Vector3(0, 20, 12), player.transform.position);
		Assert.False(follow.gameObject.activeSelf || hero.Helicanvas.enabled);
	}

	[Fact]
	public void SpaceYanCraftBoardsByNameSteersOnItsSideButtonsAndCrashesOnBuildings()
	{
		SpaceYan craft = Make<SpaceYan>("Spaceyan2");
		craft.transform.position = new Vector3(0, 0, 10);
		Rigidbody rb = craft.HelicopterModel = craft.gameObject.AddComponent<Rigidbody>();
		craft.gameObject.AddComponent<BoxCollider>();
		craft.gameObject.AddComponent<CapsuleCollider>().isTrigger = true;
		Box("Pad", null, new Vector3(0, -0.9f, 10));
		GameObject walker = Box("Player", "Player", Vector3.zero);
		Frames();
		walker.transform.position = new Vector3(0, 0, 10.2f);
		Frames();
		Assert.Equal(3, PlayerPrefs.GetInt("ChooseSpaceyan"));
		Assert.True(craft.HeliTakeBT.enabled);

		// Each ...Jalrolix1 and ...Jalrolix2 pair brackets a held button, here half a second of
		// throttle.
		craft.SpeedUpByJalrolix1();
		Seconds(0.5f);
		craft.SpeedUpByJalrolix2();
		Assert.Equal(200f, craft.MainRotorController.RotarSpeed, 0);
		Assert.True(craft.FireParticle[0].activeSelf);
		craft.transform.position = new Vector3(0, 20, 10);
		Frames();
		Assert.False(craft.IsOnGround);
		craft.LeftByJalrolix1();
		Seconds(0.3f);
		craft.LeftByJalrolix2();
		Assert.True(rb.torques.Last().y < -0.01f);

		// A building-tagged box on the craft spawns an Explosion clone at once.
		Box("Tower", "building", new Vector3(0, 20, 10));
		Frames();
		Assert.NotNull(GameObject.Find("Explosion(Clone)"));
		Seconds(1.1f);
		// A destroyed Unity object compares equal to null, so this checks the craft was destroyed
		// about a second after the crash.
		Assert.True(craft == null);
	}

	[Fact]
	public void WingsLiftTheDrivenCarIntoTheAirAndFoldItBackDown()
	{
		DriveMe car = Make<DriveMe>("Ambulance", 2, "PlayerCar");
		Rigidbody rb = car.gameObject.AddComponent<Rigidbody>();
		RCCCarControllerV2 rcc = car.gameObject.AddComponent<RCCCarControllerV2>();
		Wire(rcc);
		rcc.isSteeringUnable = true;
		car.gameObject.AddComponent<Animation>();
		playarea area = Make<playarea>("PlayArea");
		Frames();
		area.planeBTClick();
		Assert.Equal(1, PlayerPrefs.GetInt("plane"));
		Assert.Same(car.planegreen, car.planeimg.texture);
		Assert.True(car.GetComponent<Animation>().IsPlaying("Take 001") && car.particle[0].activeSelf);
		Assert.False(car.HeroTakeBT.enabled);

		// A single frame of forward velocity switches the car to flying. The velocity is then
		// zeroed so the later drift check measures only the flying motion.
		rb.velocity = new Vector3(0, 0, 10);
		Frames();
		rb.velocity = Vector3.zero;
		Assert.True(DriveMe.IsFlyCar);
		Assert.False(rb.useGravity || rcc.isSteeringUnable);
		Assert.Equal(1500f, rcc.RearLeftWheelCollider.brakeTorque);
		Assert.True(car.mainJoyStics.activeSelf);
		float z = car.transform.position.z;
		Seconds(0.5f);
		// 4.5 to 5.1 units in 0.5 s is roughly 10 units per second along z.
		Assert.InRange(car.transform.position.z - z, 4.5f, 5.1f);

		area.planeBTClick();
		Assert.Equal(0, PlayerPrefs.GetInt("plane"));
		Assert.False(DriveMe.IsFlyCar || car.mainJoyStics.activeSelf);
		Assert.True(rb.useGravity && rcc.isSteeringUnable && car.HeroTakeBT.enabled);
	}

	[Fact]
	public void TrafficCarSteersToItsWaypointBrakesForWhatIsAheadAndIsResetWhenStuck()
	{
		Car6 car = Make<Car6>("CAR_6");
		car.gameObject.AddComponent<Rigidbody>();
		Make("Waypoint", null, car.pathGroup).transform.position = new Vector3(5, 0, 10);
		GameObject sensor = Box("Sensor", null, new Vector3(0, 0, 3), true);
		sensor.transform.SetParent(car.transform);
		sensor.AddComponent<Car6Acc>();
		GameObject van = Box("Van", "ENEMY", new Vector3(20, 0, 0));
		Frames(2);
		Assert.True(car.FrontLeftWheel.steerAngle > 20);
		Assert.Equal(15f, car.RearLeftWheel.motorTorque);

		// The van inside the sensor 3 units ahead stops the car with 100 brake torque and no
		// drive. Moving the van away restores 15 torque and releases the brake.
		van.transform.position = new Vector3(0, 0, 3);
		Frames(5);
		Assert.False(car.IsRunnable);
		Assert.Equal(100f, car.RearRightWheel.brakeTorque);
		Assert.Equal(0f, car.RearRightWheel.motorTorque);
		van.transform.position = new Vector3(20, 0, 0);
		Frames(2);
		Assert.Equal(0f, car.RearRightWheel.brakeTorque);
		Assert.Equal(15f, car.RearRightWheel.motorTorque);

		Seconds(10);
		// After ten seconds the car is expected at this exact position, the stuck reset that the
		// test name describes.
		Assert.Equal(new Vector3(47.44f, -17.113f, 2.8f), car.transform.position);
	}

	[Fact]
	public void StuntRampSlowsTimeForTwoSecondsAndCountsCarAndBikeStunts()
	{
		CamHandle carCam = Make<CamHandle>("CarCamera");
		carCam.gameObject.AddComponent<Camera>();
		Box("Ramp", null, Vector3.zero, true).AddComponent<SlowMotion>();
		GameObject car = Make("Car_1", "PlayerCar");
		Box("Body", null, new Vector3(0, 0, -5)).transform.SetParent(car.transform);
		Frames();
		car.transform.position = new Vector3(0, 0, 5);
		Frames();
		Assert.Equal(1f, Time.timeScale);
		car.transform.position = new Vector3(0, 0, 10);
		Frames();
		Assert.Equal(0.4f, Time.timeScale);
		Assert.True(carCam.camfront);
		Assert.Equal(1, PlayerPrefs.GetInt("CarStunt"));
		// This timing fits a two-second scaled wait if Seconds steps real time: at scale 0.4, 4.5
		// s gives 1.8 and 5.5 s gives 2.2.
		Seconds(4.5f);
		Assert.Equal(0.4f, Time.timeScale);
		Seconds(1);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(carCam.camfront);

		GameObject bike = Make("FlyingBike", "PlayerCar");
		Box("Wheel", null, Vector3.zero).transform.SetParent(bike.transform);
		Frames();
		bike.transform.position = new Vector3(0, 0, 5);
		Frames();
		// The bike's stunt goes to BikeStunt only, and CarStunt stays at 1.
		Assert.Equal(1, PlayerPrefs.GetInt("BikeStunt"));
		Assert.Equal(1, PlayerPrefs.GetInt("CarStunt"));
	}

	[Fact]
	public void TruckHoldsItsCarUntilParkedThenReleasesItAndCountsOneDelivery()
	{
		City();
		Truck2 truck = Make<Truck2>("Car_2", 1);
		truck.enabled = false;
		GameObject go = Vehicle(truck.gameObject, new Vector3(20, 0, 0));
		go.AddComponent<BoxCollider>();
		truck.R[0].SetParent(go.transform, false);
		truck.MainTruck.AddComponent<Rigidbody>();
		truck.Trailer.position = new Vector3(-20, 0, 0);
		truck.Trailer.gameObject.AddComponent<Rigidbody>();
		truck.Trailer.gameObject.AddComponent<BoxCollider>();
		truck.WheelColl = new WheelCollider[4];
		for (int i = 0; i < 4; i++)
		{
			truck.WheelColl[i] = Make("Wheel" + i, null, go.transform).AddComponent<WheelCollider>();
			// Even indices sit at x=−1 and odd at x=+1, while indices 0 and 1 sit at z=+1.5 and 2
			// and 3 at z=−1.5. For example, i=3 gives (1,0,−1.5).
			truck.WheelColl[i].transform.localPosition = new Vector3(i % 2 == 0 ? -1 : 1, 0, i < 2 ? 1.5f : -1.5f);
		}
		Box("Gate", null, new Vector3(35, 0, 0), true).AddComponent<TruckCamSettings>();
		Box("Dock", "ParkPlace", new Vector3(50, -0.5f, 0)).transform.localScale = new Vector3(10, 1, 10);
		Take(go);
		Assert.False(truck.Car.activeSelf);
		Assert.True(truck.OpenGate.IsPlaying("TrollyAnimation"));
		Assert.True(truck.MainTruck.GetComponent<Rigidbody>().isKinematic);
		Assert.False(truck.Trailer.GetComponent<BoxCollider>().enabled);
		Assert.Equal(1f, cam.height);

		go.transform.position = new Vector3(35, 0, 0);
		Frames();
		Assert.Equal(0.7f, cam.height);
		Assert.True(cam.getStarted);
		Assert.True(truck.Car != null && !truck.Car.activeSelf);

		go.transform.position = new Vector3(50, 0, 0);
		Frames();
		Assert.Equal(1.3f, cam.height);
		Assert.True(truck.Car.activeSelf);
		Assert.True(truck.OpenGate.IsPlaying("TrollyClose"));
		Assert.False(truck.MainTruck.GetComponent<Rigidbody>().isKinematic);
		Assert.True(truck.Trailer.GetComponent<BoxCollider>().enabled);
		Assert.True(player.gameObject.activeSelf);
		// The player steps out 3 units along x and z from the truck at (50,0,0), and the truck
		// object is destroyed.
		Assert.Equal(new Vector3(53, 0, 3), player.transform.position);
		Assert.True(go == null && truck.CarPlane == null);
		// The delivery count is checked only after three more frames.
		Frames(3);
		Assert.Equal(1, PlayerPrefs.GetInt("CarPark"));
	}

	[Fact]
	public void TruckHitchTakesTheFirstAttachTaggedTrailerOnly()
	{
		GameObject truck = Make("TransporterTruck");
		RCCCarControllerV2 rcc = truck.AddComponent<RCCCarControllerV2>();
		truck.AddComponent<Rigidbody>();
		Box("Hook", null, new Vector3(0, 0, -3), true).transform.SetParent(truck.transform);
		truck.transform.Find("Hook").gameObject.AddComponent<AttechTrailer>();
		GameObject first = Make("Trailer"), second = Make("Trailer2");
		foreach (GameObject t in new[] { first, second })
		{
			t.AddComponent<RCCTruckTrailer>();
			Box("Hitch", "Attach", Vector3.zero).transform.SetParent(t.transform);
			t.transform.position = new Vector3(20, 0, 0);
		}
		Frames();
		first.transform.position = new Vector3(0, 0, -3);
		Frames();
		Assert.Same(truck.transform, first.transform.parent);
		Assert.True(rcc.mobileController);
		second.transform.position = new Vector3(0, 0, -3);
		Frames();
		Assert.Null(second.transform.parent);
		Assert.Single(Log.FindAll(l => l == "Attach"));
	}

	[Fact]
	public void FourHardBuildingHitsBlowTheCarUp()
	{
		DriveMe car = Make<DriveMe>("Taxi_Car", 2, "PlayerCar");
		Rigidbody rb = car.gameObject.AddComponent<Rigidbody>();
		rb.isKinematic = true;
		car.gameObject.AddComponent<BoxCollider>();
		Box("Wall", "building", new Vector3(0, 0, 5));
		// Hits at speed 8 count and the 5 does not. The car survives i=0, 1 and 3, and the fourth
		// hard hit at i=4 deactivates it and spawns both blast clones.
		float[] speeds = { 8, 8, 5, 8, 8 };
		for (int i = 0; i < speeds.Length; i++)
		{
			rb.velocity = new Vector3(0, 0, speeds[i]);
			Frames();
			car.transform.position = new Vector3(0, 0, 5);
			Frames();
			Assert.Equal(i < 4, car.gameObject.activeSelf);
			car.transform.position = Vector3.zero;
		}
		Assert.NotNull(GameObject.Find("Taxi_CarBlast(Clone)"));
		Assert.NotNull(GameObject.Find("Bomb_Blast(Clone)"));
	}

	[Fact]
	public void HardHitsFreeTheDoorsAndKnockThePartOffAndAFanBreaksAfterTheWingsOpen()
	{
		HeadParent bus = Make<HeadParent>("Bus");
		bus.gameObject.AddComponent<Rigidbody>();
		bus.FDoorLeft.AddComponent<ConfigurableJoint>();
		bus.FDoorRight.AddComponent<ConfigurableJoint>();
		GameObject door = Box("Door", null, new Vector3(1, 0, 0));
		door.transform.SetParent(bus.transform);
		door.AddComponent<ChildDestroy>();
		GameObject pole = Box("Pole", null, new Vector3(10, 0, 0));
		Rigidbody hit = pole.AddComponent<Rigidbody>();
		hit.isKinematic = true;
		Frames();
		// A 5-unit hit leaves the door joint locked and the door attached. A 12-unit hit frees
		// angular Y motion and detaches the door, which is gone within 5 s.
		foreach (float speed in new[] { 5f, 12f })
		{
			hit.velocity = new Vector3(-speed, 0, 0);
			pole.transform.position = new Vector3(1.5f, 0, 0);
			Frames();
			Assert.Equal(speed > 10 ? ConfigurableJointMotion.Free : ConfigurableJointMotion.Locked, bus.FDoorRight.GetComponent<ConfigurableJoint>().angularYMotion);
			Assert.Equal(speed > 10, door.transform.parent == null);
			pole.transform.position = new Vector3(10, 0, 0);
			Frames();
		}
		Seconds(5);
		Assert.True(door == null);

		DriveMe car = Make<DriveMe>("American car", 2, "PlayerCar");
		car.gameObject.AddComponent<Rigidbody>();
		car.gameObject.AddComponent<Animation>();
		GameObject blade = Box("FanBlade", "FAN", new Vector3(30, 0, 0));
		blade.transform.SetParent(car.transform);
		Fan fan = blade.AddComponent<Fan>();
		fan.DM = car;
		fan.Imain = 1;
		fan.Wings = Make("Wing");
		GameObject tower = Box("Tower", "building", new Vector3(30, 0, 20));
		Frames();
		// One second after the wings open, a tower hit leaves the blade intact. About 3.1 s after
		// opening, the same hit breaks it, sets IsMainFan, clears IsFan and spawns a Wing clone.
		car.PlaneTakeClick();
		Seconds(1);
		tower.transform.position = blade.transform.position;
		Frames();
		Assert.True(blade.activeSelf);
		tower.transform.position = new Vector3(30, 0, 20);
		Seconds(2.1f);
		tower.transform.position = blade.transform.position;
		Frames();
		Assert.False(blade.activeSelf);
		Assert.True(car.IsMainFan);
		Assert.False(car.IsFan || car.particle[0].activeSelf);
		Assert.NotNull(GameObject.Find("Wing(Clone)"));
	}

	[Fact]
	public void EnemyHelicopterFiresAtItsTargetWhileThePlayerIsNearAndFallsToTwoRockets()
	{
		GameObject walker = Make("Player", "Player");
		Make("Target", "Heli_Target_2").transform.position = new Vector3(0, 30, 50);
		Heli_1 heli = Make<Heli_1>("EnemyHeli");
		heli.transform.position = new Vector3(0, 30, 0);
		heli.Bullet_1.AddComponent<Rigidbody>();
		heli.gameObject.AddComponent<BoxCollider>();
		heli.gameObject.AddComponent<HeliDestroy>();
		Frames();
		// On the first frame one shot is fired with a force of (0,0,70) toward the target 50 units
		// ahead. After another 0.4 s there are two shots.
		Rigidbody[] shots = Clones("Bullet_1");
		Assert.Single(shots);
		Assert.Equal(new Vector3(0, 0, 70), shots[0].forces[0]);
		Seconds(0.4f);
		Assert.Equal(2, Clones("Bullet_1").Length);
		// With the walker 200 units away, no new shots are fired and the existing ones are gone
		// within 3.5 s.
		walker.transform.position = new Vector3(0, 0, -200);
		Seconds(3.5f);
		Assert.Empty(Clones("Bullet_1"));

		GameObject rocket = Box("Rocket", "RPG", new Vector3(0, 0, -50), true);
		// The first rocket pass must not explode the helicopter. After the second pass, the
		// explosion clone exists and the helicopter is destroyed.
		for (int i = 0; i < 2; i++)
		{
			Assert.Null(GameObject.Find("Explosion Rocket(Clone)"));
			rocket.transform.position = heli.transform.position;
			Frames();
			rocket.transform.position = new Vector3(0, 0, -50);
			Frames();
		}
		Assert.NotNull(GameObject.Find("Explosion Rocket(Clone)"));
		Assert.True(heli == null);
	}
}
