/*
 * Exercises the on-foot city scripts by building each scene from bare game objects and stepping it
 * in frames or seconds. Static helpers assemble the player, citizens, officers, the gun, pickups
 * and police cars, attaching colliders and components before the scripts that use them. Characters
 * are built inactive and switched on only after their fight script's fields are set through Add,
 * so those values are in place when the object goes live. Each fact then moves objects into or out
 * of reach and checks health values, PlayerPrefs counters, canvas and animation states, and
 * whether objects were destroyed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The city on foot ("Main"): the player's moves and hurts, citizens, pickups, shooting, the HUD, the police, the map
public class CityTests : GameTest
{
	/// <summary>
	/// Returns the new collider so callers can chain on it, for example to set a radius or reach
	/// its gameObject.
	/// </summary>
	static T Collider<T>(GameObject go, bool trigger) where T : Collider
	{
		T c = go.AddComponent<T>();
		c.isTrigger = trigger;
		return c;
	}

	// a prefab handed over in the inspector: kept under an inactive holder, so only its clones live
	static GameObject Prefab(string name, string tag = "Untagged")
	{
		GameObject holder = Make("prefab");
		holder.SetActive(false);
		return Make(name, tag, holder.transform);
	}

	// a pickup prefab the game loads from Resources, with its trigger and script
	static void Pickup<T>(string path, string tag = null) where T : MonoBehaviour
	{
		// The trigger box goes on before the pickup script, so the script is added to an object
		// that already has its trigger.
		Collider<BoxCollider>(ResourcePrefab(path, tag), true).gameObject.AddComponent<T>();
	}

	/// <summary>
	/// Places a trigger sphere at a local offset on a player child, carrying T. The offset decides
	/// which character that limb can reach.
	/// </summary>
	static void Limb<T>(GameObject player, string path, Vector3 at) where T : MonoBehaviour
	{
		GameObject limb = At(player, path);
		limb.transform.localPosition = at;
		Collider<SphereCollider>(limb, true);
		limb.AddComponent<T>();
	}

	/// <summary>
	/// The Player tag and the CharacterController and Animation components are what the movement
	/// and damage scripts are given to work with in these facts.
	/// </summary>
	static GameObject Player(Vector3 at)
	{
		GameObject p = Make("Main_Player", "Player");
		p.transform.position = at;
		p.AddComponent<CharacterController>();
		p.AddComponent<Animation>();
		return p;
	}

	// a character under its group, with what the fight scripts reach: animation, body, collider, health canvas
	static GameObject Character(string group, string name, string tag, Vector3 at)
	{
		// The group root is reused when it already exists, so every citizen or officer of one
		// group shares a parent.
		GameObject root = GameObject.Find("/" + group) ?? Make(group);
		GameObject c = Make(name, tag, root.transform);
		c.transform.position = at;
		// Kept inactive so callers can add and configure scripts before activating it.
		c.SetActive(false);
		c.AddComponent<Animation>();
		c.AddComponent<Rigidbody>();
		c.AddComponent<CapsuleCollider>();
		// This child canvas is the health bar whose enabled state the Canvas helper reads.
		Make("Canvas", null, c.transform).AddComponent<Canvas>();
		return c;
	}

	static T Citizen<T>(string name, string tag, Vector3 at, Action<T> set) where T : MonoBehaviour
	{
		GameObject c = Character("Citizenes_Character", name, tag, at);
		// wander_Citizen goes on before the fight script; the facts read its speed to tell a calm
		// citizen from a fleeing one.
		c.AddComponent<wander_Citizen>();
		T fight = Add(c, set);
		c.SetActive(true);
		return fight;
	}

	// an officer with its trigger child and punching hand; left inactive for more parts
	static PoliceFightControl Officer(string name, Vector3 at, float health, string tag = "police")
	{
		GameObject o = Character("Police_Character", name, tag, at);
		o.AddComponent<Wander_Police>();
		// The tiny radius keeps the trigger from reaching the player; Shooter and the chase fact
		// widen it to 5 or 8.
		Collider<SphereCollider>(Make("policeTrigger", null, o.transform), true).radius = 0.1f;
		Collider<SphereCollider>(At(o, RightHand), true).radius = 0.1f;
		return Add<PoliceFightControl>(o, f => f.policehealth = health);
	}

	/// <summary>
	/// Throws if the character has no child named Canvas.
	/// </summary>
	static bool Canvas(GameObject character) { return character.transform.Find("Canvas").GetComponent<Canvas>().enabled; }

	[Fact]
	public void PunchKickJumpAndRollHurtCitizensAndOfficersUntilTheyDieDropMoneyAndCount()
	{
		SoundAfterMenu();
		// With PunchPower 0.6 one punch takes the girl from 100 to 40, so a second punch kills
		// her.
		PlayerPrefs.SetFloat("PunchPower", 0.6f);
		GameObject player = Player(Vector3.zero);
		// The player stays inactive while limbs and the move script are added, and is switched on
		// only once PlayerAnimationControl has its animation names.
		player.SetActive(false);
		// The right hand at (1.4, 1, 0) reaches the girl at (2, 1, 0) and the foot at (0, 0, 3)
		// reaches the officer at (0, 0, 3.6); the left hand at x -3 reaches no one.
		Limb<PlayerHandsControl>(player, RightHand, new Vector3(1.4f, 1, 0));
		Limb<PlayerHandsControl>(player, LeftHand, new Vector3(-3, 1, 0));
		Limb<PlayerFootControl>(player, RightFoot, new Vector3(0, 0, 3));
		PlayerAnimationControl moves = Add<PlayerAnimationControl>(player, p =>
		{
			p.Man_MainPlayer = player;
			p.kickanimations = new[] { "kick_1", "kick_2" };
			p.punchKicks = new[] { "punch_1", "punch_2" };
		});
		player.SetActive(true);
		GirlCitizenFightControl girl = Citizen<GirlCitizenFightControl>("girl_1", "girlcitizen", new Vector3(2, 1, 0), g => g.GirlCitizenHealth = 100);
		PoliceFightControl cop = Officer("police_1", new Vector3(0, 0, 3.6f), 60);
		cop.gameObject.SetActive(true);
		Frames(2);
		Animation anim = player.GetComponent<Animation>();
		// The health canvas stays hidden until the first hit.
		Assert.False(Canvas(girl.gameObject));

		moves.PunchBT();
		Assert.True(anim.IsPlaying("punch_1") || anim.IsPlaying("punch_2"));
		Frames(2);
		Assert.Equal(40f, girl.GirlCitizenHealth, 3);
		Assert.True(Canvas(girl.gameObject));
		// After 0.6 s the hurt girl flees: speed 0.055 and the run animation.
		Seconds(0.6f);
		Assert.Equal(0.055f, girl.GetComponent<wander_Citizen>().speed);
		Assert.True(girl.GetComponent<Animation>().IsPlaying("run"));

		Seconds(0.5f);
		// She has run off, so she is put back in reach of the right hand.
		girl.transform.position = new Vector3(2, 1, 0);
		moves.PunchBT();
		Frames(2);
		// The killing punch counts a citizen kill and drops a Money clone.
		Assert.Equal(1, PlayerPrefs.GetInt("CitizenKill"));
		Assert.NotNull(GameObject.Find("Money(Clone)"));

		// The kick meets the officer's 60 health and kills him; KILL_TARGET reads 2 for the two
		// kills.
		moves.KickBT();
		Frames(2);
		Assert.Equal(1, PlayerPrefs.GetInt("PoliceKill"));
		Assert.True(cop.GetComponent<Animation>().IsPlaying("death"));
		Assert.Equal(2, GameHandle.KILL_TARGET);
		// Both dead characters are gone 3.1 s later.
		Seconds(3.1f);
		Assert.True(girl == null && cop == null);

		// A jump carries the player to about z 1.2 in 0.9 s and then returns to idle; a roll lasts
		// under 1.6 s and moves him past z 2.5.
		moves.JumpBT();
		Assert.True(anim.IsPlaying("jump"));
		Seconds(0.9f);
		Assert.Equal(1.2f, player.transform.position.z, 1);
		Assert.True(anim.IsPlaying("idle"));
		moves.RollingBT();
		Assert.True(anim.IsPlaying("rolling"));
		Seconds(1.6f);
		Assert.True(anim.IsPlaying("idle"));
		Assert.True(player.transform.position.z > 2.5f);
		NoErrorsLogged();
	}

	[Fact]
	public void PoliceBulletsAndPunchesHurtThePlayerUntilTheLoseCanvasPausesTheGame()
	{
		Ads();
		SoundAfterMenu();
		// With ShieldPower 0.5 the asserts below fix a police bullet at 51 damage and a punch at
		// 47: health goes 100, 49, then 2.
		PlayerPrefs.SetFloat("ShieldPower", 0.5f);
		// Damage is the flash image on MainCanvas: on after a hit, off again by 0.6 s.
		RawImage damage = At(Make("MainCanvas"), "Damage").AddComponent<RawImage>();
		GameObject player = Player(Vector3.zero);
		player.AddComponent<CharacterMotor>();
		PlayerDamage hurt = Add<PlayerDamage>(player, d => d.health = 100);
		Frames();
		Assert.False(hurt.youLossCanvas.enabled);

		// The bullet appears at the player's spot, so it hits on the next frames; the health bar
		// shows health over 100 (49 gives 0.49) and the bullet is destroyed.
		GameObject bullet = Make("bullet(Clone)", "policebullet");
		Collider<BoxCollider>(bullet, true);
		Frames(2);
		Assert.Equal(49f, hurt.health, 3);
		Assert.Equal(0.49f, hurt.healthbar.fillAmount, 3);
		Assert.True(bullet == null);
		Assert.True(damage.enabled);
		Seconds(0.6f);
		Assert.False(damage.enabled);

		// Placed at z 5 the hand is out of reach, and the frame that follows must leave health at
		// 49; it hits only once moved to the player.
		GameObject hand = Make("Bind_RightHand");
		hand.transform.position = new Vector3(0, 0, 5);
		Collider<SphereCollider>(hand, true);
		hand.AddComponent<police_GivePunch>();
		Frames();
		Assert.Equal(49f, hurt.health, 3);
		hand.transform.position = Vector3.zero;
		Frames(2);
		Assert.Equal(2f, hurt.health);
		// Down to 2 health the controls go off at once, but the lose canvas waits about 2 s; when
		// it opens an interstitial is tried and time stops.
		Assert.False(hurt.punch.enabled || hurt.kick.enabled || hurt.joystick.activeSelf);
		Assert.False(hurt.youLossCanvas.enabled);
		Seconds(2.1f);
		Assert.Contains("Interstitial is not ready yet.", Log);
		Assert.True(hurt.youLossCanvas.enabled);
		Assert.Equal(0f, Time.timeScale);
		NoErrorsLogged();
	}

	[Fact]
	public void PickupsPayHealAndCountStarsAndSpanCharacterRenewsThemEveryTwentySeconds()
	{
		// The three pickups are loaded from Resources by these names.
		SoundAfterMenu();
		Pickup<Star_Get_Script>("Star", "Star");
		Pickup<Player_Blood_Get>("Player Blood", "Blood");
		Pickup<MoneyTrigger>("Money");
		// Stamina lives at the path PlyaerHealth/Stamina under MainCanvas.
		Image stamina = At(Make("MainCanvas"), "PlyaerHealth/Stamina").AddComponent<Image>();
		stamina.fillAmount = 0.5f;
		PlayerPrefs.SetFloat("Player_Blood", 0.5f);
		GameObject citizens = Make("Citizenes_Character");
		// The player starts at y 50, away from where pickups spawn, so nothing is collected until
		// a pickup is moved onto him.
		GameObject player = Player(new Vector3(0, 50, 0));
		Make<Span_Character>("CITY");
		Frames();
		// Span_Character fills Citizenes_Character with 18 citizens on its first frame.
		Assert.Equal(18, citizens.transform.childCount);
		GameObject star = GameObject.Find("Star(Clone)"), blood = GameObject.Find("Player Blood(Clone)");
		blood.transform.position = new Vector3(0, 0, 10);

		star.transform.position = player.transform.position;
		Frames(2);
		Assert.Equal(1, PlayerPrefs.GetInt("Star"));
		Assert.True(star == null);
		player.transform.position = blood.transform.position;
		Frames(2);
		// Touching the blood raises stamina from 0.5 to 0.75 and removes the pickup.
		Assert.Equal(0.75f, stamina.fillAmount);
		Assert.True(blood == null);

		GameObject money = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Money"), new Vector3(0, 0, 20), Quaternion.identity);
		player.transform.position = money.transform.position;
		Frames(2);
		// Money pays 100 to both Total_Money and Coin, yet stays until the player moves off, and
		// only then is destroyed.
		Assert.Equal(100, PlayerPrefs.GetInt("Total_Money"));
		Assert.Equal(100, PlayerPrefs.GetInt("Coin"));
		Assert.True(money != null);
		player.transform.position = new Vector3(0, 50, 0);
		Frames(2);
		Assert.True(money == null);

		// After 20 s the pickups are renewed: exactly one Star again.
		Seconds(20);
		star = GameObject.Find("Star(Clone)");
		blood = GameObject.Find("Player Blood(Clone)");
		Assert.Single(GameObject.FindGameObjectsWithTag("Star"));
		// A renewed blood pickup leaves a stamina of 0.8 as it is but still disappears on touch.
		stamina.fillAmount = 0.8f;
		blood.transform.position = player.transform.position;
		Frames(2);
		Assert.Equal(0.8f, stamina.fillAmount);
		Assert.True(blood == null);
		NoErrorsLogged();
	}

	[Fact]
	public void PauseStopsTimeAndTheHudButtonsResumeRestartOrGoHome()
	{
		Ads();
		BGSound sound = SoundAfterMenu();
		PlayAreaUIControl hud = Make<PlayAreaUIControl>("CITY");
		Frames();
		Assert.False(hud.pauseCanvas.enabled);
		// The background sound is not playing in this scene.
		Assert.False(sound.BG_Sound.isPlaying);
		hud.PauseBT();
		Assert.True(hud.pauseCanvas.enabled);
		Assert.Equal(0f, Time.timeScale);
		hud.pauseCanvas_PlayBT();
		Assert.False(hud.pauseCanvas.enabled);
		Assert.Equal(1f, Time.timeScale);

		hud.PauseBT();
		// Restart loads BossRescue while the BossRescue preference is unset, and Main once it is
		// 1.
		hud.pauseCanvas_RestartBT();
		Assert.Equal("BossRescue", Scene);
		PlayerPrefs.SetInt("BossRescue", 1);
		hud.pauseCanvas_RestartBT();
		Assert.Equal("Main", Scene);
		// Home loads Splash; a frame later the HUD has been destroyed with the old scene.
		hud.pauseCanvas_HomeBT();
		Frames();
		Assert.Equal("Splash", Application.loadedLevelName);
		Assert.True(hud == null);
	}

	[Fact]
	public void KillCountersOpenTheMissionCompleteCanvasAtTheirThresholds()
	{
		SoundAfterMenu();
		Canvas done = Make("Mission Complet Canvas").AddComponent<Canvas>();
		done.enabled = false;
		PlayAreaUIControl hud = Make<PlayAreaUIControl>("CITY");
		GameObject enemy = Make("terrorist", "Enemy");
		Frames();
		// Vehicle kills open Mission Complete on the third call only; then PoliceMissile reads 2
		// and a fourth call does not reopen it.
		hud.Vehicle_KIll_Count();
		hud.Vehicle_KIll_Count();
		Assert.False(done.enabled);
		hud.Vehicle_KIll_Count();
		Assert.True(done.enabled);
		Assert.Equal(2, PlayerPrefs.GetInt("PoliceMissile"));
		done.enabled = false;
		hud.Vehicle_KIll_Count();
		Assert.False(done.enabled);
		// Terrorist kills need 30: 29 calls leave the canvas closed, the 30th opens it, stops time
		// and, a frame later, the Enemy-tagged object is gone.
		for (int i = 0; i < 29; i++) hud.Terrorist_Kill_Count();
		Assert.False(done.enabled);
		hud.Terrorist_Kill_Count();
		Assert.True(done.enabled);
		Assert.Equal(0f, Time.timeScale);
		Frames();
		Assert.True(enemy == null);
	}

	// the on-foot gun: Run_Bullet on a child of the player, firing the scene's bullet and rocket prefabs
	static Run_Bullet Gun(GameObject player)
	{
		// Prefabs under inactive holders: a trigger bullet with BuletHandle, a solid rocket with
		// RPGBulletDestroy, and a muzzle flash with a renderer.
		GameObject bullet = Prefab("PlayerBullet", "Bullet");
		bullet.AddComponent<Rigidbody>();
		Collider<SphereCollider>(bullet, true);
		bullet.AddComponent<BuletHandle>();
		GameObject rocket = Prefab("RPGBullet");
		rocket.AddComponent<Rigidbody>();
		Collider<SphereCollider>(rocket, false);
		rocket.AddComponent<RPGBulletDestroy>();
		GameObject muzzle = Prefab("Mozzel");
		muzzle.AddComponent<MeshRenderer>();
		GameObject flame = Make("flame");
		flame.AddComponent<ParticleEmmit>();
		// The gun lives on a child named Gun; its one Material is built with a null shader.
		return Add<Run_Bullet>(At(player, "Gun"), g => { g.PlayerBullet = bullet; g.RPGBullet = rocket; g.Mozzel = muzzle; g.flame = flame; g.Materials = new[] { new Material((Shader)null) }; });
	}

	[Fact]
	public void APistolShotSpendsARoundAndItsBulletsKillAnOfficerWhileAnRpgRoundHalvesAnother()
	{
		SoundAfterMenu();
		PlayAreaUIControl hud = Make<PlayAreaUIControl>("CITY");
		GameObject player = Player(new Vector3(100, 0, 0));
		Make("target", "Target");
		for (int i = 1; i <= 5; i++) At(player, "FollowPoint_" + i);
		Run_Bullet gun = Gun(player);
		GameObject ai = Character("AI_Police", "police_ai", "Enemy", new Vector3(0, 0, 30));
		ai.AddComponent<NavMeshAgent>();
		AI_Police_Script aiPolice = Add<AI_Police_Script>(ai, a => { a.Pistol = 2; a.materials = new Material[0]; });
		ai.SetActive(true);
		PoliceFightControl cop = Officer("police_1", new Vector3(0, 0, -30), 100);
		cop.gameObject.SetActive(true);
		PlayerPrefs.SetInt("MyGun", 0);
		PlayerPrefs.SetInt("PISTOL_PURCHASE", 1);
		// MyGun 0 with the pistol bought and three rounds.
		PlayerPrefs.SetInt("PISTOL_AMO", 3);
		Frames();

		// A second press without a release fires nothing more: only one round is spent.
		gun.OnPointerDown();
		gun.OnPointerDown();
		Assert.Equal(2, PlayerPrefs.GetInt("PISTOL_AMO"));
		Assert.True(gun.Crosshair.enabled && gun.Big_Gun_Model[0].activeSelf);
		GameObject shot = GameObject.Find("PlayerBullet(Clone)");
		// The bullet is pushed with a force of 80 along z.
		Assert.Equal(new Vector3(0, 0, 80), shot.GetComponent<Rigidbody>().forces[0]);
		shot.transform.position = ai.transform.position;
		Frames(2);
		Assert.True(shot == null);
		// One bullet drops the AI officer's bar to 0.75 and shows his health canvas; the second,
		// fired after a 1 s pause, kills him and counts a police kill on the HUD.
		Assert.Equal(0.75f, aiPolice.HealthBar.fillAmount);
		Assert.True(ai.GetComponentInChildren<Canvas>().enabled);

		Seconds(1);
		gun.OnPointerDown();
		Assert.Equal(1, PlayerPrefs.GetInt("PISTOL_AMO"));
		GameObject.Find("PlayerBullet(Clone)").transform.position = ai.transform.position;
		Frames(2);
		Assert.Equal(1, aiPolice.Death_Check);
		Assert.Equal(1, hud.Police_Kill);
		Seconds(3.1f);
		Assert.True(ai == null);

		// MyGun 7 is the RPG; a release comes first so the next press fires again.
		PlayerPrefs.SetInt("MyGun", 7);
		PlayerPrefs.SetInt("RPG_PURCHASE", 1);
		PlayerPrefs.SetInt("RPG_AMO", 1);
		gun.OnPointerUp();
		gun.OnPointerDown();
		Assert.Equal(0, PlayerPrefs.GetInt("RPG_AMO"));
		Seconds(0.2f);
		GameObject.Find("RPGBullet(Clone)").transform.position = cop.transform.position;
		Frames(2);
		// The rocket halves the officer from 100 to 50 and shows his bar.
		Assert.Equal(50f, cop.policehealth);
		Assert.True(Canvas(cop.gameObject));
		NoErrorsLogged();
	}

	// "CITY" with PoliceManage and its two police cars, waiting out of sight, and the car the player drives
	static PoliceManage Wanted(out GameObject car, string policeTag = "Untagged")
	{
		// The two police cars wait inactive at z -40 and -50, so they take no part until
		// PoliceManage switches them on.
		GameObject[] cars = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			cars[i] = Make("PoliceCar_" + i, policeTag);
			cars[i].transform.position = new Vector3(0, 0, -40 - 10 * i);
			Collider<BoxCollider>(cars[i], false);
			cars[i].AddComponent<RCCAICarController>();
			cars[i].SetActive(false);
		}
		PoliceManage wanted = Add<PoliceManage>(Make("CITY"), m => m.PoliceCar = cars);
		// The player's car is tagged PlayerCar and runs PoliceCar with IsDriveUser set.
		car = Make("AICar_1", "PlayerCar");
		car.AddComponent<Rigidbody>();
		Collider<BoxCollider>(car, false);
		Add<PoliceCar>(car, c => c.IsDriveUser = true);
		return wanted;
	}

	[Fact]
	public void RunningIntoAnOfficerSendsPoliceCarsThatBustThePlayerWhoStaysWithinTen()
	{
		Ads();
		SoundAfterMenu();
		GameObject car;
		PoliceManage wanted = Wanted(out car, "policefollow");
		PoliceFightControl cop = Officer("police_1", new Vector3(0, 0, 10), 100);
		cop.gameObject.SetActive(true);
		Frames();
		Assert.False(wanted.PoliceCar[0].activeSelf || wanted.BustedCanvas.enabled);

		// Driving into the officer raises the wanted level: car 0 switches on with the car as its
		// target and star 0 turns yellow; car 1 waits.
		car.transform.position = cop.transform.position;
		Frames(2);
		Assert.True(wanted.PoliceCar[0].activeSelf);
		Assert.Same(wanted.StarTextureYellow, wanted.Star[0].texture);
		Assert.Same(car.transform, wanted.RCCAIC[0].target);
		Assert.False(wanted.PoliceCar[1].activeSelf);

		// 2.5 s later car 0 has its collision flag and car 1 joins with a second yellow star;
		// Busted opens between 6.5 and 8 s after the hit.
		Seconds(2.5f);
		Assert.True(wanted.RCCAIC[0].oneTimeCollision);
		Assert.True(wanted.PoliceCar[1].activeSelf);
		Assert.Same(wanted.StarTextureYellow, wanted.Star[1].texture);
		Seconds(4);
		Assert.False(wanted.BustedCanvas.enabled);
		Seconds(1.5f);
		Assert.True(wanted.BustedCanvas.enabled);
		Assert.Contains("Interstitial is not ready yet.", Log);
		NoErrorsLogged();
	}

	[Fact]
	public void GettingThirtyFiveAwayIsAnEscapeAndLeavingTheCarSendsThePoliceHome()
	{
		Ads();
		SoundAfterMenu();
		GameObject car;
		PoliceManage wanted = Wanted(out car);
		Frames();
		wanted.enablePoliceCar();
		Seconds(2.5f);
		Assert.True(wanted.RCCAIC[0].oneTimeCollision);
		// At z 100 the car is 140 from the first police car at -40, so car 0 turns off and its
		// star goes black; no Busted follows.
		car.transform.position = new Vector3(0, 0, 100);
		Frames();
		Assert.False(wanted.PoliceCar[0].activeSelf);
		Assert.Same(wanted.StarTextureBlack, wanted.Star[0].texture);
		Seconds(6);
		Assert.False(wanted.BustedCanvas.enabled);

		// Three calls bring both cars back; leaving the car via Hero clears their target and
		// restores the on-foot controls, and 10.1 s later both cars are off.
		wanted.enablePoliceCar();
		wanted.enablePoliceCar();
		wanted.enablePoliceCar();
		Assert.True(wanted.PoliceCar[0].activeSelf && wanted.PoliceCar[1].activeSelf);
		Hero hero = Make<Hero>("Hero");
		Frames();
		hero.HeroTakeClick();
		Assert.Null(wanted.RCCAIC[0].target);
		Assert.True(hero.MainPlayer.activeSelf && hero.joystick.activeSelf && hero.punchBT.enabled);
		Seconds(10.1f);
		Assert.False(wanted.PoliceCar[0].activeSelf || wanted.PoliceCar[1].activeSelf);
		Assert.Same(wanted.StarTextureBlack, wanted.Star[1].texture);
	}

	// an officer whose trigger sphere shoots at the player and whose hand punches
	static PoliceShootTrigger Shooter(string name, Vector3 at)
	{
		PoliceFightControl cop = Officer(name, at, 100);
		GameObject trigger = cop.transform.Find("policeTrigger").gameObject;
		// Radius 5 is the shooting range; police_2 at x 50 stays out of it.
		trigger.GetComponent<SphereCollider>().radius = 5;
		At(cop.gameObject, RightHand).AddComponent<police_GivePunch>();
		GameObject bullet = Prefab("PoliceBullet", "policebullet");
		bullet.AddComponent<Rigidbody>();
		PoliceShootTrigger shoot = Add<PoliceShootTrigger>(trigger, t =>
		{
			t.police = cop.gameObject;
			t.policeshooting = cop.GetComponent<Animation>();
			t.bullet = bullet;
			t.bulletPOS = cop.transform;
		});
		cop.gameObject.SetActive(true);
		return shoot;
	}

	[Fact]
	public void OfficersShootAtAPlayerInRangePunchHimUpCloseAndWanderAgainWhenHeLeaves()
	{
		SoundAfterMenu();
		PlayerPrefs.SetFloat("ShieldPower", 0.9f);
		At(Make("MainCanvas"), "Damage").AddComponent<RawImage>();
		GameObject player = Player(new Vector3(0, 0, 20));
		player.AddComponent<CharacterMotor>();
		PlayerDamage hurt = Add<PlayerDamage>(player, d => d.health = 100);
		PoliceShootTrigger shoot = Shooter("police_1", Vector3.zero);
		Shooter("police_2", new Vector3(50, 0, 0));
		Wander_Police wander = shoot.police.GetComponent<Wander_Police>();
		Frames();
		Assert.True(wander.enabled);
		Assert.False(shoot.gun.activeSelf);

		// At z 3, inside 5, the officer stops wandering, shows his gun, turns toward +z (yaw 0)
		// and fires one bullet; the next comes between 1 and 1.3 s later.
		player.transform.position = new Vector3(0, 0, 3);
		Frames(2);
		Assert.False(wander.enabled);
		Assert.True(shoot.gun.activeSelf);
		Assert.Equal(0f, shoot.police.transform.eulerAngles.y, 1);
		Assert.Single(GameObject.FindGameObjectsWithTag("policebullet"));
		Seconds(1);
		Assert.Single(GameObject.FindGameObjectsWithTag("policebullet"));
		Seconds(0.3f);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("policebullet").Length);

		// At 0.5 he punches instead and hides the gun; with ShieldPower 0.9 one punch takes 11
		// health.
		player.transform.position = new Vector3(0, 0, 0.5f);
		Frames(3);
		Assert.True(shoot.police.GetComponent<Animation>().IsPlaying("punch_2"));
		Assert.False(shoot.gun.activeSelf);
		Assert.Equal(89f, hurt.health, 3);

		player.transform.position = new Vector3(0, 0, 3);
		Frames(3);
		Assert.True(shoot.gun.activeSelf);
		// Out of range again, he wanders, walks and hides the gun.
		player.transform.position = new Vector3(0, 0, 20);
		Frames(3);
		Assert.True(wander.enabled);
		Assert.False(shoot.gun.activeSelf);
		Assert.True(shoot.police.GetComponent<Animation>().IsPlaying("walk"));
		NoErrorsLogged();
	}

	[Fact]
	public void ChasingOfficersRunInsideEightPunchInsideThreeQuartersAndContinuePunchTakesOverWhenThePlayerLeaves()
	{
		SoundAfterMenu();
		GameObject player = Player(new Vector3(0, 0, 5));
		PoliceFightControl cop = Officer("police_1", Vector3.zero, 100);
		NavMeshAgent agent = cop.gameObject.AddComponent<NavMeshAgent>();
		GameObject trigger = cop.transform.Find("policeTrigger").gameObject;
		// Radius 8 takes in the player 5 away, so the chase starts on the first frame.
		trigger.GetComponent<SphereCollider>().radius = 8;
		PoliceTrigger chase = Add<PoliceTrigger>(trigger, t => { t.police = cop.gameObject; t.agent = agent; t.policeshooting = cop.GetComponent<Animation>(); });
		Add<ContinuePunch>(cop.gameObject, c => c.Target = player.transform);
		cop.gameObject.SetActive(true);
		Animation anim = cop.GetComponent<Animation>();
		Frames();
		Assert.True(anim.IsPlaying("run"));
		// Running uses agent speed 1 toward the player; after 1 s the officer has moved about 1
		// along z.
		Assert.Equal(1f, agent.speed);
		Assert.Equal(player.transform.position, agent.destination);
		Seconds(1);
		Assert.Equal(1f, cop.transform.position.z, 1);

		// Within 0.5 he stops (speed 0), punches and turns his trigger off.
		player.transform.position = cop.transform.position + new Vector3(0, 0, 0.5f);
		Frames();
		Assert.True(anim.IsPlaying("punch_2"));
		Assert.Equal(0f, agent.speed);
		Assert.False(trigger.GetComponent<Collider>().enabled);

		// At 3 away he runs again with the trigger back on and tempPlayerCheck set.
		player.transform.position = cop.transform.position + new Vector3(0, 0, 3);
		Frames(2);
		Assert.True(anim.IsPlaying("run"));
		Assert.True(trigger.GetComponent<Collider>().enabled);
		Assert.True(chase.tempPlayerCheck);
		// At z 40 the check clears and the gun hides; about 1.1 s later ContinuePunch plays
		// punch_2.
		player.transform.position = new Vector3(0, 0, 40);
		Frames(2);
		Assert.False(chase.tempPlayerCheck);
		Assert.False(chase.gun.activeSelf);
		Seconds(1.1f);
		Assert.True(anim.IsPlaying("punch_2"));
		NoErrorsLogged();
	}

	[Fact]
	public void TheMinimapFollowsThePlayerAndTheCompassTurnsTheChosenVehiclesYawIntoGrade()
	{
		SoundAfterMenu();
		GameObject player = Player(new Vector3(10, 0, 20));
		player.transform.eulerAngles = new Vector3(0, 270.5f, 0);
		GameObject car = Make("Car_1");
		car.transform.eulerAngles = new Vector3(0, 100.5f, 0);
		MapHandle map = Make<MapHandle>("MapCamera", 14);
		map.transform.position = new Vector3(0, 80, 0);
		bl_MMCompass compass = Make<bl_MMCompass>("Compass");
		Frames(2);
		// The map camera copies the player's x and z at a fixed height of 80, and his yaw.
		Assert.Equal(new Vector3(10, 80, 20), map.transform.position);
		Assert.Equal(270.5f, map.transform.eulerAngles.y, 2);
		Assert.True(map.ArowObject[0].activeSelf);
		Assert.Same(player.transform, compass.Target);
		// The asserts fix a yaw of 270.5 at -90 and 100.5 at 100, consistent with yaws past 180
		// read as negative and halves rounded to even.
		Assert.Equal(-90, compass.Grade);
		player.transform.position = new Vector3(-5, 0, 7);
		Frames();
		Assert.Equal(new Vector3(-5, 80, 7), map.transform.position);

		// With the map gone and DESERT_ChoosedVehicle set to 1, the compass follows Car_1.
		UnityEngine.Object.DestroyImmediate(map.gameObject);
		PlayerPrefs.SetInt("DESERT_ChoosedVehicle", 1);
		Frames(2);
		Assert.Same(car.transform, compass.Target);
		Assert.Equal(100, compass.Grade);
		NoErrorsLogged();
	}

	[Fact]
	public void NoRoundOrAnUnboughtGunShootsNothingTheGunPanelLocksWhatIsNotBoughtAndTheScopeNeedsASniper()
	{
		SoundAfterMenu();
		Make<PlayAreaUIControl>("CITY");
		Run_Bullet gun = Gun(Player(new Vector3(100, 0, 0)));
		Change_Gun_Script panel = Make<Change_Gun_Script>("Change Gun", 9);
		GameObject camera = Make("GunCamera");
		camera.AddComponent<Camera>();
		ZoomInScope scope = Add<ZoomInScope>(camera);
		PlayerPrefs.SetInt("PISTOL_PURCHASE", 1);
		PlayerPrefs.SetInt("AK_47_AMO", 5);
		Frames();
		// The pistol is bought but has no rounds, and the AK-47 has rounds but is not bought, so
		// neither press fires or spends anything.
		gun.OnPointerDown();
		panel.BT_Ak_47_Click();
		gun.OnPointerDown();
		Assert.Null(GameObject.Find("PlayerBullet(Clone)"));
		Assert.Equal(5, PlayerPrefs.GetInt("AK_47_AMO"));
		// Lock image 2 stays on for the unbought AK-47 and 0 is off for the pistol; buying it
		// clears lock 2 by the next frame.
		Assert.True(panel.Gun_Lock_Image[2].enabled);
		Assert.False(panel.Gun_Lock_Image[0].enabled);
		PlayerPrefs.SetInt("AK_47_PURCHASE", 1);
		Frames();
		Assert.False(panel.Gun_Lock_Image[2].enabled);
		// Holding for 0.5 s spends one round, and the release brings the joystick back.
		gun.OnPointerDown();
		Seconds(0.5f);
		gun.OnPointerUp();
		Assert.Equal(4, PlayerPrefs.GetInt("AK_47_AMO"));
		Assert.True(gun.joystick.activeSelf);

		// The scope stays shut until a sniper is bought, loaded and chosen; then it hides the
		// joystick and hero button until closed again.
		scope.ScopeZoomBT();
		Assert.False(scope.ScopeCanvas.enabled);
		PlayerPrefs.SetInt("SNIPER_PURCHASE", 1);
		PlayerPrefs.SetInt("SNIPER_AMO", 1);
		panel.BT_Sniper_Click();
		Assert.True(panel.SniperZoomBT.enabled);
		scope.ScopeZoomBT();
		Assert.True(scope.ScopeCanvas.enabled && Run_Bullet.CameraPosChange);
		Assert.False(scope.joystick.activeSelf || scope.heroBT.interactable);
		scope.ScopeZoomBT();
		Assert.False(scope.ScopeCanvas.enabled);
		Assert.True(scope.joystick.activeSelf);
		NoErrorsLogged();
	}

	[Fact]
	public void MafiaUnderPoliceCharacterAndCitizensTakeHandsBulletsAndRocketsAsEachScriptSays()
	{
		SoundAfterMenu();
		// With PunchPower 0.5 the hand takes the Mafia-tagged officer from 100 to 50; his canvas
		// hides again within 5.1 s.
		PlayerPrefs.SetFloat("PunchPower", 0.5f);
		GameObject player = Player(new Vector3(0, 0, 50));
		Limb<PlayerHandsControl>(player, RightHand, Vector3.zero);
		PoliceFightControl mafia = Officer("mafia_1", Vector3.zero, 100, "Mafia");
		mafia.gameObject.SetActive(true);
		HeroCitizenFightControl man = Citizen<HeroCitizenFightControl>("man_1", "herocitizen", new Vector3(0, 0, -20), h => h.heroCitizenHealth = 13);
		mafia.transform.Find("Canvas").GetComponent<Canvas>().enabled = true;
		Frames(2);
		player.transform.position = Vector3.zero;
		Frames(2);
		Assert.Equal(50f, mafia.policehealth);
		Assert.True(Canvas(mafia.gameObject));
		Seconds(5.1f);
		Assert.False(Canvas(mafia.gameObject));

		GameObject bullet = Make("Terrorist_Bullet(Clone)");
		Collider<SphereCollider>(bullet, true);
		bullet.AddComponent<TerroristBulletDestroy>();
		// The terrorist bullet kills the citizen with 13 health: a citizen kill and a Money drop.
		bullet.transform.position = man.transform.position;
		Frames(2);
		Assert.Equal(1, PlayerPrefs.GetInt("CitizenKill"));
		Assert.NotNull(GameObject.Find("Money(Clone)"));

		// The rocket at the origin meets the mafia officer at 50 and, halving 100 as in the pistol
		// fact, finishes him: a police kill.
		GameObject rocket = Make("RPGBullet(Clone)");
		rocket.AddComponent<Rigidbody>();
		Collider<SphereCollider>(rocket, false);
		rocket.AddComponent<RPGBulletDestroy>();
		Frames(2);
		Assert.Equal(1, PlayerPrefs.GetInt("PoliceKill"));
		NoErrorsLogged();
	}

	[Fact]
	public void HitsByBulletsAndRocketsHideTheBarAndCalmTheCitizenAfterTheShotIsGone()
	{
		SoundAfterMenu();
		GirlCitizenFightControl girl = Citizen<GirlCitizenFightControl>("girl_1", "girlcitizen", Vector3.zero, g => g.GirlCitizenHealth = 100);
		PoliceFightControl cop = Officer("police_1", new Vector3(0, 0, 20), 100);
		cop.gameObject.SetActive(true);
		GameObject bullet = Make("Terrorist_Bullet(Clone)");
		Collider<SphereCollider>(bullet, true);
		bullet.AddComponent<TerroristBulletDestroy>();
		GameObject rocket = Make("RPGBullet(Clone)");
		// The rocket starts at z 40, away from everyone, and is moved onto the officer only after
		// the bullet has hit the girl at the origin.
		rocket.transform.position = new Vector3(0, 0, 40);
		rocket.AddComponent<Rigidbody>();
		Collider<SphereCollider>(rocket, false);
		rocket.AddComponent<RPGBulletDestroy>();
		Frames(2);
		rocket.transform.position = cop.transform.position;
		Seconds(1);
		Assert.True(Canvas(girl.gameObject) && Canvas(cop.gameObject));
		Assert.Equal(0.055f, girl.GetComponent<wander_Citizen>().speed);
		// After 4.2 s more both shots are gone and both bars hidden; 16 s later the girl is calm,
		// back at speed 0.02.
		Seconds(4.2f);
		Assert.True(bullet == null && rocket == null);
		Assert.False(Canvas(girl.gameObject) || Canvas(cop.gameObject));
		Seconds(16);
		Assert.Equal(0.02f, girl.GetComponent<wander_Citizen>().speed);
		NoErrorsLogged();
	}
}
