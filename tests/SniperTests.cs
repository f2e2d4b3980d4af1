/*
 * Builds the SniperLevel scene from named objects and Resources prefabs, fires the sniper by
 * calling its pointer handlers, and checks kills, clocks, briefings and result screens level by
 * level. Any LevelNCast helper must run before Level(n), so the prefabs the level spawns already
 * carry their parts and scripts. Level makes the scene objects, with the span and briefing scripts
 * last, then runs two frames. Fire returns the bullet a shot made; Shoot moves that bullet onto
 * its target so the hit lands on the following frames.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The SniperLevel scene: Sniper_Level_Span_Script sets the level up from Sniper_Level, Sniper_Level_Run_Bullet
// shoots along its ray from CameraPOS, Sniper_Level_UIControl_Script on "CITY" counts kills and shows the results
public class SniperTests : GameTest
{
	/// <summary>
	/// Level sets these and each test reads them; a new Level call replaces them.
	/// </summary>
	Sniper_Level_UIControl_Script ui;
	Sniper_Level_Span_Script span;
	Sniper_Level_Run_Bullet gun;
	EndLess_Information info;
	Canvas complete, failed;
	Transform bulletCam;

	// a prefab the scripts load from Resources, with the parts they use, its scripts wired; an agent is the script's own
	static GameObject Prefab(string path, string tag, params Type[] parts)
	{
		// Type.GetField(string) finds only public fields, so Agent and materials are filled only
		// on scripts that expose them publicly. Each script is then wired.
		GameObject p = ResourcePrefab(path, tag, parts);
		foreach (MonoBehaviour m in p.GetComponents<MonoBehaviour>())
		{
			if (m.GetType().GetField("Agent") != null) SetField(m, "Agent", p.GetComponent<NavMeshAgent>());
			if (m.GetType().GetField("materials") != null) SetField(m, "materials", new[] { new Material((Shader)null) });
			Wire(m);
		}
		return p;
	}

	/// <summary>
	/// Parenting under a named path object lets scripts find points such as
	/// Sniper_Level_1_Caracter_Path/End.
	/// </summary>
	static Transform Point(string name, float x, float y, float z, Transform parent = null)
	{
		Transform t = Make(name, null, parent).transform;
		t.position = new Vector3(x, y, z);
		return t;
	}

	// the scene's own objects, then the level comes up
	void Level(int level)
	{
		// SniperLevelAchieve starts at 1; the results test expects 2 once level 6 is finished.
		PlayerPrefs.SetInt("Sniper_Level", level);
		PlayerPrefs.SetInt("SniperLevelAchieve", 1);
		Ads();
		SoundAfterMenu();
		Make<Change_Gun_Script>("CITY");
		// The UI script goes on the same CITY object as Change_Gun_Script, found by name.
		ui = GameObject.Find("CITY").AddComponent<Sniper_Level_UIControl_Script>();
		// The completion canvas starts on, so finding it off after setup shows the level hid it;
		// the failure canvas starts off.
		complete = Make("Mission Complet Canvas").AddComponent<Canvas>();
		failed = Make("MissionFailed").AddComponent<Canvas>();
		failed.enabled = false;
		Make("ScopeCanvas").AddComponent<Canvas>();
		Make("FireBT", null, Make("MainCanvas").transform).AddComponent<RawImage>();
		// A 2000-unit ground 20 below the origin catches shots aimed straight down.
		Make("Ground").AddComponent<BoxCollider>().size = new Vector3(2000, 1, 2000);
		GameObject.Find("Ground").transform.position = new Vector3(0, -20, 0);
		// Both cameras are children of the player, and the second carries FollowBulet. CameraPOS
		// is moved under the player too and keeps its local pose.
		GameObject player = Make("Main_Player", "Player");
		Make("Main Camera", "MainCamera", player.transform).AddComponent<Camera>();
		bulletCam = Make("Camera", null, player.transform).transform;
		bulletCam.gameObject.AddComponent<Camera>();
		bulletCam.gameObject.AddComponent<FollowBulet>();
		gun = Make<Sniper_Level_Run_Bullet>("Sniper", 2);
		gun.CameraPOS.SetParent(player.transform, false);
		// In these tests a shot aimed at a target comes out as Gun_0_RealBullet and a shot at the
		// ground as Player Bullet; both get a 0.05 radius.
		gun.RealBullet = Prefab("Gun_0_RealBullet", "Bullet", typeof(SphereCollider));
		gun.RealBullet.GetComponent<SphereCollider>().radius = 0.05f;
		Prefab("Player Bullet", "Bullet", typeof(Rigidbody), typeof(SphereCollider)).GetComponent<SphereCollider>().radius = 0.05f;
		// The span and briefing scripts come last, after every object they look up exists.
		span = Make<Sniper_Level_Span_Script>("Span");
		info = Make<EndLess_Information>("Information");
		Frames(2);
	}

	// aims the scope at the target (straight down at the ground when none) and taps fire; the bullet that left
	GameObject Fire(GameObject target)
	{
		// Euler(90, 0, 0) pitches the scope straight down at the ground.
		if (target == null) gun.CameraPOS.rotation = Quaternion.Euler(90, 0, 0);
		else gun.CameraPOS.LookAt(target.transform);
		Frames();
		// The Bullet-tagged count taken before pressing tells whether the shot made a bullet. The
		// last tagged object is taken as the new one, and null means the shot made none.
		int before = GameObject.FindGameObjectsWithTag("Bullet").Length;
		gun.OnPointerDown();
		gun.OnPointerUp();
		GameObject[] bullets = GameObject.FindGameObjectsWithTag("Bullet");
		return bullets.Length > before ? bullets[bullets.Length - 1] : null;
	}

	// ... and the bullet reaches it
	void Shoot(GameObject target)
	{
		// Teleports the bullet onto the target; two frames let the hit and the kill go through.
		Fire(target).transform.position = target.transform.position;
		Frames(2);
	}

	static bool Playing(GameObject go, string clip) { return go.GetComponent<Animation>().IsPlaying(clip); }

	[Fact]
	public void SetUpPlacesTheCastShowsTheBriefingAndTheClockRunningOutFails()
	{
		// Level 1 moves the player off the origin and spawns the car and the terrorist. The
		// briefing opens and is closed before the clock is checked.
		Level(1);
		Assert.NotEqual(Vector3.zero, GameObject.Find("Main_Player").transform.position);
		Assert.NotNull(GameObject.Find("Sniper Level 1 Car(Clone)"));
		Assert.NotNull(GameObject.Find("Sniper Level 1 Terrorist(Clone)"));
		Assert.Equal(1, PlayerPrefs.GetInt("SniperLevelAchieve"));
		Assert.False(complete.enabled);
		Assert.True(info.Endless_InformationCanvas.enabled);
		Assert.Contains("terrorist", info.identifyText.text);
		info.Endless_InformationCanvas_OKBT();
		Assert.False(info.Endless_InformationCanvas.enabled);

		// The clock starts at 55 s. After 29.5 s, 25.5 s remain and show as 00:26; another 26 s
		// passes the 55 s mark and the level fails.
		Assert.Equal("00:55", span.timer.text);
		Seconds(29.5f);
		Assert.Equal("00:26", span.timer.text);
		Assert.False(failed.enabled);
		Seconds(26);
		Assert.True(failed.enabled);
		NoErrorsLogged();
	}

	[Fact]
	public void EveryLevelBringsItsCastClockAndBriefing()
	{
		// cast[level - 2] is the clone each level must spawn. Level 3 gets 60 s and the others 120
		// s, and only levels 4 and 6 open with a briefing.
		string[] cast = { "Sniper Level 2 Police 1(Clone)", "Sniper Level 3 Car(Clone)", "Sniper Level 4 Car(Clone)", "Sniper Level 5 police car(Clone)", "Sniper Level 6 Boss(Clone)" };
		for (int level = 2; level <= 6; level++)
		{
			PlayerLoop.Reset();
			Level(level);
			Assert.NotNull(GameObject.Find(cast[level - 2]));
			Assert.Equal(level == 3 ? "01:00" : "02:00", span.timer.text);
			Assert.Equal(level == 4 || level == 6, info.Endless_InformationCanvas.enabled);
		}
		PlayerLoop.Reset();
		Level(4);
		Assert.Contains("gang members", info.identifyText.text);
		// Police Car 3 is absent when level 2 starts and present, with Police Car 1, after 25.1 s.
		PlayerLoop.Reset();
		Level(2);
		Assert.Null(GameObject.Find("Police Car 3(Clone)"));
		Seconds(25.1f);
		Assert.NotNull(GameObject.Find("Police Car 1(Clone)"));
		Assert.NotNull(GameObject.Find("Police Car 3(Clone)"));
	}

	void Level1Cast()
	{
		// The terrorist gets a capsule and the car a 4x2x6 trigger box, and End sits under
		// Sniper_Level_1_Caracter_Path.
		Prefab("Sniper Level 1/Sniper Level 1 Terrorist", "Enemy", typeof(Animation), typeof(CapsuleCollider), typeof(Sniper_Level_1_Terrorist));
		GameObject car = Prefab("Sniper Level 1/Sniper Level 1 Car", null, typeof(BoxCollider), typeof(Sniper_Level_1_Car));
		car.GetComponent<BoxCollider>().isTrigger = true;
		car.GetComponent<BoxCollider>().size = new Vector3(4, 2, 6);
		Point("End", -450, -18.1971f, 197, Make("Sniper_Level_1_Caracter_Path").transform);
	}

	[Fact]
	public void Level1ShootingTheTerroristCompletesTheMission()
	{
		Level1Cast();
		Level(1);
		GameObject terrorist = GameObject.Find("Sniper Level 1 Terrorist(Clone)");
		// The hit plays death, hides the fire button and brings up the bullet camera. The
		// completion canvas comes between 4.9 and 5.1 s later, by which time the terrorist is
		// destroyed and time is stopped.
		Shoot(terrorist);
		Assert.True(Playing(terrorist, "death"));
		Assert.False(GameObject.Find("MainCanvas/FireBT").GetComponent<RawImage>().enabled);
		Assert.True(bulletCam.GetComponent<Camera>().enabled);
		Seconds(4.9f);
		Assert.False(complete.enabled);
		Seconds(0.2f);
		Assert.True(complete.enabled);
		Assert.True(terrorist == null);
		Assert.Equal(0f, Time.timeScale);
		// The win tries no interstitial. The not-ready message appears only after BT_Restart, and
		// the failure canvas stays off.
		Assert.DoesNotContain("Interstitial is not ready yet.", Log);
		span.BT_Restart();
		Seconds(0.3f);
		Assert.Contains("Interstitial is not ready yet.", Log);
		Assert.False(failed.enabled);
		NoErrorsLogged();
	}

	[Fact]
	public void Level1AWarningShotSendsTheTerroristToTheGetawayCarAndTheLevelFails()
	{
		Level1Cast();
		// A citizen tagged Cityzen is present so its reaction to the shot can be checked.
		GameObject citizen = Make("Citizen", "Cityzen");
		citizen.AddComponent<NavMeshAgent>();
		citizen.AddComponent<Animation>();
		citizen.AddComponent<Citizenes_Script>();
		Level(1);
		GameObject terrorist = GameObject.Find("Sniper Level 1 Terrorist(Clone)");
		Transform car = GameObject.Find("Sniper Level 1 Car(Clone)").transform;
		Vector3 parked = car.position;
		// A shot at the ground comes out as Player Bullet. Within a frame the terrorist and the
		// citizen both run at speed 2.
		Assert.Equal("Player Bullet(Clone)", Fire(null).name);
		Frames();
		Assert.Equal(2f, terrorist.GetComponent<Sniper_Level_1_Terrorist>().Speed);
		Assert.True(Playing(terrorist, "run"));
		Assert.True(Playing(citizen, "run"));
		Assert.Equal(2f, citizen.GetComponent<NavMeshAgent>().speed);

		// Left alone for 25 s, the terrorist is gone, the car has left its parked spot, and the
		// level fails with time stopped.
		Seconds(25);
		Assert.True(terrorist == null);
		Assert.NotEqual(parked, car.position);
		Assert.True(failed.enabled);
		Assert.False(complete.enabled);
		Assert.Equal(0f, Time.timeScale);
		NoErrorsLogged();
	}

	void Level2Cast()
	{
		// Harry gets a canvas child, a bullet prefab tagged HarryBullet and a path End; both kinds
		// of police share the Enemy tag.
		GameObject harry = Prefab("Sniper Level 2/Sniper Level 2 Harry", "Harry", typeof(NavMeshAgent), typeof(Animation), typeof(CapsuleCollider), typeof(Harry_Script));
		Make("Canvas", null, harry.transform).AddComponent<Canvas>();
		harry.GetComponent<Harry_Script>().Player_Bullet = Prefab("Harry Bullet", "HarryBullet", typeof(Rigidbody), typeof(SphereCollider));
		Point("End", -466, -18.1471f, 342.1f, Make("Sniper_Level_2_Harry_Path").transform);
		Prefab("Sniper Level 2/Sniper Level 2 Police 1", "Enemy", typeof(NavMeshAgent), typeof(Animation), typeof(CapsuleCollider), typeof(Sniper_Level_2_Police_Script));
		Prefab("Sniper Level 2/Sniper_Level_2_Car_Police", "Enemy", typeof(NavMeshAgent), typeof(Animation), typeof(CapsuleCollider), typeof(Sniper_Level_2_Car_Police_Script));
		for (int i = 1; i <= 3; i++)
		{
			// Police Car i gets index i in PoliceCar and an empty path object named for it.
			Prefab("Sniper Level 2/Police Car " + i, null, typeof(Sniper_Level_2_Police_Car_Script)).GetComponent<Sniper_Level_2_Police_Car_Script>().PoliceCar = i;
			Make("Level_2 Police Car Path " + i);
		}
		Prefab("mozzel/Muzzle", null, typeof(Renderer));
		// The police bullet is a trigger tagged PoliceBullet, which lets the Harry test find and
		// move it.
		Prefab("Police_Bullet", "PoliceBullet", typeof(Rigidbody), typeof(SphereCollider)).GetComponent<SphereCollider>().isTrigger = true;
		Prefab("Terrorist_Bullet", null, typeof(Rigidbody));
	}

	[Fact]
	public void Level2PoliceOnFootAndFromTheCarsAreCountedWhileHarryFights()
	{
		Level2Cast();
		Level(2);
		GameObject harry = GameObject.Find("Sniper Level 2 Harry(Clone)");
		// Harry reaches his path end within 1.5 s, plays pistol, and a Harry bullet exists.
		Seconds(1.5f);
		Assert.True(Vector3.Distance(harry.transform.position, GameObject.Find("Sniper_Level_2_Harry_Path/End").transform.position) < 0.3f);
		Assert.True(Playing(harry, "pistol"));
		Assert.NotNull(GameObject.Find("Harry Bullet(Clone)"));

		// The Enemy list is taken once, so only the enemies present at start are shot, three by
		// Police_Kill. The ones the cars bring after 25 s are found afresh.
		foreach (GameObject police in GameObject.FindGameObjectsWithTag("Enemy")) Shoot(police);
		Assert.Equal(3, ui.Police_Kill);
		Seconds(25);
		GameObject[] fromCars = GameObject.FindGameObjectsWithTag("Enemy");
		Assert.Equal(3, fromCars.Length);
		Shoot(fromCars[0]);
		Shoot(fromCars[1]);
		// Each shot's real bullet is gone afterwards, and a shot at the ground now makes no bullet
		// at all.
		Assert.Null(GameObject.Find("Gun_0_RealBullet(Clone)"));
		Assert.Equal(5, ui.Police_Kill);
		Assert.Null(Fire(null));
		// The last policeman brings up the bullet camera, stops his agent and makes six kills;
		// completion follows within 5.1 s.
		Shoot(fromCars[2]);
		Assert.True(bulletCam.GetComponent<Camera>().enabled);
		Assert.Equal(6, ui.Police_Kill);
		Assert.True(fromCars[2].GetComponent<NavMeshAgent>().isStopped);
		Seconds(5.1f);
		Assert.True(complete.enabled);
		Assert.Equal(0f, Time.timeScale);
		NoErrorsLogged();
	}

	[Fact]
	public void Level2FiveOfHarrysHitsKillAPolicemanAndHarryKilledFailsTheLevel()
	{
		Level2Cast();
		Level(2);
		Transform harry = GameObject.Find("Sniper Level 2 Harry(Clone)").transform;
		GameObject police = GameObject.Find("Sniper Level 2 Police 1(Clone)");
		// For up to 20 s, in half-second steps, every Harry bullet is moved onto the policeman
		// until one kill is counted. His collider is then off.
		for (int i = 0; i < 40 && ui.Police_Kill == 0; i++)
		{
			foreach (GameObject b in GameObject.FindGameObjectsWithTag("HarryBullet")) b.transform.position = police.transform.position;
			Seconds(0.5f);
		}
		Assert.Equal(1, ui.Police_Kill);
		Assert.False(police.GetComponent<CapsuleCollider>().enabled);

		Image blood = harry.GetComponent<Harry_Script>().Harry_Blood;
		// Police bullets are moved onto Harry the same way for up to 40 s, until his blood fill is
		// 0 and the level fails with time stopped.
		for (int i = 0; i < 80 && !failed.enabled; i++)
		{
			foreach (GameObject b in GameObject.FindGameObjectsWithTag("PoliceBullet")) b.transform.position = harry.position;
			Seconds(0.5f);
		}
		Assert.Equal(0f, blood.fillAmount);
		Assert.True(failed.enabled);
		Assert.Equal(0f, Time.timeScale);
	}

	void Level3Cast()
	{
		Prefab("Sniper Level 3/Sniper Level 3 Girl", "girlcitizen", typeof(NavMeshAgent), typeof(Animation), typeof(CapsuleCollider), typeof(Sniper_Level_3_Girl_Script));
		GameObject car = Prefab("Sniper Level 3/Sniper Level 3 Car", null, typeof(BoxCollider), typeof(Sniper_Level_3_Car_Script));
		car.GetComponent<BoxCollider>().isTrigger = true;
		// The car drives at 20, with the Mafia and Girl drive points 6 and 3 units ahead on its
		// local z.
		car.GetComponent<Sniper_Level_3_Car_Script>().Speed = 20;
		Make("Mafia_Drive_Point", null, car.transform).transform.localPosition = new Vector3(0, 0, 6);
		Make("Girl_Drive_Point", null, car.transform).transform.localPosition = new Vector3(0, 0, 3);
		Prefab("Sniper Level 3/Sniper Level 3 Character", "Enemy", typeof(NavMeshAgent), typeof(Animation), typeof(CapsuleCollider), typeof(Sniper_Level_3_Character_Script));
		Make("Lift", "Lift").transform.position = new Vector3(-420, -18.19071f, 268.5f);
	}

	[Fact]
	public void Level3AfterTheWarningShotKillingTheKidnapperSavesTheGirlAndCompletes()
	{
		Level3Cast();
		Level(3);
		// After 8 s the car has stopped and the kidnapper stands within 1.1 units of the girl.
		Seconds(8);
		GameObject kidnapper = GameObject.Find("Sniper Level 3 Character(Clone)");
		Assert.Equal(0f, GameObject.Find("Sniper Level 3 Car(Clone)").GetComponent<Sniper_Level_3_Car_Script>().Speed);
		Assert.True(Vector3.Distance(kidnapper.transform.position, GameObject.Find("Sniper Level 3 Girl(Clone)").transform.position) < 1.1f);

		// The ground shot sets the static DummyBulletFire to 1, and the kidnapper runs within a
		// second. The hit then brings up the bullet camera and sets GirlPoint and his Death_Check
		// to 1. Completion follows within 10.1 s, with MyPositionEqual still 0.
		Fire(null);
		Assert.Equal(1, Sniper_Level_3_Girl_Script.DummyBulletFire);
		Seconds(1);
		Assert.True(Playing(kidnapper, "run"));
		Shoot(kidnapper);
		Assert.True(bulletCam.GetComponent<Camera>().enabled);
		Assert.Equal(1, Sniper_Level_3_Character_Script.GirlPoint);
		Assert.Equal(1, kidnapper.GetComponent<Sniper_Level_3_Character_Script>().Death_Check);
		Seconds(10.1f);
		Assert.True(complete.enabled);
		Assert.False(failed.enabled);
		Assert.Equal(0, Sniper_Level_3_Character_Script.MyPositionEqual);
		NoErrorsLogged();
	}

	[Fact]
	public void Level3TheKidnapperEscapingAfterTheWarningShotFails()
	{
		Level3Cast();
		Level(3);
		Seconds(8);
		Transform car = GameObject.Find("Sniper Level 3 Car(Clone)").transform;
		Vector3 stopped = car.position;
		// With no hit, the kidnapper is gone within 4 s, MyPositionEqual is 1 and the car moves
		// again. The failure shows between 4 and 10.1 s after the shot.
		Fire(null);
		Seconds(4);
		Assert.Null(GameObject.Find("Sniper Level 3 Character(Clone)"));
		Assert.Equal(1, Sniper_Level_3_Character_Script.MyPositionEqual);
		Assert.NotEqual(stopped, car.position);
		Assert.False(failed.enabled);
		Seconds(6.1f);
		Assert.True(failed.enabled);
		Assert.False(complete.enabled);
	}

	[Fact]
	public void Level4TheGangRunsToItsPointsAtTheAlarmAndAllFourKilledComplete()
	{
		// The arrays run in parallel: gang member i uses names[i] and scripts[i] and must end at
		// points[i].
		string[] names = { "Boss", "Character 1", "Character", "Character 2" };
		Type[] scripts = { typeof(Sniper_Level_4_Boss), typeof(Sniper_Level_4_Mafia_1), typeof(Sniper_Level_4_Mafia_2), typeof(Sniper_Level_4_Mafia_3) };
		Transform[] points =
		{
			Point("Sniper Level 4 Boss Point", -475, -18.19168f, 295), Point("Sniper Level 4 Mafia Point 1", -488, -18.1971f, 295),
			Point("Sniper Level 4 Mafia Point 2", -475, -18.1917f, 309), Point("Sniper Level 4 Mafia Point 3", -488, -18.17671f, 309)
		};
		for (int i = 0; i < 4; i++)
			Prefab("Sniper Level 4/Sniper Level 4 " + names[i], "Enemy", typeof(NavMeshAgent), typeof(Animation), typeof(CapsuleCollider), scripts[i]);
		Prefab("Sniper Level 4/Sniper Level 4 Car", null, typeof(Sniper_Level_4_Car_Script));
		Prefab("Terrorist_Bullet", null, typeof(Rigidbody));
		Level(4);
		GameObject[] gang = new GameObject[4];
		for (int i = 0; i < 4; i++) gang[i] = GameObject.Find("Sniper Level 4 " + names[i] + "(Clone)");
		// Before the alarm the boss stays at the meeting place for 2 s.
		Vector3 meeting = gang[0].transform.position;
		Seconds(2);
		Assert.Equal(meeting, gang[0].transform.position);

		// After the ground shot the last member runs within 1 s. After 5 s more, all four stand
		// within 0.1 of their points and terrorist bullets are flying.
		Fire(null);
		Seconds(1);
		Assert.True(Playing(gang[3], "run"));
		Seconds(5);
		for (int i = 0; i < 4; i++) Assert.True(Vector3.Distance(gang[i].transform.position, points[i].position) <= 0.1f);
		Assert.NotNull(GameObject.Find("Terrorist_Bullet(Clone)"));
		// The three henchmen count as three kills within 3.1 s. The boss, shot last, brings up the
		// bullet camera, sets his Death_Check and makes the fourth kill, and completion comes only
		// after a further 5 s.
		for (int i = 1; i < 4; i++) Shoot(gang[i]);
		Assert.Null(GameObject.Find("Gun_0_RealBullet(Clone)"));
		Seconds(3.1f);
		Assert.Equal(3, ui.Mafia_Kill);
		Shoot(gang[0]);
		Assert.True(bulletCam.GetComponent<Camera>().enabled);
		Assert.Equal(1, gang[0].GetComponent<Sniper_Level_4_Boss>().Death_Check);
		Seconds(3.1f);
		Assert.Equal(4, ui.Mafia_Kill);
		Assert.False(complete.enabled);
		Seconds(5);
		Assert.True(complete.enabled);
		Assert.Equal(0f, Time.timeScale);
		NoErrorsLogged();
	}

	[Fact]
	public void Level5ThePoliceBeatingTheBossAreShot()
	{
		// Each policeman gets a Police_Punch fist trigger. On setup the boss is taking punches,
		// and 1.5 s later each policeman has played at least one kick or punch clip.
		Prefab("Sniper Level 5/Sniper Level 5 Boss", "Boss", typeof(Animation), typeof(CapsuleCollider), typeof(Sniper_Level_5_Boss_Script));
		GameObject police = Prefab("Sniper Level 5/Sniper Level 5 Police", "Enemy", typeof(Animation), typeof(CapsuleCollider), typeof(Sniper_Level_5_Police_Script));
		Make("Fist", "Police_Punch", police.transform).AddComponent<SphereCollider>().isTrigger = true;
		Prefab("Sniper Level 5/Sniper Level 5 police car", null, typeof(Sniper_Level_5_Police_Car));
		Level(5);
		Assert.True(Playing(GameObject.Find("Sniper Level 5 Boss(Clone)"), "receive_punch"));
		GameObject[] cops = GameObject.FindGameObjectsWithTag("Enemy");
		Seconds(1.5f);
		foreach (GameObject cop in cops)
			Assert.Contains(new[] { "kick", "kick_2", "punch", "punch_2" }, clip => cop.GetComponent<Animation>()[clip].time > 0);

		// Two cops shot give two kills and no completion. The third is the final shot: bullet
		// camera, Death_Check 1, and completion within 3.1 s.
		Shoot(cops[1]);
		Shoot(cops[2]);
		Seconds(3.1f);
		Assert.Equal(2, ui.Boss_With_Police);
		Assert.False(complete.enabled);
		Shoot(cops[0]);
		Assert.True(bulletCam.GetComponent<Camera>().enabled);
		Assert.Equal(1, cops[0].GetComponent<Sniper_Level_5_Police_Script>().Death_Check);
		Seconds(3.1f);
		Assert.Equal(3, ui.Boss_With_Police);
		Assert.True(complete.enabled);
		Assert.Equal(0f, Time.timeScale);
		NoErrorsLogged();
	}

	GameObject Level6()
	{
		// The boss walks at speed 1 and is moved to x -531, 14 units along x from his target at
		// -545, so he needs about 14 s to reach it.
		Prefab("Sniper Level 6/Sniper Level 6 Boss", "Enemy", typeof(NavMeshAgent), typeof(Animation), typeof(CapsuleCollider), typeof(Sniper_Level_6_Boss_Script))
			.GetComponent<NavMeshAgent>().speed = 1;
		Point("Sniper Level 6 Boss Target", -545, -18.1971f, 264);
		Level(6);
		GameObject boss = GameObject.Find("Sniper Level 6 Boss(Clone)");
		boss.transform.position = new Vector3(-531, boss.transform.position.y, boss.transform.position.z);
		return boss;
	}

	[Fact]
	public void Level6TheBossWalkingToHisTargetIsShot()
	{
		GameObject boss = Level6();
		float start = boss.transform.position.x;
		Seconds(2);
		// Two seconds at speed 1 cover at most 2 units, and more than 1.5 is expected. After the
		// ground shot he runs at speed 2.
		Assert.True(boss.transform.position.x < start - 1.5f);
		Fire(null);
		Frames();
		Assert.Equal(2f, boss.GetComponent<NavMeshAgent>().speed);
		Assert.True(Playing(boss, "run"));
		Shoot(boss);
		Assert.True(bulletCam.GetComponent<Camera>().enabled);
		Assert.True(Playing(boss, "death"));
		Seconds(3.1f);
		Assert.True(complete.enabled);
		Assert.False(failed.enabled);
		NoErrorsLogged();
	}

	[Fact]
	public void Level6TheBossReachingHisTargetFails()
	{
		GameObject boss = Level6();
		// Unshot, he is still short of his target at 10 s and has reached it by 16 s, so the level
		// fails with him alive.
		Seconds(10);
		Assert.False(failed.enabled);
		Seconds(6);
		Assert.True(failed.enabled);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(boss != null);
	}

	[Fact]
	public void ResultsTheBulletCamFollowsTheFinalShotThenTheButtonsLeaveAtFullSpeed()
	{
		GameObject boss = Level6();
		// The bullet camera stays put until a shot is fired.
		Vector3 camAt = bulletCam.position;
		Frames();
		Assert.Equal(camAt, bulletCam.position);
		GameObject bullet = Fire(boss);
		Assert.Equal("Gun_0_RealBullet(Clone)", bullet.name);
		Vector3 from = bullet.transform.position;
		// The bullet moves a fifth of the way per step. After each frame the camera looks at it
		// within half a degree, 10 units away horizontally.
		for (int i = 1; i <= 4; i++)
		{
			bullet.transform.position = Vector3.Lerp(from, boss.transform.position, i / 5f);
			Frames();
			Vector3 to = bullet.transform.position - bulletCam.position;
			Assert.True(Vector3.Angle(bulletCam.forward, to) < 0.5f);
			Assert.Equal(10f, new Vector3(to.x, 0, to.z).magnitude, 2);
		}
		bullet.transform.position = boss.transform.position;
		Frames(2);
		Assert.True(bullet == null);
		Seconds(3.1f);
		Assert.True(complete.enabled);
		Assert.Equal(0f, Time.timeScale);
		// Finishing level 6 raises SniperLevelAchieve from 1 to 2.
		Assert.Equal(2, PlayerPrefs.GetInt("SniperLevelAchieve"));

		// Each result button sets time back to 1, so timeScale is zeroed before the next one. Home
		// goes to Splash, Restart and Continue to Main, and Continue also stores level 7.
		span.BT_Home();
		Assert.Equal("Splash", Scene);
		Assert.Equal(1f, Time.timeScale);
		Time.timeScale = 0;
		span.BT_Restart();
		Assert.Equal("Main", Scene);
		Assert.Equal(1f, Time.timeScale);
		Time.timeScale = 0;
		span.BT_Continue();
		Assert.Equal("Main", Scene);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(7, PlayerPrefs.GetInt("Sniper_Level"));
		NoErrorsLogged();
	}
}
