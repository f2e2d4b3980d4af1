/*
 * Exercises the tank level and the police-missile level by building each scene's objects by hand.
 * Shells, bullets and players are placed at chosen positions, and frames or simulated seconds are
 * advanced before counters, health, canvases, sounds and spawned clones are checked. TankLevel and
 * MissileLevel set the shared fields that their facts read later, and Player adds the components
 * the police-missile player needs. Prefabs registered with ResourcePrefab show up afterwards as
 * "(Clone)" objects, which the facts find, count and move by name.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The tank level ("Tank" on "CITY") and the police-missile level (Police_Level_PlayArea, the turret, the missile)
public class TankTests : GameTest
{
	// the tank's shell: tagged RPG, explodes on impact into the tank level's blast
	static GameObject Shell()
	{
		GameObject shell = ResourcePrefab("Tank Top Golo", "RPG", typeof(Rigidbody), typeof(BoxCollider), typeof(Tank_TopGolo_Script));
		shell.GetComponent<Tank_TopGolo_Script>().explosion = ResourcePrefab("Tank Level Blast", null, typeof(Tank_Level_Explosion_Script));
		return shell;
	}

	// fired shells fly off: each is moved away from the muzzle and from the others
	static void Fly(string name)
	{
		// Each shell is sent to its own height, 1010, 1020 and so on, so none stays at the muzzle
		// or touches another before the next count.
		int n = 0;
		foreach (GameObject go in Named(name)) go.transform.position = new Vector3(0, 1000 + 10 * ++n, 0);
	}

	/// <summary>
	/// True when dir lies within one degree of the line from from to to; used for facing, aim and
	/// initial force checks.
	/// </summary>
	static bool Aims(Vector3 dir, Vector3 from, Vector3 to) { return Vector3.Angle(dir, to - from) < 1f; }

	// ---- the tank level ----

	Tank_Level_UI_Control city;
	/// <summary>
	/// Created disabled so the level's end is detected by its enabled flag.
	/// </summary>
	Canvas great;
	Image stamina;
	TankDmage_Script tank;

	void TankLevel(float health)
	{
		Sound();
		city = Make<Tank_Level_UI_Control>("CITY", 4);
		great = Make("Great Job Canvas").AddComponent<Canvas>();
		great.enabled = false;
		// Stamina sits under MainCanvas/PlyaerHealth; a tank at 94.5 health is expected to read
		// 0.945 here.
		stamina = Make("Stamina", null, Make("PlyaerHealth", null, Make("MainCanvas").transform).transform).AddComponent<Image>();
		// The PlayerCar tag is what the tank controls react to, as the first fact shows by
		// retagging its tank from ENEMY.
		tank = Make<TankDmage_Script>("Tank", tag: "PlayerCar");
		tank.health = health;
		tank.gameObject.AddComponent<BoxCollider>();
	}

	[Fact]
	public void TankShowsItsControlsTurnsAndFiresAShellThatExplodesOnImpact()
	{
		BGSound sound = Sound();
		GameObject tank = Make("Tank", "ENEMY");
		TankRotate rotate = Make<TankRotate>("TankControls");
		Tank_Fire_Script gun = Make<Tank_Fire_Script>("Muzzle");
		gun.myLayerMask = ~0;
		GameObject wall = Box("Wall", null, new Vector3(0, 0, 10));
		Shell();
		// Joystick half right and half up: after one frame the turret yaw reads 1 degree, and
		// after twenty frames the barrel pitch settles at 350, that is -10.
		rotate.JoyObject.localPosition = new Vector3(0.5f, 0.5f, 0);
		Frames();
		// While the tank is tagged ENEMY its scope, fire button and second joystick stay hidden,
		// and the scope sits at (640, 360).
		Assert.False(rotate.Small_Scope_Canvas.enabled || rotate.BT_Tank_Fire.enabled || rotate.Joystick_Object_2.activeSelf);
		Assert.Equal(new Vector3(640, 360, 0), gun.Scope123.position);

		tank.tag = "PlayerCar";
		Frames();
		Assert.True(rotate.Small_Scope_Canvas.enabled && rotate.BT_Tank_Fire.enabled && rotate.BT_CamaraAngle_Change.enabled);
		Assert.True(rotate.Joystick_Object_2.activeSelf);
		Assert.Equal(1f, rotate.TankFireObject.transform.eulerAngles.y, 3);
		Frames(20);
		Assert.Equal(350f, rotate.FirePureObj.transform.eulerAngles.x, 3);

		// Two presses in one frame still fire a single shell with a forward force of 200, plus a
		// smoke effect.
		gun.OnPointerDown();
		gun.OnPointerDown();
		Frames();
		Assert.Equal(1, Named("Tank Top Golo(Clone)").Count);
		Assert.NotNull(GameObject.Find("Smoke_Effect(Clone)"));
		GameObject shell = GameObject.Find("Tank Top Golo(Clone)");
		Assert.Equal(new Vector3(0, 0, 200), shell.GetComponent<Rigidbody>().forces[0]);

		// Moving the shell onto the wall destroys it, spawns the blast and plays the RPG blast
		// sound.
		shell.transform.position = wall.transform.position;
		Frames(2);
		Assert.True(shell == null);
		Assert.NotNull(GameObject.Find("Tank Level Blast(Clone)"));
		Assert.True(sound.RPG_Blast_Sound.isPlaying);

		// With nothing ahead the scope drops to zero, and a new press fires again once the first
		// shell is gone.
		wall.SetActive(false);
		Seconds(1);
		Assert.Equal(Vector3.zero, gun.Scope123.position);
		gun.OnPointerDown();
		Frames();
		Assert.Equal(1, Named("Tank Top Golo(Clone)").Count);
	}

	[Fact]
	public void TankLevelCountsItsKillsTakesFireAndEndsWithTheGreatJob()
	{
		TankLevel(100);
		// Trigger bullet and enemy shell prefabs that the police and the enemy tank fire at the
		// player's tank.
		ResourcePrefab("Terrorist_Bullet", "AI_Bullet", typeof(Rigidbody), typeof(BoxCollider)).GetComponent<BoxCollider>().isTrigger = true;
		ResourcePrefab("Enemy Tank Top Golo", "Enemy_RPG", typeof(Rigidbody), typeof(BoxCollider));
		Shell();
		Tank_Fire_Script gun = Make<Tank_Fire_Script>("Muzzle");
		gun.transform.position = new Vector3(0, 0, 2);
		Enemy_Tank_Script enemy = Make<Enemy_Tank_Script>("Enemy Tank", tag: "Enemy");
		enemy.gameObject.AddComponent<NavMeshAgent>();
		enemy.gameObject.AddComponent<BoxCollider>();
		enemy.transform.position = new Vector3(0, 0, 20);
		enemy.Fire_Pos.position = new Vector3(0, 0, 18);
		Tank_Level_Police_Script police = Make<Tank_Level_Police_Script>("Police", tag: "police");
		police.gameObject.AddComponent<Animation>();
		police.gameObject.AddComponent<BoxCollider>();
		police.transform.position = new Vector3(3, 0, 20);
		police.Fire_Pos.position = new Vector3(3, 0, 18);
		GameObject girl = Box("Girl", "girlcitizen", new Vector3(-3, 0, 20));
		girl.AddComponent<Animation>();
		GameObject car = Box("Car", "AICar", new Vector3(0, 0, 24));
		Frames();

		// the police and the enemy tank open fire; their shots are moved onto the tank
		GameObject.Find("Terrorist_Bullet(Clone)").transform.position = Vector3.zero;
		GameObject.Find("Enemy Tank Top Golo(Clone)").transform.position = Vector3.zero;
		Frames();
		// One police bullet plus one enemy shell take 5.5 from 100.
		Assert.Equal(94.5f, tank.health);
		Assert.Equal(0.945f, stamina.fillAmount, 4);

		gun.OnPointerDown();
		Frames();
		// A single shell at the enemy tank counts the tank, the police and the girl as citizens,
		// and the car: four in total and 8 money. It also sets the police death flag, plays the
		// girl's death animation, untags the car and leaves the wreck at y -17.474.
		GameObject.Find("Tank Top Golo(Clone)").transform.position = enemy.transform.position;
		Frames(3);
		Assert.Equal(1, city.Total_Tank_Destroy);
		Assert.Equal(2, city.Total_Citizen_Kill);
		Assert.Equal(1, city.Total_Car_Destroy);
		Assert.Equal(4, city.Total_Destroy);
		Assert.Equal(8, PlayerPrefs.GetInt("Total_Money"));
		Assert.Equal(1, police.Death_Check);
		Assert.True(girl.GetComponent<Animation>().IsPlaying("death"));
		Assert.Equal("Untagged", car.tag);
		Assert.True(enemy.AAG.activeSelf);
		Assert.Equal(-17.474f, GameObject.Find("Enemy_Tank(Clone)").transform.position.y, 3);

		// The enemy is gone by 295 seconds, yet the great job waits for the tank's timer to reach
		// 00:00 within ten more.
		Seconds(295, 0.5f);
		Assert.True(enemy == null);
		Assert.False(great.enabled);
		Seconds(10, 0.5f);
		Assert.Equal("00:00", tank.timer.text);
		Assert.True(great.enabled);
		Assert.Equal("1", city.Total_Tank_Damage_Text.text);
		Assert.Equal("2", city.Total_Citizen_Damage_Text.text);
		Assert.Equal("1", city.Total_Car_Damage_Text.text);
		// Four destroyed falls in the lowest star band, texture 0, and time stays frozen until
		// restart restores scale 1 and loads Main.
		Assert.Same(city.StarTexture[0], city.Level_Complet_Star_Image.texture);
		Assert.Equal(0f, Time.timeScale);
		city.BT_Restart_Click();
		Assert.Equal("Main", Scene);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void LossCanvasComesFiveSecondsAfterHealthRunsOutAndHomeUnfreezes()
	{
		// Three health and a rocket tagged Enemy_RPG near the end of the timer: fire starts, and
		// the loss canvas appears just after five seconds and freezes time. The great job never
		// shows, even after the timer would have run out.
		TankLevel(3);
		Seconds(297, 0.5f);
		Box("Rocket", "Enemy_RPG", Vector3.zero);
		Frames();
		Assert.True(tank.AAG.activeSelf);
		Seconds(4.9f);
		Assert.False(tank.youLossCanvas.enabled);
		Seconds(0.2f);
		Assert.True(tank.youLossCanvas.enabled);
		Assert.Equal(0f, Time.timeScale);
		Seconds(300);
		Assert.False(great.enabled);
		// Home goes to Splash and restores time scale 1.
		city.BT_Home_Click();
		Assert.Equal("Splash", Scene);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void GreatJobStarsFollowTheTotalDestroyed()
	{
		TankLevel(100);
		Frames();
		// Thresholds 24, 25, 50 and 100 map to StarTexture 0 to 3, so 24 still gets texture 0 and
		// 25 moves to 1. Only cars are counted, so the car text ends at 100.
		int[] bands = { 24, 25, 50, 100 };
		for (int b = 0; b < bands.Length; b++)
		{
			while (city.Total_Destroy < bands[b]) city.Total_Car_Destroy_Count();
			city.Tank_Level_Great_Job_Alert();
			Assert.Same(city.StarTexture[b], city.Level_Complet_Star_Image.texture);
		}
		Assert.Equal("100", city.Total_Car_Damage_Text.text);
	}

	[Fact]
	public void OnFootThePoliceShootWithinTwentyAndDieToABulletWhileTheEnemyTankChases()
	{
		BGSound sound = Sound();
		Make<Tank_Level_UI_Control>("CITY", 4);
		ResourcePrefab("Terrorist_Bullet", "AI_Bullet", typeof(Rigidbody), typeof(BoxCollider)).GetComponent<BoxCollider>().isTrigger = true;
		GameObject player = Make("Main_Player", "Player");
		// The police stand at the origin; at 25 away they turn to the player but hold fire, and at
		// 15 away they shoot.
		player.transform.position = new Vector3(0, 0, 25);
		Tank_Level_Police_Script police = Make<Tank_Level_Police_Script>("Police", tag: "police");
		police.gameObject.AddComponent<Animation>();
		police.gameObject.AddComponent<BoxCollider>();
		police.Fire_Pos.position = new Vector3(0, 5, 0);
		Enemy_Tank_Script enemy = Make<Enemy_Tank_Script>("Enemy Tank", tag: "Enemy");
		// The enemy tank chases with agent speed 2, covering 2 units in one second, from x 60 to
		// 58.
		NavMeshAgent agent = enemy.gameObject.AddComponent<NavMeshAgent>();
		enemy.transform.position = new Vector3(60, 0, 25);
		Frames();
		Assert.Null(GameObject.Find("Terrorist_Bullet(Clone)"));
		Assert.True(Aims(police.transform.forward, Vector3.zero, player.transform.position));
		Assert.Equal(2f, agent.speed);
		Seconds(1);
		Assert.Equal(58f, enemy.transform.position.x, 1);

		player.transform.position = new Vector3(0, 0, 15);
		Frames();
		Assert.NotNull(GameObject.Find("Terrorist_Bullet(Clone)"));
		Assert.True(sound.Pistol_Sound.isPlaying);

		// One bullet kills the police, destroys the bullet and plays the hit sound; the body is
		// gone after ten seconds.
		GameObject shot = Box("Shot", "Bullet", Vector3.zero);
		Frames(2);
		Assert.Equal(1, police.Death_Check);
		Assert.True(shot == null);
		Assert.True(sound.ManHit.isPlaying);
		Assert.True(police.GetComponent<Animation>().IsPlaying("death"));
		Seconds(10.1f);
		Assert.True(police == null);
	}

	[Fact]
	public void PoolingHidesWhatTheActiveCameraCannotSeeAndBringsItBack()
	{
		GameObject player = Make("Main_Player", "Player");
		Object_Pooling_Script pool = Make<Object_Pooling_Script>("Pooling", 1);
		// CarFollow faces -z. With the player tagged Player, the enemy ahead at +z is shown while
		// the police behind and the bus 100 to the side are hidden, and moving the bus to x 5
		// shows it. Untagging the player makes only the -z police visible.
		pool.CarFollow.transform.rotation = Quaternion.Euler(0, 180, 0);
		GameObject enemy = Make("Enemy"), police = Make("Police"), bus = Make("Bus");
		enemy.transform.position = new Vector3(0, 0, 20);
		police.transform.position = new Vector3(0, 0, -20);
		bus.transform.position = new Vector3(100, 0, 20);
		pool.Tank_Level_Bus_Stop_Enemy = new[] { enemy };
		pool.Eneym_Render = new Renderer[] { enemy.AddComponent<MeshRenderer>() };
		pool.Tank_Level_Police_And_PoliceCar_Object = new[] { police };
		pool.Police_And_PoliceCar_Render = new Renderer[] { police.AddComponent<MeshRenderer>() };
		pool.Tank_Level_Vihical = new[] { bus };
		pool.Tank_Level_Vihical_Render = new Renderer[] { bus.AddComponent<MeshRenderer>() };
		Frames();
		Assert.True(enemy.activeSelf);
		Assert.False(police.activeSelf || bus.activeSelf);

		bus.transform.position = new Vector3(5, 0, 20);
		Frames();
		Assert.True(bus.activeSelf);

		player.tag = "Untagged";
		Frames();
		Assert.True(police.activeSelf);
		Assert.False(enemy.activeSelf || bus.activeSelf);
	}

	// ---- the police-missile level ----

	PlayAreaUIControl area;
	Canvas done;
	Camera topCamera, turretCamera;

	/// <summary>
	/// Builds the controller, a disabled mission-complete canvas, a top camera and the turret chain
	/// whose last child, Camera, holds the turret camera.
	/// </summary>
	void MissileLevel()
	{
		Sound();
		area = Make<PlayAreaUIControl>("CITY");
		done = Make("Mission Complet Canvas").AddComponent<Canvas>();
		done.enabled = false;
		topCamera = Make("Camera").AddComponent<Camera>();
		Transform t = Box("Turrent", "Turrent", new Vector3(0, 0, 50), true).transform;
		foreach (string n in new[] { "polySurface45", "polySurface21", "polySurface24", "polySurface23", "Camera" }) t = Make(n, null, t).transform;
		turretCamera = t.gameObject.AddComponent<Camera>();
	}

	/// <summary>
	/// Adds an Animation, a collider and a RawImage on BT_Ok; the last is what the locked-gun check
	/// hides.
	/// </summary>
	static Police_Level_PlayArea Player()
	{
		Police_Level_PlayArea player = Make<Police_Level_PlayArea>("Main_Player", tag: "Player");
		player.gameObject.AddComponent<Animation>();
		player.gameObject.AddComponent<BoxCollider>();
		player.BT_Ok.gameObject.AddComponent<RawImage>();
		return player;
	}

	[Fact]
	public void PoliceMissileFromTheCallToAMissileOnALocation()
	{
		MissileLevel();
		BGSound sound = BGSound.Instance;
		GameObject enemyTank = Make("Enemy Tank", "Enemy");
		// With a pistol bought, the first round spawns Police_1 to Police_6, with Police_6 at a
		// fixed point, and shows Location 1 with the chat cameras and turret camera off.
		PlayerPrefs.SetInt("PISTOL_PURCHASE", 1);
		Police_Level_PlayArea player = Player();
		Run_Bullet launcher = Add<Run_Bullet>(Make("SpawnPoint", null, player.transform), r => r.Materials = new Material[0]);
		PoliceMissileChatCanvas chat = Make<PoliceMissileChatCanvas>("Chat");
		missileLocation locations = Make<missileLocation>("Locations");
		CamChange view = Make<CamChange>("LocationView");
		Turrent_Rotate aim = Make<Turrent_Rotate>("TurretControl");
		Frames(2);
		for (int n = 1; n <= 6; n++) Assert.NotNull(GameObject.Find("Police_" + n + "(Clone)"));
		Assert.Equal(new Vector3(-43f, -1.1f, 89.7749f), GameObject.Find("Police_6(Clone)").transform.position);
		Assert.False(chat.LocationCamera.enabled || chat.LocationChangeCanvas.enabled || chat.OkBTIMG.enabled);
		Assert.Equal("Location : 1", locations.Location_Text.text);
		Assert.False(turretCamera.enabled);

		// Entering the Missile trigger shows the mission message. Reaching the turret at z 50 sets
		// MyGun to 10, hides the arrow and removes the enemy tank, and the call button appears
		// after about four seconds.
		Box("Missile Zone", "Missile", new Vector3(0, 0, 20), true);
		player.transform.position = new Vector3(0, 0, 20);
		Frames();
		Assert.True(player.Information_Alert_Canvas.enabled);
		Assert.Equal("All Police To Kill And Destroy City", player.Message_Text.text);

		player.transform.position = new Vector3(0, 0, 50);
		Frames();
		Assert.Equal(10, PlayerPrefs.GetInt("MyGun"));
		Assert.False(player.Arrow.activeSelf);
		Assert.True(enemyTank == null);
		Seconds(4.1f);
		Assert.True(player.callRecieveBT.enabled);
		player.CallRecieveBT();
		Assert.True(player.PoliceChattingCanvas.enabled);
		Assert.False(player.Joystick.activeSelf);
		Assert.True(player.GetComponent<Animation>().IsPlaying("cellphone_walk"));

		// Six Next presses reach the last line and swap Next for Ok; Ok opens the location camera,
		// tilted to 18 degrees.
		for (int i = 0; i < 6; i++) chat.NextBT();
		Assert.Equal("Ok, Let's complte Our Mission", chat.MsgText.text);
		Assert.True(chat.OkBTIMG.enabled);
		Assert.False(chat.NextBTIMG.enabled);
		chat.OKBT();
		Assert.True(chat.LocationCamera.enabled && chat.LocationChangeCanvas.enabled);
		Frames();
		Assert.Equal(18f, view.transform.eulerAngles.x, 2);
		Assert.NotEqual(Vector3.zero, view.transform.position);
		// Two presses go from Location 1 to 3, and a third hands over from the top camera to the
		// turret camera.
		view.LocationChangeBT();
		view.LocationChangeBT();
		Assert.Equal("Location : 3", view.Locationtext.text);
		view.LocationChangeBT();
		Assert.True(turretCamera.enabled);
		Assert.False(topCamera.enabled);

		// A touch dragged 10 pixels right turns the missile yaw by 1 degree.
		Input.touches = new[] { new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(10, 0) } };
		Frames();
		Input.touches = new Touch[0];
		Assert.Equal(1f, aim.Missile.transform.eulerAngles.y, 3);

		GameObject missile = ResourcePrefab("Missile", null, typeof(Rigidbody), typeof(CapsuleCollider), typeof(MeshRenderer), typeof(Missile_Script));
		Make("Afterburner", null, missile.transform);
		missile.GetComponent<Missile_Script>().explosion = ResourcePrefab("Missile Blast");
		// The launcher sits 50 up, with a Location trigger 4 ahead and a gas station 8 ahead. The
		// count reads 5 after the press and 4 after the hit, which also counts one vehicle kill,
		// hides the missile and its afterburner, spawns the blast and removes the missile two
		// seconds later.
		launcher.Missile_Pos.position = new Vector3(0, 50, 0);
		Box("Location", "Location", new Vector3(0, 50, 4), true);
		Box("Gas Station", null, new Vector3(0, 50, 8));
		launcher.OnPointerDown();
		Frames();
		GameObject flying = GameObject.Find("Missile(Clone)");
		Assert.Equal(5, launcher.Total_Missile);
		Transform burner = flying.transform.Find("Afterburner");
		Seconds(1.5f);
		Assert.Equal(1, area.Vehicle_Kill);
		Assert.Equal(4, launcher.Total_Missile);
		Assert.False(flying.GetComponent<Renderer>().enabled);
		Assert.False(burner.gameObject.activeSelf);
		Assert.NotNull(GameObject.Find("Missile Blast(Clone)"));
		Assert.True(sound.RPG_Blast_Sound.isPlaying);
		Seconds(2);
		Assert.True(flying == null);
	}

	[Fact]
	public void ThirdKillEndsTheFirstRoundAndTheSecondOpensARandomPairWithoutPolice()
	{
		MissileLevel();
		Frames();
		// The third kill of round one shows mission complete and stores PoliceMissile 2 for the
		// second round.
		area.Vehicle_KIll_Count();
		area.Vehicle_KIll_Count();
		Assert.False(done.enabled);
		area.Vehicle_KIll_Count();
		Assert.True(done.enabled);
		Assert.Equal(2, PlayerPrefs.GetInt("PoliceMissile"));

		Application.LoadLevel("PoliceMissile");
		Frames();
		MissileLevel();
		Police_Level_PlayArea player = Player();
		PoliceMissileChatCanvas chat = Make<PoliceMissileChatCanvas>("Chat");
		missileLocation locations = Make<missileLocation>("Locations");
		// Locations 2/3, 5/6 and 7/8 form three pairs, and round two enables both members of
		// exactly one. The pair index is the first active index halved: index 3 gives pair 1.
		GameObject[] pairs = { locations.Location_2, locations.Location_3, locations.Location_5, locations.Location_6, locations.Location_7, locations.Location_8 };
		foreach (GameObject p in pairs) p.SetActive(false);
		Frames();
		// Round two spawns no police and opens the location camera at once.
		Assert.Null(GameObject.Find("Police_1(Clone)"));
		Assert.True(chat.LocationCamera.enabled && chat.LocationChangeCanvas.enabled);
		int pair = Array.FindIndex(pairs, p => p.activeSelf) / 2;
		for (int i = 0; i < 6; i++) Assert.Equal(i / 2 == pair, pairs[i].activeSelf);
		// Here two presses are enough: Location 2, then the canvas closes and the turret camera
		// replaces the top camera; two kills complete the round.
		locations.LocationChangeBT();
		Assert.Equal("Location : 2", locations.Location_Text.text);
		Assert.False(turretCamera.enabled);
		locations.LocationChangeBT();
		Assert.False(locations.LocationCanvas.enabled);
		Assert.True(turretCamera.enabled);
		Assert.False(topCamera.enabled);
		area.Vehicle_KIll_Count();
		area.Vehicle_KIll_Count();
		Assert.True(done.enabled);

		// Without a gun purchase, the zone message asks to unlock a gun and the Ok image stays
		// hidden.
		Box("Missile Zone", "Missile", player.transform.position, true);
		Frames();
		Assert.Equal("Plz Unlock Any Gun", player.Message_Text.text);
		Assert.False(player.BT_Ok.GetComponent<RawImage>().enabled);
	}

	[Fact]
	public void SecondRoundFailsWithOneKillButWinsWithTwoOnceTheMissilesAreSpent()
	{
		// Round two starts with 4 missiles; with none left, one kill shows MissionFailed, while a
		// second kill still completes the mission.
		PlayerPrefs.SetInt("PoliceMissile", 2);
		MissileLevel();
		Canvas failed = Make("MissionFailed").AddComponent<Canvas>();
		failed.enabled = false;
		Run_Bullet launcher = Add<Run_Bullet>(Make("SpawnPoint", null, Player().transform), r => r.Materials = new Material[0]);
		Frames();
		Assert.Equal(4, launcher.Total_Missile);
		launcher.Total_Missile = 0;
		area.Vehicle_KIll_Count();
		Frames();
		Assert.True(failed.enabled);
		failed.enabled = false;
		area.Vehicle_KIll_Count();
		Frames();
		Assert.True(done.enabled);
		Assert.False(failed.enabled);
	}

	[Fact]
	public void PolicePatrolUntilTheAlarmThenChaseShootAndDieCounted()
	{
		BGSound sound = Sound();
		PlayAreaUIControl city = Make<PlayAreaUIControl>("CITY");
		ResourcePrefab("Terrorist_Bullet", "AI_Bullet", typeof(Rigidbody));
		ResourcePrefab("mozzel/Muzzle", null, typeof(MeshRenderer));
		GameObject player = Make("Main_Player", "Player");
		player.transform.position = new Vector3(0, 0, 100);
		// Five follow points at x 1 to 5 on the player; the far officer's chase destination is
		// expected to be one of them.
		for (int n = 1; n <= 5; n++) Make("FollowPoint_" + n, null, player.transform).transform.localPosition = new Vector3(n, 0, 0);
		Transform target = Make("Target", "Target", player.transform).transform;
		Transform points = Make("Police Point").transform;
		float[] route = { 5, -5, 50, 60 };
		// Waypoints: E 1-1 at z 5, E 1-2 at z -5, E 2-1 at x 50 and E 2-2 at x 60. Officer 1
		// patrols between the first two, and officer 2 heads for x 60.
		for (int k = 0; k < 4; k++) Make("E " + (k / 2 + 1) + "-" + (k % 2 + 1), null, points).transform.position = k < 2 ? new Vector3(0, 0, route[k]) : new Vector3(route[k], 0, 0);
		Material flash = new Material((Shader)null);
		Func<int, Vector3, AI_Police> officer = (who, at) =>
		{
			GameObject go = Make("Police_" + who);
			go.transform.position = at;
			go.AddComponent<Animation>();
			go.AddComponent<BoxCollider>();
			Make("Bar", null, go.transform).AddComponent<Canvas>();
			// Every officer shares one flash material, and the muzzle clone is expected to use it.
			return Add<AI_Police>(go, p => { p.WhoI = who; p.Agent = go.AddComponent<NavMeshAgent>(); p.waypoint = new Transform[2]; p.materials = new[] { flash }; p.Pistol = 2; }, 5);
		};
		AI_Police near = officer(1, Vector3.zero), far = officer(2, new Vector3(50, 0, 0));
		Frames();
		Assert.False(near.GetComponentInChildren<Canvas>().enabled);
		Assert.Equal(new Vector3(0, 0, 5), near.Agent.destination);
		Seconds(2);
		Assert.Equal(new Vector3(0, 0, -5), near.Agent.destination);
		Assert.Equal(new Vector3(60, 0, 0), far.Agent.destination);
		Assert.Null(GameObject.Find("Terrorist_Bullet(Clone)"));

		// At 10 away RadiusCheck becomes 1: the near officer fires from Fire_Pos toward the
		// player's Target, and the far one switches to the follow points.
		player.transform.position = new Vector3(0, 0, 10);
		Frames(2);
		Assert.Equal(1, AI_Police.RadiusCheck);
		GameObject bullet = GameObject.Find("Terrorist_Bullet(Clone)");
		Assert.True(Aims(bullet.GetComponent<Rigidbody>().forces[0], near.Fire_Pos.position, target.position));
		Assert.Same(flash, GameObject.Find("Muzzle(Clone)").GetComponent<Renderer>().material);
		Assert.True(sound.Pistol_Sound.isPlaying);
		Assert.Contains(far.Agent.destination, Array.ConvertAll(far.FollowPoint, f => f.position));

		// One hit drops the bar to 0.75 and shows it. The shot is moved away and back so it enters
		// the trigger again, killing the officer and stopping its agent; three seconds later the
		// officer is removed and a police kill is counted.
		GameObject shot = Box("Shot", "Bullet", near.transform.position, true);
		Frames();
		Assert.Equal(0.75f, near.HealthBar.fillAmount);
		Assert.True(near.GetComponentInChildren<Canvas>().enabled);
		Assert.Equal(0, near.Death_Check);
		shot.transform.position = Vector3.down * 100;
		Frames();
		shot.transform.position = near.transform.position;
		Frames();
		Assert.Equal(1, near.Death_Check);
		Assert.True(near.Agent.isStopped);
		Seconds(3.1f);
		Assert.True(near == null);
		Assert.Equal(1, city.Police_Kill);
	}

	[Fact]
	public void CheckpointFourteenRaisesTheHelicopterThatShootsUntilABulletDownsIt()
	{
		BGSound sound = Sound();
		Shell();
		GameObject player = Box("Main_Player", "Player", Vector3.zero);
		Transform arrow = Make("Arrow", null, player.transform).transform;
		Make("Target", "Target", player.transform);
		Check_Point_Collect chain = Add<Check_Point_Collect>(player, null, 22);
		// 22 checkpoints lie along x at 10 * i; only the current one is active, and the arrow
		// points at its collect point.
		for (int i = 0; i < 22; i++)
		{
			chain.Check_Point[i].tag = "Check_Point";
			chain.Check_Point[i].AddComponent<BoxCollider>().isTrigger = true;
			chain.Check_Point[i].transform.position = chain.Collect_Point[i].transform.position = new Vector3(10 * i, 0, 10);
		}
		GameObject heli = Box("Helicopter", null, new Vector3(0, -10, 400), true);
		Run_Helicopter run = Add<Run_Helicopter>(heli);
		Shot_Bullet_Helicopter guns = Add<Shot_Bullet_Helicopter>(heli);
		guns.Bullet_1 = ResourcePrefab("Helicopter Bullet", null, typeof(Rigidbody));
		run.Blast_Helicopter = ResourcePrefab("Helicopter Blast");
		Frames();
		Assert.True(chain.Check_Point[0].activeSelf);
		Assert.False(chain.Check_Point[1].activeSelf);
		Assert.True(Aims(arrow.forward, arrow.position, chain.Collect_Point[0].transform.position));

		// Thirteen checkpoints leave the helicopter at y -10. The fourteenth sets Helicopter_Start
		// to 1, and the helicopter rises to about -8 after a second and near -5 after six.
		for (int k = 0; k < 13; k++) { player.transform.position = chain.Check_Point[k].transform.position; Frames(); }
		Seconds(1);
		Assert.Equal(13, chain.Point);
		Assert.Equal(-10f, heli.transform.position.y);
		player.transform.position = chain.Check_Point[13].transform.position;
		Frames();
		Assert.Equal(14, chain.Point);
		Assert.True(chain.Check_Point[14].activeSelf);
		Assert.False(chain.Check_Point[13].activeSelf);
		Assert.True(Aims(arrow.forward, arrow.position, chain.Collect_Point[14].transform.position));
		Assert.Equal(1, Run_Helicopter.Helicopter_Start);
		Seconds(1);
		Assert.Equal(-8f, heli.transform.position.y, 1);
		Seconds(5);
		Assert.InRange(heli.transform.position.y, -5f, -4.9f);
		Assert.Equal(0, Named("Helicopter Bullet(Clone)").Count + Named("Tank Top Golo(Clone)").Count);

		// The player 50 from the helicopter at z 400 draws fire: 3 or 4 bullets and one shell
		// within a second, with the RPG sound. A bullet on the helicopter destroys it and spawns
		// the blast.
		player.transform.position = new Vector3(0, 0, 350);
		Seconds(1);
		Assert.InRange(Named("Helicopter Bullet(Clone)").Count, 3, 4);
		Assert.Equal(1, Named("Tank Top Golo(Clone)").Count);
		Assert.True(sound.RPG_Sound.isPlaying);

		Box("Shot", "Bullet", heli.transform.position);
		Frames();
		Assert.True(heli == null);
		Assert.NotNull(GameObject.Find("Helicopter Blast(Clone)"));
	}

	[Fact]
	public void MissileLevelTanksFireInRangeAtThePlayerOrTheCarAndStopOnceBlasted()
	{
		Shell();
		GameObject player = Make("Main_Player", "Player");
		Transform target = Make("Target", "Target", player.transform).transform;
		// The tank at the origin ignores the player 100 away but fires at 30 away, aiming the
		// shell and the top at the player; once the shells are flown off, a second follows about
		// three seconds later.
		player.transform.position = new Vector3(0, 0, 100);
		Police_Level_Tank_Script enemy = Make<Police_Level_Tank_Script>("Enemy Tank");
		enemy.gameObject.AddComponent<BoxCollider>();
		enemy.TopGolo_Fire_Pos.position = new Vector3(0, 3, 0);
		Rotate_Part top = Make<Rotate_Part>("Tank Top");
		Frames();
		Assert.False(enemy.Aag_Partical.activeSelf);
		Assert.Equal(0, Named("Tank Top Golo(Clone)").Count);

		player.transform.position = new Vector3(30, 0, 0);
		Frames();
		GameObject shell = GameObject.Find("Tank Top Golo(Clone)");
		Assert.True(Aims(shell.GetComponent<Rigidbody>().forces[0], enemy.TopGolo_Fire_Pos.position, target.position));
		Assert.True(Aims(top.transform.forward, Vector3.zero, player.transform.position));
		Fly("Tank Top Golo(Clone)");
		Seconds(3.1f);
		Assert.Equal(2, Named("Tank Top Golo(Clone)").Count);

		// With the player 200 away and DriveName set to Car, the tank turns to the car at z -40
		// and fires a third shell, while the top keeps facing the player's last point.
		player.transform.position = new Vector3(0, 0, 200);
		PlayAreaUIControl.DriveName = "Car";
		Make("Car").transform.position = new Vector3(0, 0, -40);
		Fly("Tank Top Golo(Clone)");
		Seconds(3.1f);
		Assert.Equal(3, Named("Tank Top Golo(Clone)").Count);
		Assert.True(Aims(enemy.transform.forward, Vector3.zero, new Vector3(0, 0, -40)));

		// An RPG hit starts the fire effect; after it no more shells come, and the top no longer
		// turns toward the player.
		Box("Rocket", "RPG", Vector3.zero);
		Frames();
		Assert.True(enemy.Aag_Partical.activeSelf);
		Fly("Tank Top Golo(Clone)");
		Seconds(4);
		Assert.Equal(3, Named("Tank Top Golo(Clone)").Count);
		player.transform.position = new Vector3(-30, 0, 0);
		Frames();
		Assert.True(Aims(top.transform.forward, Vector3.zero, new Vector3(0, 0, 200)));
	}
}
