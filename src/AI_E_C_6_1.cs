/*
 * Drives one enemy that patrols five scene waypoints on a NavMeshAgent, pauses at each one, and
 * shoots at the object tagged Target when the player comes near. Update measures the player
 * distance every frame. Under 10 units it halts and fires. While paused at a waypoint it also
 * fires at up to 20 units. Otherwise it keeps walking, and the Stop flag and the Stop_walk
 * coroutine hand the patrol back and forth. OnTriggerEnter counts hits from objects tagged Bullet
 * against a per-weapon counter chosen by the saved MyGun setting, and Destroy_Terrorist reports
 * the kill, asks CITY's spawner for a replacement and removes the enemy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AI_E_C_6_1 : MonoBehaviour
{
	private Transform Player;									//플레이어 있는지 체크
	private float PlayerDistance;								//플레이어와의 거리
	private float CarDistance;
	private Transform Target;									//타겟 있는지 체크

	/// <summary>
	/// Set to 1 while a Gun_To_Fire volley's 2-second cooldown runs, and back to 0 when another
	/// shot may start.
	/// </summary>
	private int Fire_Time;										//탄 발사 텀
	/// <summary>
	/// 0 while alive and 1 once a killing hit has landed; it blocks turning, firing, pausing and
	/// further damage.
	/// </summary>
	private int Death_Check;
	//=========================
	//플레이어 뷰
	//AR-15
	public GameObject Gun_Model;

	//RPG-7
	public GameObject RPG_Model;

	//공통
	public Transform Gun_To_Fire_Pos;
	public Transform RPG_To_Fire_Pos;
	public Material[] materials;
	public float MafiaHealth;
	public Image HealthBar;

	//=============================
	//몬스터 체력
	public int Pistol;					//대충 5발?
	public int ShotGun;					//2발?
	public int Ak_47;					//4발?
	public int Single_MachineGun;		//5발?
	public int Double_MachineGun;		//10발?
	public int FireGun;					//2발?
	public int RPG;						//1발 = 즉사
	public int Sniper;					//2발?
	public int Stand_MachineGun;		//10발?

	//==============================
	//소리
	public AudioClip Fire_Sound;

	//===============================
	//몬스터 이동
	//목표 위치
	public Transform[] points;

	/// <summary>
	/// Index of the waypoint used by the next GotoNextPoint call.
	/// </summary>
	private int destPoint = 0;
	private NavMeshAgent Agent;

	//총알 속도
	private int Speed = 200;

	/// <summary>
	/// True while walking to a waypoint; false while Stop_walk holds the enemy in place.
	/// </summary>
	private bool Stop = true;

	void Start()
	{
		Agent = GetComponent<NavMeshAgent>();

		Gun_Model.SetActive(true);
		RPG_Model.SetActive(false);

		// The health bar canvas stays hidden until the first hit.
		GetComponentInChildren<Canvas>().enabled = false;

		Player = GameObject.FindWithTag("Player").transform;
		Target = GameObject.FindWithTag("Target").transform;

		// These overwrite the first five slots, so the Inspector array must already hold at least
		// five entries and every named scene object must exist.
		points[0] = GameObject.Find("E C 6-1 Point/E 6-1").transform;
		points[1] = GameObject.Find("E C 6-1 Point/E 6-2").transform;
		points[2] = GameObject.Find("E C 6-1 Point/E 6-3").transform;
		points[3] = GameObject.Find("E C 6-1 Point/E 6-4").transform;
		points[4] = GameObject.Find("E C 6-1 Point/E 6-5").transform;


		// With braking off the agent keeps full speed into each waypoint, so a remainingDistance
		// under 0.1 works as the arrival signal.
		Agent.autoBraking = false;
		GotoNextPoint();
	}

	/// <summary>
	/// Example with five points: when destPoint is 4, the agent heads for the fifth point and
	/// destPoint wraps to 0.
	/// </summary>
	void GotoNextPoint()
	{
		// Returns if no points have been set up

		if (points.Length == 0)
			return;

		// Set the agent to go to the currently selected destination.

		Agent.destination = points[destPoint].position;

		// Choose the next point in the array as the destination,
		// cycling to the start if necessary.

		destPoint = (destPoint + 1) % points.Length;
	}


	void Update()
	{
		PlayerDistance = Vector3.Distance(Player.transform.position, transform.position);

		// Inside 10 units the enemy stands still and fires whatever the patrol state; walking
		// speed returns only after the player leaves and while Stop is true.
		if (PlayerDistance < 10.0f)
		{
			Agent.speed = 0.0f;
			if (Death_Check == 0) transform.LookAt(Player.transform);
			if (Fire_Time == 0 && Death_Check == 0)
			{
				// Fire_Time is set to 1 before the coroutine's first wait, so this check passes at
				// most once every 2 seconds even though it runs every frame.
				StartCoroutine("Gun_To_Fire");
			}
		}
		else
		{
			if (Stop)
			{
				Agent.speed = 2.0f;
			}
			// While paused at a waypoint the enemy also turns toward the player and engages at up
			// to 20 units.
			if (!Stop)
			{
				if (Death_Check == 0) transform.LookAt(Player.transform.position);

				if (Fire_Time == 0 && Death_Check == 0 && PlayerDistance < 20.0f)
				{
					StartCoroutine("Gun_To_Fire");
				}
			}
			// Arrival at a waypoint starts a single pause, because Stop is cleared first and no
			// new Stop_walk starts on later frames.
			if (Agent.remainingDistance < 0.1f && Stop == true && Death_Check == 0)
			{
				Stop = false;

				StartCoroutine("Stop_walk");
			}

		}
	}

	IEnumerator Stop_walk()
	{
		Agent.speed = 0;

		GetComponent<Animation>().CrossFade("idle");

		// Integer Random.Range excludes its upper bound, so the pause lasts 3, 4 or 5 seconds.
		yield return new WaitForSeconds(Random.Range(3, 6));

		Agent.speed = 2.0f;
		GetComponent<Animation>().Play("run");
		// The next destination is set only after the pause, and then Stop turns the arrival check
		// back on.
		GotoNextPoint();
		Stop = true;
	}

	IEnumerator Gun_To_Fire()
	{
		AudioSource.PlayClipAtPoint(Fire_Sound, transform.position);

		GetComponent<Animation>().Play("ak47");

		// The muzzle flash takes the barrel rotation turned 90 degrees about its z axis.
		Quaternion plushRot = Quaternion.Euler(Gun_To_Fire_Pos.transform.eulerAngles.x, Gun_To_Fire_Pos.transform.eulerAngles.y, Gun_To_Fire_Pos.transform.eulerAngles.z + 90);

		GameObject newMuzzleFlash = Instantiate(Resources.Load("mozzel/Muzzle"), Gun_To_Fire_Pos.transform.position, plushRot) as GameObject;

		// Integer Random.Range returns 0 to Length-1, so the index stays in range; with an empty
		// materials array the indexing throws.
		int materialId = Mathf.RoundToInt((float)Random.Range(0, materials.Length));
		newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];

		GameObject tt = Instantiate(Resources.Load("Terrorist_Bullet"), Gun_To_Fire_Pos.transform.position, Gun_To_Fire_Pos.transform.rotation) as GameObject;
		// The bullet is aimed at the Target object, not at Player.
		tt.transform.LookAt(Target.transform);
		tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * Speed);
		// The bullet removes itself after 2 seconds whether or not it hits anything.
		Destroy(tt, 2.0f);

		Fire_Time = 1;
		yield return new WaitForSeconds(2.0f);
		Fire_Time = 0;
	}

	void OnTriggerEnter(Collider other)
	{
		// Hits are ignored once Death_Check is 1. A MyGun value of 8, or any value outside 0 to 7
		// and 9, matches no branch, so such a hit changes nothing.
		if (other.gameObject.tag == "Bullet" && Death_Check == 0)
		{
			// Each branch shows the bar and lowers fillAmount, which is clamped to 0..1, by a
			// weapon-specific step. It kills on the hit that brings that weapon's counter exactly
			// to zero. For example, at 0.25 per pistol hit the bar empties after four hits
			// whatever Pistol started at.
			if (PlayerPrefs.GetInt("MyGun") == 0)		//피스톨
			{
				GetComponentInChildren<Canvas>().enabled = true;

				HealthBar.fillAmount -= 0.25f;

				// Each hit starts its own timer, so the bar hides 2 seconds after the first of
				// several quick hits.
				StartCoroutine("Canvas_Disable_Coroutine");

				Pistol -= 1;

				if (Pistol == 0)
				{
					Death_Check = 1;
					Agent.speed = 0;

					// Only this branch plays the death animation here; Destroy_Terrorist plays it
					// again for every weapon.
					GetComponent<Animation>().Play("death");

					StartCoroutine("Destroy_Terrorist");
				}
			}
			else if (PlayerPrefs.GetInt("MyGun") == 1)	//샷건
			{
				GetComponentInChildren<Canvas>().enabled = true;

				HealthBar.fillAmount -= 0.5f;

				StartCoroutine("Canvas_Disable_Coroutine");

				ShotGun -= 1;

				if (ShotGun == 0)
				{
					Death_Check = 1;
					Agent.speed = 0;

					StartCoroutine("Destroy_Terrorist");
				}
			}
			else if (PlayerPrefs.GetInt("MyGun") == 2)	//AK-47
			{
				GetComponentInChildren<Canvas>().enabled = true;

				HealthBar.fillAmount -= 0.25f;

				StartCoroutine("Canvas_Disable_Coroutine");

				Ak_47 -= 1;

				if (Ak_47 == 0)
				{
					Death_Check = 1;
					Agent.speed = 0;

					StartCoroutine("Destroy_Terrorist");
				}
			}
			else if (PlayerPrefs.GetInt("MyGun") == 3)   //스나이퍼건
			{
				GetComponentInChildren<Canvas>().enabled = true;

				HealthBar.fillAmount -= 0.5f;

				StartCoroutine("Canvas_Disable_Coroutine");

				Sniper -= 1;

				if (Sniper == 0)
				{
					Death_Check = 1;
					Agent.speed = 0;

					StartCoroutine("Destroy_Terrorist");
				}
			}
			else if (PlayerPrefs.GetInt("MyGun") == 4)   //단발기관총
			{
				GetComponentInChildren<Canvas>().enabled = true;

				HealthBar.fillAmount -= 0.2f;

				StartCoroutine("Canvas_Disable_Coroutine");

				Single_MachineGun -= 1;

				if (Single_MachineGun == 0)
				{
					Death_Check = 1;
					Agent.speed = 0;

					StartCoroutine("Destroy_Terrorist");
				}
			}
			else if (PlayerPrefs.GetInt("MyGun") == 5)	//화염방사기
			{
				GetComponentInChildren<Canvas>().enabled = true;

				HealthBar.fillAmount -= 0.5f;

				StartCoroutine("Canvas_Disable_Coroutine");

				FireGun -= 1;

				if (FireGun == 0)
				{
					Death_Check = 1;
					Agent.speed = 0;

					StartCoroutine("Destroy_Terrorist");
				}
			}
			else if (PlayerPrefs.GetInt("MyGun") == 6)	//쌍방기관총
			{
				GetComponentInChildren<Canvas>().enabled = true;

				HealthBar.fillAmount -= 0.1f;

				StartCoroutine("Canvas_Disable_Coroutine");

				Double_MachineGun -= 1;

				if (Double_MachineGun == 0)
				{
					Death_Check = 1;
					Agent.speed = 0;

					StartCoroutine("Destroy_Terrorist");
				}
			}
			else if (PlayerPrefs.GetInt("MyGun") == 7)  //로켓포
			{
				GetComponentInChildren<Canvas>().enabled = true;

				// This branch leaves RPG unchanged, so it kills only when RPG is already zero.
				HealthBar.fillAmount -= 1;

				StartCoroutine("Canvas_Disable_Coroutine");

				if (RPG == 0)
				{
					Death_Check = 1;
					Agent.speed = 0;

					StartCoroutine("Destroy_Terrorist");
				}
			}
			else if (PlayerPrefs.GetInt("MyGun") == 9) //스탠드기관총
			{
				GetComponentInChildren<Canvas>().enabled = true;

				HealthBar.fillAmount -= 0.1f;

				StartCoroutine("Canvas_Disable_Coroutine");

				Stand_MachineGun -= 1;

				if (Stand_MachineGun == 0)
				{
					Death_Check = 1;
					Agent.speed = 0;

					StartCoroutine("Destroy_Terrorist");
				}
			}
		}
	}

	IEnumerator Destroy_Terrorist()
	{
		// Agent.Stop halts path following on top of the zero speed the caller has already set.
		Agent.Stop();
		GetComponent<Animation>().Play("death");

		GameObject Go = GameObject.Find("ForSound");
		BGSound Script = Go.GetComponent<BGSound>();
		// BGSound on the ForSound object plays the hit sound, and PlayAreaUIControl on CITY counts
		// the kill before the 3-second delay.
		Script.ManHitPlay();


		GameObject Go1 = GameObject.Find("CITY");
		PlayAreaUIControl Script1 = Go1.GetComponent<PlayAreaUIControl>();
		Script1.Dockyard_Kill_Count();

		yield return new WaitForSeconds(3.0f);
		GameObject Go2 = GameObject.Find("CITY");
		Span_Dockyard_Character Script2 = Go2.GetComponent<Span_Dockyard_Character>();
		// After the delay, the Span_Dockyard_Character component on CITY is called through
		// E_C_1_1, and then this enemy is destroyed.
		Script2.E_C_1_1();
		Destroy(this.gameObject);
	}

	IEnumerator Canvas_Disable_Coroutine()
	{
		// The health bar canvas is hidden again 2 seconds after a hit.
		yield return new WaitForSeconds(2);

		GetComponentInChildren<Canvas>().enabled = false;
	}
}
