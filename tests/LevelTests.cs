using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The dockyard, the terrorist hideout, the endless stand-gun mode, the fight scene and the zombies
public class LevelTests : GameTest
{
	PlayAreaUIControl city;
	GameObject player, target;

	// what the levels share: the sound object, the player with his follow points, the target the
	// enemies' bullets fly at, CITY with the play area UI, the mission canvas, and the gun prefabs
	void Level()
	{
		SoundAfterMenu();
		player = Make("Main_Player", "Player");
		for (int i = 1; i <= 5; i++) Child("FollowPoint_" + i, player.transform, new Vector3(i - 3, 0, 1));
		target = Make("Target", "Target", player.transform);
		Make("Mission Complet Canvas").AddComponent<Canvas>().enabled = false;
		city = Make<PlayAreaUIControl>("CITY");
		ResourcePrefab("mozzel/Muzzle").AddComponent<MeshRenderer>();
		ResourcePrefab("Terrorist_Bullet").AddComponent<Rigidbody>();
	}

	// an enemy as its prefab holds it: agent, animation, body, health canvas, gun and rocket
	// models, a muzzle ahead of it, and its inspector point arrays sized
	static T Enemy<T>(GameObject go, int points = 0) where T : MonoBehaviour { return (T)Enemy(typeof(T), go, points); }
	static MonoBehaviour Enemy(Type type, GameObject go, int points = 0)
	{
		go.AddComponent<NavMeshAgent>();
		go.AddComponent<Animation>();
		go.AddComponent<CapsuleCollider>();
		GameObject canvas = Make("Canvas", null, go.transform);
		canvas.AddComponent<Canvas>();
		GameObject muzzle = Child("Gun_Pos", go.transform, new Vector3(0, 1.5f, 1.2f)).gameObject;
		MonoBehaviour s = (MonoBehaviour)go.AddComponent(type);
		SetIf(s, "HealthBar", canvas.AddComponent<Image>());
		SetIf(s, "Agent", go.GetComponent<NavMeshAgent>());
		SetIf(s, "Gun_Model", Make("Gun", null, go.transform));
		SetIf(s, "RPG_Model", Make("RPG", null, go.transform));
		foreach (string pos in new[] { "Gun_To_Fire_Pos", "RPG_To_Fire_Pos", "Fire_Pos", "Terrorist_Mozzel_Pos" }) SetIf(s, pos, muzzle);
		SetIf(s, "materials", new[] { new Material((Shader)null) });
		SetIf(s, "FollowPoint", new Transform[5]);
		SetIf(s, "points", new Transform[points]);
		SetIf(s, "waypoint", new Transform[points]);
		Wire(s, 5);
		return s;
	}

	static void SetIf(object s, string name, object value)
	{
		FieldInfo f = s.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public);
		if (f == null) return;
		if (value is GameObject && f.FieldType == typeof(Transform)) value = ((GameObject)value).transform;
		f.SetValue(s, value);
	}

	// one of the player's bullets flies into the object
	static void Shoot(GameObject at)
	{
		GameObject b = Make("Bullet", "Bullet");
		b.AddComponent<BoxCollider>().isTrigger = true;
		b.transform.position = at.transform.position;
		Frames();
		UnityEngine.Object.DestroyImmediate(b);
	}

	// a collider-carrying object moves into another one for a frame and back out
	static void Ram(GameObject mover, GameObject into)
	{
		Vector3 from = mover.transform.position;
		mover.transform.position = into.transform.position;
		Frames();
		mover.transform.position = from;
		Frames();
	}

	static Transform Child(string name, Transform parent, Vector3 at)
	{
		Transform t = Make(name, null, parent).transform;
		t.localPosition = at;
		return t;
	}

	static bool Near(Vector3 a, Vector3 b, float within = 0.01f) { return Vector3.Distance(a, b) < within; }

	static bool AimsAt(GameObject shot, Vector3 at)
	{
		return Vector3.Angle(shot.GetComponent<Rigidbody>().forces[0], at - shot.transform.position) < 1;
	}

	[Fact]
	public void DockyardGunmanPatrolsFiresAtThePlayerDiesCountsAndBringsHisFollowUp()
	{
		Level();
		city.gameObject.AddComponent<Span_Dockyard_Character>();
		Transform route = Make("E C 10-1 Point").transform;
		Transform stop1 = Child("E 10-1", route, new Vector3(-472, -18.18475f, 396)), stop2 = Child("E 10-2", route, new Vector3(-472, -18.18475f, 392));
		Enemy<AI_E_C_10_1>(ResourcePrefab("Dockyard/E C 10-1"), 2).Ak_47 = 2;
		player.transform.position = new Vector3(-472, -18, 430);

		Frames();
		Assert.Equal(14 + 3, Array.FindAll(UnityEngine.Object.FindObjectsOfType<Transform>(), t => t.name.StartsWith("E C ") && t.name.EndsWith("(Clone)")).Length);
		GameObject gunman = GameObject.Find("E C 10-1(Clone)");
		Assert.True(Near(new Vector3(-472f, -18.18475f, 398f), gunman.transform.position));

		Seconds(5);
		Assert.True(Near(stop1.position, gunman.transform.position, 0.1f));
		Seconds(2);
		Assert.True(Near(stop2.position, gunman.GetComponent<NavMeshAgent>().destination));
		Assert.True(gunman.transform.position.z < 396);

		player.transform.position = gunman.transform.position + new Vector3(0, 0, 10);
		Frames();
		Assert.True(AimsAt(GameObject.Find("Terrorist_Bullet(Clone)"), target.transform.position));

		PlayerPrefs.SetInt("MyGun", 2);
		Image bar = gunman.GetComponentInChildren<Image>();
		Shoot(gunman);
		Assert.True(gunman.GetComponentInChildren<Canvas>().enabled);
		Assert.Equal(0, city.Dockyard_Enemy_Kill);
		Shoot(gunman);
		Assert.Equal(0.5f, bar.fillAmount, 3);
		Assert.Equal(1, city.Dockyard_Enemy_Kill);
		PlayerPrefs.SetInt("MyGun", 7);
		Shoot(gunman);
		Assert.Equal(1, city.Dockyard_Enemy_Kill);
		Assert.Null(GameObject.Find("E C 15-1(Clone)"));
		Seconds(3.1f);
		Assert.True(gunman == null);
		Assert.True(GameObject.Find("E C 15-1(Clone)").transform.position.y > -20);
		NoErrorsLogged();
	}

	[Fact]
	public void DockyardTallyCallsTheEnemyCarAtTenWhichDropsTwoAndCompletesAt27()
	{
		Level();
		city.gameObject.AddComponent<Span_Dockyard_Character>();
		Enemy<AI_E_C_23_1>(ResourcePrefab("Dockyard/E C 23-1")).Pistol = 1;
		GameObject car = ResourcePrefab("Dockyard/AI_E_Car");
		car.AddComponent<NavMeshAgent>().speed = 100;
		AI_Car ai = car.AddComponent<AI_Car>();
		ai.Point_1 = Child("Point_1", car.transform, new Vector3(3, 0, 0));
		ai.Point_2 = Child("Point_2", car.transform, new Vector3(-3, 0, 0));
		player.transform.position = new Vector3(-480, -17.74473f, 300);
		Frames(2);

		// the twin of E C 24-1 counts its kill on the dockyard tally too
		Shoot(GameObject.Find("E C 23-1(Clone)"));
		Assert.Equal(1, city.Dockyard_Enemy_Kill);
		Assert.Equal(0, city.Terrorist_Kill);
		for (int i = 2; i < 10; i++) city.Dockyard_Kill_Count();
		Frames();
		Assert.Empty(Named("AI_E_Car(Clone)"));
		city.Dockyard_Kill_Count();
		GameObject enemyCar = GameObject.Find("AI_E_Car(Clone)");
		Assert.True(Near(new Vector3(-480f, -17.74473f, 170f), enemyCar.transform.position));

		Seconds(2);
		Assert.True(Vector3.Distance(player.transform.position, enemyCar.transform.position) < 10);
		Assert.True(Near(enemyCar.transform.Find("Point_1").position, GameObject.Find("AI_Car_E_C_1(Clone)").transform.position));
		Assert.True(Near(enemyCar.transform.Find("Point_2").position, GameObject.Find("AI_Car_E_C_2(Clone)").transform.position));
		Assert.Single(Named("AI_Car_E_C_1(Clone)"));

		Canvas done = GameObject.Find("Mission Complet Canvas").GetComponent<Canvas>();
		for (int i = 11; i < 27; i++) city.Dockyard_Kill_Count();
		Assert.False(done.enabled);
		city.Dockyard_Kill_Count();
		Assert.True(done.enabled);
		Assert.Single(Named("AI_E_Car(Clone)"));
	}

	[Fact]
	public void DockyardRocketMenFireAtTheDrivenCarInRange()
	{
		Level();
		ResourcePrefab("Terrorist RPG Bullet").AddComponent<Rigidbody>();
		player.transform.position = new Vector3(0, 0, 100);
		GameObject car = Make("Car_1", "PlayerCar");
		car.transform.position = new Vector3(0, 0, 15);
		PlayAreaUIControl.MeDrive = true;
		PlayAreaUIControl.DriveName = "Car_1";
		int x = 0;
		foreach (Type t in new[] { typeof(AI_E_C_8_1), typeof(AI_E_C_9_1) })
		{
			GameObject man = Make(t.Name);
			man.SetActive(false);
			Enemy(t, man);
			man.transform.position = new Vector3(x += 3, 0, 0);
			man.SetActive(true);
		}
		Frames(2);
		List<GameObject> rockets = Named("Terrorist RPG Bullet(Clone)");
		Assert.Equal(2, rockets.Count);
		Assert.All(rockets, r => Assert.True(AimsAt(r, car.transform.position)));
		Assert.True(GameObject.Find("AI_E_C_8_1").GetComponent<Animation>().IsPlaying("RPG"));
		Seconds(1);
		Assert.Equal(2, Named("Terrorist RPG Bullet(Clone)").Count);
		NoErrorsLogged();
	}

	[Fact]
	public void HideoutTerroristPatrolsFiresRocketsAtTheDrivenCarDiesCountsAndRespawns()
	{
		Level();
		city.gameObject.AddComponent<Span_Terrorist>();
		Vector3 start = new Vector3(-327.0590f, -18.12900f, -108.1400f);
		Transform route = Make("Gas Station Ai Point").transform;
		for (int i = 1; i <= 5; i++) Child("E 2-" + i, route, start + new Vector3(0, 0, 2 * i));
		AI_Mafia_With_RPG proto = Enemy<AI_Mafia_With_RPG>(ResourcePrefab("Terrorist_2"), 5);
		proto.tag = "Enemy";
		proto.WhoI = proto.Pistol = 2;
		GameObject rocketPrefab = ResourcePrefab("Terrorist RPG Bullet");
		rocketPrefab.AddComponent<Rigidbody>();
		rocketPrefab.AddComponent<SphereCollider>().radius = 0.2f;
		rocketPrefab.AddComponent<Terrorist_RPB_Bullet>().explosion = ResourcePrefab("Explosion");
		player.transform.position = start + new Vector3(0, 0, -40);

		Seconds(2);
		GameObject man = GameObject.Find("Terrorist_2(Clone)");
		Assert.True(Near(GameObject.Find("E 2-1").transform.position, man.transform.position));
		Assert.True(man.GetComponent<Animation>().IsPlaying("idle"));
		Seconds(5);
		Assert.True(Near(GameObject.Find("E 2-2").transform.position, man.transform.position));

		GameObject car = Make("Car_1", "PlayerCar");
		car.AddComponent<BoxCollider>().size = new Vector3(2, 2, 4);
		car.transform.position = man.transform.position + new Vector3(0, 0, 12);
		PlayAreaUIControl.MeDrive = true;
		PlayAreaUIControl.DriveName = "Car_1";
		Frames();
		AI_Mafia_With_RPG terrorist = man.GetComponent<AI_Mafia_With_RPG>();
		Assert.True(terrorist.RPG_Model.activeSelf);
		Assert.False(terrorist.Gun_Model.activeSelf);
		GameObject rocket = GameObject.Find("Terrorist RPG Bullet(Clone)");
		rocket.transform.position = car.transform.position;
		Frames();
		Assert.True(rocket == null);
		Assert.NotNull(GameObject.Find("Explosion(Clone)"));

		Shoot(man);
		Shoot(man);
		Frames();
		Assert.Equal(1, city.Terrorist_Kill);
		Assert.Contains(Named("Terrorist_2(Clone)"), t => Near(new Vector3(-237.0072f, -18.21135f, -67.21178f), t.transform.position));
		Seconds(3);
		Assert.True(man == null);
		Assert.Single(Named("Terrorist_2(Clone)"));

		GameObject next = Named("Terrorist_2(Clone)")[0];
		car.tag = "ENEMY";
		car.AddComponent<Rigidbody>();
		for (int i = 0; i < 6; i++) Ram(car, next);
		Assert.Equal(2, city.Terrorist_Kill);
		Seconds(3);
		Assert.True(next == null);
		NoErrorsLogged();
	}

	[Fact]
	public void HideoutRespawnsEachTerroristSixTimesOnly()
	{
		Level();
		Span_Terrorist span = city.gameObject.AddComponent<Span_Terrorist>();
		Frames();
		for (int i = 0; i < 8; i++)
		{
			span.StartCoroutine("ReSpan_Terrorist_4");
			Frames();
		}
		Assert.Equal(1 + 6, Named("Terrorist_4(Clone)").Count);
	}

	[Fact]
	public void HideoutAndEndlessTalliesClearTheEnemiesAndStopTimeAtTheirMarks()
	{
		Level();
		Frames();
		Canvas done = GameObject.Find("Mission Complet Canvas").GetComponent<Canvas>();
		GameObject guard = Make("Guard", "Enemy");
		for (int i = 1; i < 30; i++) city.Terrorist_Kill_Count();
		Frames();
		Assert.False(done.enabled);
		Assert.True(guard);
		city.Terrorist_Kill_Count();
		Frames();
		Assert.True(done.enabled);
		Assert.True(guard == null);
		Assert.Equal(0f, Time.timeScale);

		done.enabled = false;
		Time.timeScale = 1;
		guard = Make("Guard", "Enemy");
		for (int i = 1; i < 50; i++) city.EndLess_Terrorist_Kill_Count();
		Assert.False(done.enabled);
		city.EndLess_Terrorist_Kill_Count();
		Frames();
		Assert.True(done.enabled);
		Assert.True(guard == null);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void TerroristZonesShootAtThePlayerAndPunchHimAtArmsLength()
	{
		GameObject player = Make("Main_Player", "Player");
		player.AddComponent<BoxCollider>().size = new Vector3(0.4f, 1.8f, 0.4f);
		player.transform.position = new Vector3(0, 0, -30);

		TerrorristShooting shooter = Make<TerrorristShooting>("Shooter");
		shooter.gameObject.AddComponent<Animation>();
		shooter.Bullet.AddComponent<Rigidbody>();
		shooter.POS = Child("POS", shooter.transform, Vector3.zero);
		BoxCollider zone = Make<TriggerCheck>("Zone").gameObject.AddComponent<BoxCollider>();
		zone.isTrigger = true;
		zone.size = new Vector3(4, 4, 4);
		zone.transform.position = new Vector3(20, 0, 0);

		TerroristContinuePunch guard = Make<TerroristContinuePunch>("Guard");
		Animation moves = guard.gameObject.AddComponent<Animation>();
		guard.Target = player.transform;
		guard.Destination.position = new Vector3(0, 0, 3);
		GameObject ring = Make("Trigger", null, guard.transform);
		ring.SetActive(false);
		TerroristTrigger trigger = Add<TerroristTrigger>(ring, t => { t.police = guard.gameObject; t.policeshooting = moves; });
		trigger.bullet.AddComponent<Rigidbody>();
		SphereCollider reach = ring.AddComponent<SphereCollider>();
		reach.isTrigger = true;
		reach.radius = 2;
		ring.SetActive(true);

		Seconds(1);
		Assert.True(moves.IsPlaying("run"));
		Assert.Empty(Named("Bullet(Clone)"));
		Seconds(3.2f);
		Assert.True(Near(new Vector3(0, 0, 3), guard.transform.position));
		Assert.True(moves.IsPlaying("punch_2"));

		player.transform.position = zone.transform.position;
		Frames();
		Assert.Single(Named("Bullet(Clone)"));
		Seconds(1.3f);
		Assert.Equal(2, Named("Bullet(Clone)").Count);
		Assert.True(AimsAt(Named("Bullet(Clone)")[1], player.transform.position));

		player.transform.position = new Vector3(0, 0, 4.5f);
		Frames(2);
		Assert.True(trigger.gun.activeSelf);
		Assert.Single(Named("bullet(Clone)"));
		Assert.True(Vector3.Angle(guard.transform.forward, Vector3.forward) < 1);
		player.transform.position = new Vector3(0, 0, 3.5f);
		Frames();
		Assert.False(reach.enabled);
		Assert.False(trigger.gun.activeSelf);
		Assert.True(moves.IsPlaying("punch_2"));
		player.transform.position = new Vector3(0, 0, 4.5f);
		Frames(3);
		Assert.True(reach.enabled);
		player.transform.position = new Vector3(0, 0, 10);
		Frames(2);
		Assert.False(trigger.tempPlayerCheck);
		Assert.False(trigger.gun.activeSelf);
	}

	[Fact]
	public void EndlessModeArmsTheStandGunPlacesFiveOnAHalfCircleAndRespawnsTheKilled()
	{
		Level();
		GameObject leftover = Make("Old", "Enemy");
		Span span = Make<Span>("Stand_MachineGun_Pos");
		Vector3 gun = new Vector3(10, 0, 10);
		span.transform.position = player.transform.position = gun;
		End_Less_AI_Mafia proto = Enemy<End_Less_AI_Mafia>(ResourcePrefab("End_Less_Terrorist_4"));
		proto.WhoI = proto.Stand_MachineGun = 4;

		Frames(2);
		Assert.Equal(9, PlayerPrefs.GetInt("MyGun"));
		Assert.True(leftover == null);
		Assert.False(span.Joystick.activeSelf);
		for (int n = 1; n <= 5; n++)
		{
			Transform t = GameObject.Find("End_Less_Terrorist_" + n + "(Clone)").transform;
			Assert.Equal(25, Vector3.Distance(gun, t.position), 3);
			Assert.True(t.position.x <= gun.x + 0.001f);
			Assert.True(Vector3.Angle(t.forward, gun - t.position) < 1);
		}

		GameObject man = GameObject.Find("End_Less_Terrorist_4(Clone)");
		Seconds(4.6f);
		Assert.True(Vector3.Distance(gun, man.transform.position) < 10);
		Assert.True(AimsAt(GameObject.Find("Terrorist_Bullet(Clone)"), target.transform.position));
		for (int i = 0; i < 3; i++) Shoot(man);
		Assert.Equal(0, city.EndLess_Terrorist_Kill);
		Shoot(man);
		Assert.Equal(0f, man.GetComponentInChildren<Image>().fillAmount, 3);
		Assert.False(man.GetComponent<CapsuleCollider>().enabled);
		Assert.Equal(1, city.EndLess_Terrorist_Kill);
		Assert.Contains(Named("End_Less_Terrorist_4(Clone)"), t => t != man && Math.Abs(Vector3.Distance(gun, t.transform.position) - 25) < 0.01f);
		Seconds(3.1f);
		Assert.Single(Named("End_Less_Terrorist_4(Clone)"));
		NoErrorsLogged();
	}

	// a fighter under Fighter_Character: its body, health canvas, the trigger that carries its
	// fight script, and the hand and foot bones it strikes with
	static GameObject Body(string name, string tag, Transform parent)
	{
		GameObject b = Make(name, tag, parent);
		b.SetActive(false);
		b.AddComponent<Animation>();
		b.AddComponent<Rigidbody>();
		b.AddComponent<CapsuleCollider>().radius = 0.2f;
		return b;
	}

	static GameObject Fighter(Transform ring, string name)
	{
		GameObject f = Body(name, "Fighter", ring);
		Make("Canvas", null, f.transform).AddComponent<Canvas>();
		Add<FighterFightControl>(f, c => c.heroCitizenHealth = 100);
		foreach (string bone in new[] { RightHand, LeftHand, RightFoot }) At(f, bone).AddComponent<SphereCollider>().radius = 0.05f;
		GameObject trigger = Make("Trigger", null, f.transform);
		SphereCollider sense = trigger.AddComponent<SphereCollider>();
		sense.isTrigger = true;
		sense.radius = 1.5f;
		trigger.AddComponent<ChracterFight>().FightAnimation = new[] { "punch_1", "punch_2", "kick_1", "kick_2", "elbow", "unused" };
		f.SetActive(true);
		return f;
	}

	[Fact]
	public void FighterWalksUpStrikesTakesThePlayersPunchesAndDiesInSlowMotion()
	{
		SoundAfterMenu();
		PlayerPrefs.SetFloat("PunchPower", 0.5f);
		GameObject player = Make("Main_Player", "Player");
		player.AddComponent<BoxCollider>().size = new Vector3(0.4f, 1.8f, 0.4f);
		GameObject hand = Make("Hand", null, player.transform);
		hand.AddComponent<PlayerHandsControl>();
		SphereCollider fist = hand.AddComponent<SphereCollider>();
		fist.isTrigger = true;
		fist.radius = 0.3f;
		fist.enabled = false;
		Make("ExtraChar");
		Transform ring = Make("Fighter_Character").transform;
		List<GameObject> fighters = new List<GameObject> { Fighter(ring, "Fighter"), Fighter(ring, "Fighter_2"), Fighter(ring, "Fighter_3") };
		Make<FightingScene>("Fight");

		Frames();
		GameObject f = Assert.Single(fighters.FindAll(x => x.activeSelf));
		Assert.InRange(Vector3.Distance(player.transform.position, f.transform.position), 96, 99);
		Assert.False(GameObject.Find("Fighter_Character/" + f.name + "/Canvas").GetComponent<Canvas>().enabled);
		Collider rightHand = f.GetComponentsInChildren<SphereCollider>()[0];
		Assert.False(rightHand.enabled);

		player.transform.position = f.transform.position + new Vector3(0, 0, 1.2f);
		Seconds(1.5f);
		Assert.True(Vector3.Distance(player.transform.position, f.transform.position) < 0.47f);
		Assert.True(rightHand.enabled);
		Animation moves = f.GetComponent<Animation>();
		Assert.Contains(new[] { "punch_1", "punch_2", "kick_1", "kick_2", "elbow" }, moves.IsPlaying);

		FighterFightControl control = f.GetComponent<FighterFightControl>();
		fist.enabled = true;
		Frames();
		fist.enabled = false;
		Frames();
		Assert.Equal(50f, control.heroCitizenHealth);
		Assert.Equal(0.5f, control.heroCitizenHealthBar.size, 3);
		Assert.True(GameObject.Find("Fighter_Character/" + f.name + "/Canvas").GetComponent<Canvas>().enabled);
		fist.enabled = true;
		Frames();
		Assert.Equal(1, PlayerPrefs.GetInt("FighterKill"));
		Assert.Equal(0.3f, Time.timeScale, 3);
		Assert.False(f.GetComponent<CapsuleCollider>().enabled);
		Assert.True(moves.IsPlaying("death"));
		Seconds(1.3f / 0.3f + 0.1f);
		Assert.Equal(1f, Time.timeScale);
		Seconds(2);
		Assert.True(f == null);
		Assert.Equal(1, PlayerPrefs.GetInt("FighterKill"));
		NoErrorsLogged();
	}

	// a zombie under Zombie_Character: body, wandering, its fight script, and the children the
	// scripts find by path: the sensing trigger, the health canvas, and the hand that hits
	static GameObject Zombie<TWander, TFight>(string name, string tag, Type sense, string senseName, Vector3 at) where TWander : MonoBehaviour where TFight : MonoBehaviour
	{
		GameObject root = GameObject.Find("Zombie_Character") ?? Make("Zombie_Character");
		GameObject z = Body(name, tag, root.transform);
		z.transform.position = at;
		z.AddComponent<TWander>();
		Add<TFight>(z);
		GameObject trigger = Make(senseName, null, z.transform);
		trigger.AddComponent(sense);
		SphereCollider zone = trigger.AddComponent<SphereCollider>();
		zone.isTrigger = true;
		zone.radius = 1.5f;
		Make("Canvas", null, z.transform).AddComponent<Canvas>();
		GameObject hand = Child("Hand", z.transform, new Vector3(0, 0, 0.3f)).gameObject;
		hand.AddComponent<Zombie_GivePunch>();
		SphereCollider fist = hand.AddComponent<SphereCollider>();
		fist.isTrigger = true;
		fist.radius = 0.1f;
		z.SetActive(true);
		return z;
	}

	PlayerDamage ZombieLevel()
	{
		SoundAfterMenu();
		PlayerDamage hurt = Make<PlayerDamage>("Main_Player", tag: "Player");
		hurt.health = 100;
		hurt.gameObject.AddComponent<Animation>();
		hurt.gameObject.AddComponent<BoxCollider>().size = new Vector3(0.4f, 1.8f, 0.4f);
		Make("Damage", null, Make("MainCanvas").transform).AddComponent<RawImage>().enabled = false;
		return hurt;
	}

	[Fact]
	public void ZombiesSenseThePlayerStopWanderingRunUpHitHimAndWanderOnWhenHeLeaves()
	{
		PlayerDamage hurt = ZombieLevel();
		GameObject male = Zombie<Wander_Zombie, ZombieFightControl>("Zombie_1", "maleredzombie", typeof(zombieTrigger), "ZombieTrigger", new Vector3(0, 0, 1.2f));
		GameObject girl = Zombie<Wander_GirlZombie, GirlZombieFightControl>("GirlZombie_1", "girlzombie", typeof(GirlZombieTrigger), "Trigger", new Vector3(0, 0, -1.2f));
		Frames();
		Assert.False(GameObject.Find("Zombie_Character/Zombie_1/Canvas").GetComponent<Canvas>().enabled);
		Assert.True(male.GetComponent<Wander_Zombie>().enabled);

		Seconds(2.5f);
		Assert.False(male.GetComponent<Wander_Zombie>().enabled);
		Assert.False(girl.GetComponent<Wander_GirlZombie>().enabled);
		foreach (GameObject z in new[] { male, girl })
		{
			Assert.True(Vector3.Distance(z.transform.position, hurt.transform.position) < 0.5f);
			Assert.True(z.GetComponent<Animation>().IsPlaying("attack"));
		}
		Assert.Equal(100 - 2 * 4f, hurt.health);
		Assert.True(hurt.GetComponent<Animation>().IsPlaying("receive_punch"));

		hurt.transform.position = new Vector3(0, 0, 20);
		Frames();
		Assert.True(male.GetComponent<Wander_Zombie>().enabled && male.GetComponent<Wander_Zombie>().speed == 0.2f);
		Assert.True(girl.GetComponent<Wander_GirlZombie>().enabled && girl.GetComponent<Wander_GirlZombie>().speed == 0.2f);
		Assert.True(male.GetComponent<Animation>().IsPlaying("walk") && girl.GetComponent<Animation>().IsPlaying("walk"));
		Vector3 was = male.transform.position;
		Frames();
		Assert.NotEqual(was, male.transform.position);
		NoErrorsLogged();
	}

	[Fact]
	public void DrivenCarHitsTakeAZombiesHealthShowItsBarAWhileAndTheTenthKillsIt()
	{
		SoundAfterMenu();
		GameObject z = Zombie<Wander_Zombie, ZombieFightControl>("Zombie_1", "maleredzombie", typeof(zombieTrigger), "ZombieTrigger", Vector3.zero);
		ZombieFightControl fight = z.GetComponent<ZombieFightControl>();
		Canvas bar = GameObject.Find("Zombie_Character/Zombie_1/Canvas").GetComponent<Canvas>();
		Collider sense = GameObject.Find("Zombie_Character/Zombie_1/ZombieTrigger").GetComponent<SphereCollider>();
		GameObject car = Make("Car_1", "ENEMY");
		car.AddComponent<BoxCollider>().size = new Vector3(2, 2, 4);
		car.transform.position = new Vector3(0, 0, 30);
		Frames();

		PlayAreaUIControl.DriveName = "Car_1";
		Ram(car, z);
		Assert.Equal(100f, fight.MaleZombieHealth);
		PlayAreaUIControl.MeDrive = true;
		Ram(car, z);
		Assert.Equal(90f, fight.MaleZombieHealth);
		Assert.Equal(0.9f, fight.maleZombieHealthBar.size, 3);
		Assert.True(bar.enabled);
		Assert.False(sense.enabled);
		Assert.False(z.GetComponent<Wander_Zombie>().enabled);
		Seconds(3.1f);
		Assert.True(sense.enabled);
		Assert.True(z.GetComponent<Wander_Zombie>().enabled);
		Seconds(2);
		Assert.False(bar.enabled);

		for (int i = 0; i < 9; i++) Ram(car, z);
		Assert.NotNull(GameObject.Find("Money(Clone)"));
		Assert.Equal(1f, GameHandle.KILL_TARGET);
		Assert.False(z.GetComponent<CapsuleCollider>().enabled);
		Seconds(3.1f);
		Assert.True(z == null);
		Assert.Equal(1f, GameHandle.KILL_TARGET);
		NoErrorsLogged();
	}
}
