/*
 * Builds city markers, the CarLevel manager, a taxi run and the boss story from bare GameObjects,
 * then moves the player or a vehicle into trigger colliders and advances frames so their handlers
 * run. Player, Marker and Enter give a box-shaped player stepping into a 2-unit trigger box, and
 * Pass does the same for checkpoints, one at a time. CarLevel fills the spawn arrays from Places,
 * so a spawned object's x equals its level index. Where a marker makes a random choice, the test
 * overwrites randomLevelCheck with SetField after the first frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// City mission markers, contracts, the CarLevel missions and the boss-rescue story
public class MissionTests : GameTest
{
	static Fading City() { return Make("CITY").AddComponent<Fading>(); }

	/// <summary>
	/// The box collider lets the player overlap the markers' trigger boxes.
	/// </summary>
	static GameObject Player(Vector3 at)
	{
		GameObject p = Make("Main_Player", "Player");
		p.AddComponent<BoxCollider>();
		p.transform.position = at;
		return p;
	}

	/// <summary>
	/// Markers are 2-unit trigger boxes; the tests place them 10 or more units apart, so entering
	/// one never touches another.
	/// </summary>
	static T Marker<T>(Vector3 at, string name = null) where T : MonoBehaviour
	{
		T m = Make<T>(name ?? typeof(T).Name);
		m.transform.position = at;
		BoxCollider c = m.gameObject.AddComponent<BoxCollider>();
		c.isTrigger = true;
		c.size = Vector3.one * 2;
		return m;
	}

	/// <summary>
	/// Teleports the player onto the marker and runs a frame so the overlap is seen.
	/// </summary>
	static void Enter(GameObject player, Component marker)
	{
		player.transform.position = marker.transform.position;
		Frames();
	}

	/// <summary>
	/// Point i is (i, y, 0), so an object placed from entry i has x equal to i: from Places(1), a
	/// car for level 20 sits at (20, 1, 0).
	/// </summary>
	static Vector3[] Places(float y)
	{
		Vector3[] v = new Vector3[32];
		for (int i = 0; i < v.Length; i++) v[i] = new Vector3(i, y, 0);
		return v;
	}

	// the CarLevel scene's CITY: 32 level objects and 8 vehicles, all down until Start brings one up
	static CarLevelManage CarLevel()
	{
		// MainLevel and Car are switched off before the first frame, so anything active afterwards
		// was turned on by the manager.
		CarLevelManage clm = Make<CarLevelManage>("CITY", 32);
		clm.positionAtLevelcar = Places(1);
		clm.rotationAtLevelcar = Places(0);
		clm.positionAtLevelMen = Places(2);
		clm.rotationAtLevelMen = Places(0);
		foreach (GameObject g in clm.MainLevel) g.SetActive(false);
		foreach (GameObject g in clm.Car) g.SetActive(false);
		Frames();
		return clm;
	}

	/// <summary>
	/// Gives the index of the first active level, or -1 when none came up.
	/// </summary>
	static int LevelUp(CarLevelManage clm) { return Array.FindIndex(clm.MainLevel, g => g.activeSelf); }

	[Fact]
	public void MarkersComeUpAfterTheRescueAndTheBusMarkerStartsTheBusMission()
	{
		// With BossRescue set, two of the six boss points and Harry's point are expected to come
		// up. The bus marker's chat waits until the player steps on it.
		PlayerPrefs.SetInt("BossRescue", 1);
		City();
		PointManagement points = Make<PointManagement>("Points");
		GameObject[] bosses = { points.BossPoint_1, points.BossPoint_2, points.BossPoint_3, points.Boss_2Point_1, points.Boss_2Point_2, points.Boss_2Point_3 };
		foreach (GameObject g in bosses) g.SetActive(false);
		points.Harry_Point.SetActive(false);
		Point_4Bus bus = Marker<Point_4Bus>(Vector3.zero);
		GameObject player = Player(new Vector3(20, 0, 0));
		Frames();
		Assert.Equal(2, Array.FindAll(bosses, g => g.activeSelf).Length);
		Assert.True(points.Harry_Point.activeSelf);
		Assert.False(bus.chatCanvas.enabled);

		// OKBT hides the chat within ten frames, but the CarLevel load is seen only after about a
		// second, with BusLevel set to 1.
		Enter(player, bus);
		Assert.True(bus.chatCanvas.enabled);
		Assert.Contains("Bus Driver", bus.MsgText1.text);
		bus.OKBT();
		Frames(10);
		Assert.False(bus.chatCanvas.enabled);
		Assert.Null(Scene);
		Seconds(1.1f);
		Assert.Equal("CarLevel", Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("BusLevel"));

		// The CarLevel run reads BusLevel and picks a level from 19 to 21. It spawns Car[3] at
		// (level, 1, 0) from Places(1), then clears BusLevel.
		Frames();
		CarLevelManage clm = CarLevel();
		int level = LevelUp(clm);
		Assert.InRange(level, 19, 21);
		Assert.True(clm.Car[3].activeSelf);
		Assert.Equal(new Vector3(level, 1, 0), clm.Car[3].transform.position);
		Assert.Equal(0, PlayerPrefs.GetInt("BusLevel"));
	}

	[Fact]
	public void CarLevelTakesTheRangeKeyPlacesThePlayerCountsBikeRidesAndFailsWithoutAKey()
	{
		// TaxiLevel with its range key TaxiLevel3_5 picks a level from 3 to 5 and Car[0]; the
		// player goes to (level, 2, 0) from positionAtLevelMen. Both taxi keys are cleared, and
		// AmericanCar1_3, set as well, is left at 1.
		PlayerPrefs.SetInt("TaxiLevel", 1);
		PlayerPrefs.SetInt("TaxiLevel3_5", 1);
		PlayerPrefs.SetInt("AmericanCar1_3", 1);
		CarLevelManage clm = CarLevel();
		int level = LevelUp(clm);
		Assert.InRange(level, 3, 5);
		Assert.True(clm.Car[0].activeSelf);
		Assert.Equal(new Vector3(level, 2, 0), clm.mainPlayer.transform.position);
		Assert.Equal(0, PlayerPrefs.GetInt("TaxiLevel"));
		Assert.Equal(0, PlayerPrefs.GetInt("TaxiLevel3_5"));
		Assert.Equal(1, PlayerPrefs.GetInt("AmericanCar1_3"));

		PlayerLoop.Reset();
		// With no range key set, MonoBike takes level 31 and Car[7], raises DriveMonoBike from 2
		// to 3 and clears MonoBike.
		PlayerPrefs.SetInt("MonoBike", 1);
		PlayerPrefs.SetInt("DriveMonoBike", 2);
		clm = CarLevel();
		Assert.Equal(31, LevelUp(clm));
		Assert.True(clm.Car[7].activeSelf);
		Assert.Equal(3, PlayerPrefs.GetInt("DriveMonoBike"));
		Assert.Equal(0, PlayerPrefs.GetInt("MonoBike"));

		// a range key missing: no level, no vehicle
		PlayerLoop.Reset();
		// The missing range key shows up only as a logged IndexOutOfRange, and the ambluance key
		// is still cleared.
		PlayerPrefs.SetInt("ambluance", 1);
		Log.Clear();
		clm = CarLevel();
		Assert.Equal(-1, LevelUp(clm));
		Assert.DoesNotContain(clm.Car, g => g.activeSelf);
		Assert.Contains(Log, l => l.Contains("IndexOutOfRange"));
		Assert.Equal(0, PlayerPrefs.GetInt("ambluance"));
	}

	/// <summary>
	/// Each checkpoint is made only after the previous one is done, 10 units further along z at the
	/// given x. The vehicle is teleported onto it, and one frame must deactivate it.
	/// </summary>
	static void Pass(GameObject vehicle, int count, float x)
	{
		for (int i = 0; i < count; i++)
		{
			GameObject cp = Make("CheckPoint");
			cp.transform.position = new Vector3(x, 0, 10 * (i + 1));
			cp.AddComponent<BoxCollider>().isTrigger = true;
			cp.AddComponent<FlyCheckPoint>();
			vehicle.transform.position = cp.transform.position;
			Frames();
			Assert.False(cp.activeSelf);
		}
	}

	[Fact]
	public void TwentyCheckpointsOrTenByHelicopterFinishTheMission()
	{
		// The car gets the name and the PlayerCar tag used here, with its collider on a Body
		// child. After 19 checkpoints the counter reads 19 and the beep is playing.
		BGSound sound = Sound();
		PlayerPrefs.SetInt("AmericanCar", 1);
		PlayerPrefs.SetInt("AmericanCar1_3", 1);
		CarLevelManage clm = CarLevel();
		clm.MissionCmpltCanvas.enabled = false;
		GameObject car = Make("American car", "PlayerCar");
		Make("Body", null, car.transform).AddComponent<BoxCollider>();
		Pass(car, 19, 0);
		Assert.Equal(19, clm.flyCheckPointCount);
		Assert.True(sound.BeepSound.isPlaying);
		// Placing the 20th checkpoint at x 5 keeps it off the spot of the first, which also sat at
		// z 10. It resets the counter to 0, and the completion canvas appears between 3.9 and 4.1
		// s later.
		Pass(car, 1, 5);
		Assert.Equal(0, clm.flyCheckPointCount);
		Seconds(3.9f);
		Assert.False(clm.MissionCmpltCanvas.enabled);
		Seconds(0.2f);
		Assert.True(clm.MissionCmpltCanvas.enabled);

		PlayerLoop.Reset();
		// A helicopter run picks a level from 14 to 18. Its model is a child of a Helicopter
		// object and needs only ten checkpoints; the counter stays at 10 and completion follows
		// within 4.1 s.
		PlayerPrefs.SetInt("Helicopter", 1);
		clm = CarLevel();
		clm.MissionCmpltCanvas.enabled = false;
		Assert.InRange(LevelUp(clm), 14, 18);
		GameObject heli = Make("HelicopterModel", "PlayerCar", Make("Helicopter").transform);
		heli.AddComponent<BoxCollider>();
		Pass(heli, 10, 0);
		Assert.Equal(10, clm.flyCheckPointCount);
		Seconds(4.1f);
		Assert.True(clm.MissionCmpltCanvas.enabled);
	}

	static GameObject Ground(string name, Vector3 at, float size, string tag = null)
	{
		GameObject g = Make(name, tag);
		g.transform.position = at;
		g.AddComponent<BoxCollider>().size = new Vector3(size, 1, size);
		return g;
	}

	static BusStopGirlWalking Walker(string tag, Vector3 at)
	{
		// Each walker's path group sits 3 units to its left, and its distance is set to 0.5.
		BusStopGirlWalking w = Make<BusStopGirlWalking>(tag, 1, tag);
		w.gameObject.AddComponent<Animation>();
		w.transform.position = at;
		w.pathGroup.position = at + new Vector3(-3, 0, 0);
		w.distance = 0.5f;
		return w;
	}

	[Fact]
	public void TaxiPicksUpThePassengerAtParkPlace1AndDropsAtParkPlace2()
	{
		// A 200-unit road lies under everything, with two 6-unit zones: ParkPlace1 for pickup at
		// the origin and ParkPlace2 for the drop 50 ahead on z.
		Ground("Road", new Vector3(0, -0.1f, 0), 200);
		GameObject pick = Ground("Pick", Vector3.zero, 6, "ParkPlace1");
		GameObject drop = Ground("Drop", new Vector3(0, 0, 50), 6, "ParkPlace2");
		BusStopGirlWalking girl = Walker("carLevelHuman", new Vector3(3, 0, 0));
		BusStopGirlWalking done = Walker("carCompleteHuman", new Vector3(3, 0, 50));
		ArrowIndecation arrow = Make<ArrowIndecation>("Arrow");

		DriveMe taxi = Make<DriveMe>("Taxi_Car", 2, "PlayerCar");
		taxi.gameObject.AddComponent<Rigidbody>();
		taxi.loaderTimeImage.fillAmount = 0;
		WheelCollider[] wheels = { taxi.FLWC, taxi.FRWC, taxi.RLWC, taxi.RRWC };
		// Wheels go to the four corners: even i is left (x -1) and i below 2 is front (z 1.5). So
		// FL sits at (-1, 0.8, 1.5) and RR at (1, 0.8, -1.5).
		for (int i = 0; i < 4; i++)
		{
			wheels[i].transform.SetParent(taxi.transform, false);
			wheels[i].transform.localPosition = new Vector3(i % 2 == 0 ? -1 : 1, 0.8f, i < 2 ? 1.5f : -1.5f);
		}
		// The taxi waits 20 units back for 30 frames. By then the finishing walker is hidden and
		// the arrow points at the pickup zone.
		taxi.transform.position = new Vector3(0, 0, -20);
		Frames(30);
		Assert.False(done.gameObject.activeSelf);
		Assert.Same(pick.transform, arrow.destination1);

		// Parking in the pickup zone raises the loader. After 2.2 s one passenger is counted and
		// the girl walks, and 2 s later she and the pickup zone are gone.
		taxi.transform.position = Vector3.zero;
		Frames();
		Assert.True(taxi.loaderCanvas.enabled);
		Seconds(2.2f);
		Assert.Equal(1, PlayerPrefs.GetInt("TaxiCarCitizen"));
		Assert.True(girl.Walk);
		Seconds(2);
		Assert.False(girl.gameObject.activeSelf);
		Assert.False(pick.activeSelf);

		// One frame at z 25, outside both zones, separates pickup from drop. At the drop, 2.2 s
		// brings the second walker out, and the completion canvas follows about 4 s later; the
		// passenger count stays 1.
		taxi.transform.position = new Vector3(0, 0, 25);
		Frames();
		taxi.transform.position = drop.transform.position;
		Seconds(2.2f);
		Assert.False(drop.activeSelf);
		Assert.True(done.gameObject.activeSelf);
		Assert.True(done.Walk);
		Assert.False(taxi.MissionCmpltCanvas.enabled);
		Seconds(4);
		Assert.True(taxi.MissionCmpltCanvas.enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("TaxiCarCitizen"));
	}

	[Fact]
	public void ContractIsTalkedThroughAndOkLoadsTheOffersScene()
	{
		// The sniper is owned, so the sniper contract is offered. randomLevelCheck is set after
		// the first frame, so the marker uses case 2 when entered.
		PlayerPrefs.SetInt("SNIPER_PURCHASE", 1);
		City();
		BossPoint_1 boss = Marker<BossPoint_1>(Vector3.zero);
		GameObject player = Player(new Vector3(20, 0, 0));
		Frames();
		SetField(boss, "randomLevelCheck", 2);
		Enter(player, boss);
		Assert.True(boss.chatCanvas.enabled);
		// Entering writes Sniper_Level 1 at once. Five Next clicks reach the last line, where OK
		// replaces Next, and OK loads SniperLevel after about 1.3 s.
		Assert.Equal(1, PlayerPrefs.GetInt("Sniper_Level"));
		Assert.StartsWith("Hey Andrea", boss.MsgText1.text);
		for (int i = 0; i < 5; i++) boss.NextClick();
		Assert.StartsWith("Great", boss.MsgText.text);
		Assert.True(boss.OkBTIMG.enabled);
		Assert.False(boss.NextBTIMG.enabled);
		boss.OKBT();
		Assert.False(boss.chatCanvas.enabled);
		Seconds(1.3f);
		Assert.Equal("SniperLevel", Scene);
	}

	[Fact]
	public void ContractsRefuseWithoutTheWeaponOrWithTooMuchPowerAndNotClickDeclines()
	{
		// Punch power 1 is too much for the fight contract, and no weapon is bought, so the sniper
		// and Harry markers refuse too.
		PlayerPrefs.SetFloat("PunchPower", 1);
		City();
		GameObject player = Player(new Vector3(50, 0, 0));
		Boss_2Point_2 sniper = Marker<Boss_2Point_2>(new Vector3(0, 0, 0));
		BossPoint_3 fight = Marker<BossPoint_3>(new Vector3(10, 0, 0));
		Harry_Point harry = Marker<Harry_Point>(new Vector3(20, 0, 0));
		Boss_2Point_3 cars = Marker<Boss_2Point_3>(new Vector3(30, 0, 0));
		Frames();
		SetField(sniper, "randomLevelCheck", 0);
		SetField(fight, "randomLevelCheck", 0);
		SetField(cars, "randomLevelCheck", 1);

		// A refusal shows the extra canvas instead of the chat and writes no Sniper_Level. Each
		// refused marker is gone about 3 s later.
		Enter(player, sniper);
		Enter(player, fight);
		Enter(player, harry);
		Assert.Equal("You have not Sniper for complete this level.", sniper.ExtraCanvasText.text);
		Assert.Equal("Shield power and punch power too high.", fight.ExtraCanvasText.text);
		Assert.Equal("You have not machine gun or RPG.", harry.ExtraCanvasText.text);
		Assert.True(sniper.ExtraCanvas.enabled && fight.ExtraCanvas.enabled && harry.ExtraCanvas.enabled);
		Assert.False(sniper.chatCanvas.enabled || fight.chatCanvas.enabled || harry.chatCanvas.enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("Sniper_Level"));
		Seconds(3.1f);
		Assert.False(sniper.gameObject.activeSelf || fight.gameObject.activeSelf || harry.gameObject.activeSelf);

		// Declining the car contract says sorry; the chat and the marker go between 1.9 and 2.1 s
		// later, and no scene loads.
		Enter(player, cars);
		Assert.True(cars.chatCanvas.enabled);
		cars.NotClickBT();
		Assert.StartsWith("Sorry Andrea", cars.MsgText1.text);
		Seconds(1.9f);
		Assert.True(cars.gameObject.activeSelf);
		Seconds(0.2f);
		Assert.False(cars.chatCanvas.enabled);
		Assert.False(cars.gameObject.activeSelf);
		Assert.Null(Scene);

		// At punch power 0.3 a fresh fight marker opens its chat with no refusal.
		PlayerPrefs.SetFloat("PunchPower", 0.3f);
		BossPoint_3 again = Marker<BossPoint_3>(new Vector3(40, 0, 0));
		Frames();
		SetField(again, "randomLevelCheck", 0);
		Enter(player, again);
		Assert.True(again.chatCanvas.enabled);
		Assert.False(again.ExtraCanvas.enabled);
	}

	/// <summary>
	/// Runs the job point on a fresh scene each time and collects the scene each run loads after
	/// 1.3 s, so the set shows which jobs can be picked.
	/// </summary>
	HashSet<string> JobScenes(int runs)
	{
		HashSet<string> scenes = new HashSet<string>();
		for (int i = 0; i < runs; i++)
		{
			PlayerLoop.Reset();
			City();
			Marker<LevelManagement>(Vector3.zero, "Job");
			Player(Vector3.zero);
			Seconds(1.3f);
			scenes.Add(Scene);
		}
		return scenes;
	}

	[Fact]
	public void JobPointSendsOnlyToJobsThePlayersPunchPowerAndWeaponsAllow()
	{
		// The seed is set once, so all 110 runs follow one fixed random sequence. Punch power 1
		// with a pistol but no ammo allows two jobs; lower punch power and five pistol rounds
		// allow five.
		UnityEngine.Random.InitState(7);
		PlayerPrefs.SetFloat("PunchPower", 1);
		PlayerPrefs.SetInt("PISTOL_PURCHASE", 1);
		Assert.Equal(new HashSet<string> { "TerroristBigGun", "CarLevel" }, JobScenes(30));

		PlayerPrefs.SetFloat("PunchPower", 0.1f);
		PlayerPrefs.SetInt("PISTOL_AMO", 5);
		Assert.Equal(new HashSet<string> { "Fighter", "PoliceMissile", "Terrorist", "TerroristBigGun", "CarLevel" }, JobScenes(80));
	}

	static BossHealth Boss(Vector3 at)
	{
		// The object stays inactive while its parts are added, the agent set and the boss wired.
		// Unity runs Awake and OnEnable only on activation, so they see those fields filled.
		GameObject go = Make("Boss", "Boss");
		go.SetActive(false);
		go.transform.position = at;
		go.AddComponent<Animation>();
		go.AddComponent<BoxCollider>();
		BossHealth boss = go.AddComponent<BossHealth>();
		boss.agent = go.AddComponent<NavMeshAgent>();
		Wire(boss);
		go.SetActive(true);
		return boss;
	}

	static void Kill(Vector3 at)
	{
		// Makes a citizen with heroCitizenHealth 3, an Animation, a Rigidbody, a capsule and
		// wander_Citizen; three of them bring KILL_TARGET to 3.
		HeroCitizenFightControl citizen = Make<HeroCitizenFightControl>("Citizen");
		citizen.transform.position = at;
		citizen.gameObject.AddComponent<Animation>();
		citizen.gameObject.AddComponent<Rigidbody>();
		citizen.gameObject.AddComponent<CapsuleCollider>();
		citizen.gameObject.AddComponent<wander_Citizen>();
		citizen.heroCitizenHealth = 3;
	}

	[Fact]
	public void FourKillsBringTheBossToThePlayerAndTheChatLeadsToMain()
	{
		City();
		GameHandle story = Make<GameHandle>("GameHandle");
		GameObject player = Player(new Vector3(8, 0, 0));
		BossHealth boss = Boss(Vector3.zero);
		boss.BossTotalHealth = 100;
		// The boss opens the story's own chat canvas, and the look object starts 10 units behind
		// the boss.
		boss.chatCanvas = story.chatCanvas;
		LookToTarget look = Make<LookToTarget>("Look");
		look.boss = boss.transform;
		look.transform.position = new Vector3(0, 0, -10);
		for (int i = 0; i < 3; i++) Kill(new Vector3(-30, 0, 10 * i));
		Frames();
		// Three kills leave the boss where he was. Within 2.5 s the fourth sets BossRescue and
		// brings the boss to within 0.5 to 1 unit of the player, idling, with the look object
		// turned on him; the chat opens about 3 s after that.
		Assert.Equal(3f, GameHandle.KILL_TARGET);
		Seconds(1);
		Assert.Equal(Vector3.zero, boss.transform.position);

		Kill(new Vector3(-30, 0, 40));
		Seconds(2.5f);
		Assert.Equal(1, PlayerPrefs.GetInt("BossRescue"));
		Assert.InRange(Vector3.Distance(boss.transform.position, player.transform.position), 0.5f, 1f);
		Assert.True(boss.GetComponent<Animation>().IsPlaying("idle"));
		Assert.True(Vector3.Angle(look.transform.forward, boss.transform.position - look.transform.position) < 1);
		Assert.False(story.chatCanvas.enabled);
		Seconds(3.1f);
		Assert.True(story.chatCanvas.enabled);

		// Two Next clicks reach the last line, where OK replaces Next, and OK loads Main after
		// about 1.3 s.
		Assert.StartsWith("Be alert Andrea", story.MsgText1.text);
		story.NextClick();
		Assert.Equal("What should we do now ?", story.MsgText.text);
		story.NextClick();
		Assert.StartsWith("By any how", story.MsgText1.text);
		Assert.True(story.OkBTIMG.enabled);
		Assert.False(story.NextBTIMG.enabled);
		story.OKBT();
		Seconds(1.3f);
		Assert.Equal("Main", Scene);
	}

	[Fact]
	public void PunchesLowerTheBossBarAndBelowFourHealthTheGameEndsWithTimeStopped()
	{
		Ads();
		BossHealth boss = Boss(Vector3.zero);
		boss.BossTotalHealth = 10;
		// The hand starts 5 units away and is then moved onto the boss, so one frame of overlap
		// plays receive_punch.
		GameObject hand = Make("Hand");
		hand.transform.position = new Vector3(5, 0, 0);
		hand.AddComponent<SphereCollider>().isTrigger = true;
		hand.AddComponent<BossTakePunch>();
		Frames();
		hand.transform.position = Vector3.zero;
		Frames();
		Assert.True(boss.GetComponent<Animation>().IsPlaying("receive_punch"));

		// Each 4-point hit lowers the bar by 0.04, from 0.06 to 0.02. After the first nothing else
		// changes; after the second, below 4 health, time runs at half speed, the slow-motion
		// camera replaces the player camera and the death clip plays.
		boss.BossTakeDamage(4);
		Assert.Equal(0.06f, boss.BossHealthBar.size, 4);
		Frames();
		Assert.False(boss.Policeslowmotioncamera.enabled);
		boss.BossTakeDamage(4);
		Assert.Equal(0.02f, boss.BossHealthBar.size, 4);
		Frames();
		Assert.Equal(0.5f, Time.timeScale);
		Assert.True(boss.Policeslowmotioncamera.enabled);
		Assert.False(boss.playercamera.enabled);
		Assert.True(boss.GetComponent<Animation>().IsPlaying("death"));
		// About 4 s later the game-over canvas shows, time stops and the player camera is back.
		Seconds(4.1f);
		Assert.True(boss.gameOverCanvas.enabled);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(boss.playercamera.enabled);
		Assert.False(boss.Policeslowmotioncamera.enabled);
	}
}
