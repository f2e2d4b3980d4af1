/*
 * Drives one enemy through three phases: patrol, chase and attack, then death. It patrols a scene
 * waypoint route chosen by WhoI, and switches to chasing and firing once the player on foot, or
 * the car named by PlayAreaUIControl.DriveName, comes within 20 units. Start must run first,
 * because it fills FollowPoint and waypoint by scene lookups that Update indexes every frame. The
 * static RadiusCheck1 is shared by every instance, so one enemy spotting the player moves all of
 * them out of patrol. Damage arrives through OnTriggerEnter and OnCollisionEnter, and
 * Destroy_Terrorist triggers the respawn and the kill count before removing the object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class AI_Mafia_With_RPG : MonoBehaviour {
	private Transform Player;
	private float PlayerDistance = 0f;
	private float CarDistance = 0f;
	private Transform Target;
	private GameObject Car_With_Player;
	public Transform Gun_To_Fire_Pos;
	public Transform RPG_To_Fire_Pos;
	public Material[] materials;
	private int Speed = 200;
	/// <summary>
	/// Shot cooldown flag: 1 while a fire coroutine waits out its delay, 0 when a new shot may
	/// start.
	/// </summary>
	private int Fire_Time = 0;
	/// <summary>
	/// 0 while alive, 1 once death has begun. It blocks aiming, firing and restarting the run
	/// animation.
	/// </summary>
	public int Death_Check = 0;
	/// <summary>
	/// Static, so its value is shared by all instances. Only Start resets it to 0, so once any
	/// enemy sets it to 1, every enemy leaves its patrol branch until a new instance starts.
	/// </summary>
	public static int RadiusCheck1 = 0;
	public NavMeshAgent Agent;
	public AudioClip RPG_Fire_Sound;
	/// <summary>
	/// Selects this enemy's waypoint group (1 to 5), its fire sound, its weapon against the car (1
	/// and 5 use the gun, others the RPG) and which respawn coroutine runs on death.
	/// </summary>
	public int WhoI =0;
	/// <summary>
	/// Set to 1 by a car hit and cleared 2.5 s later by Canvas_Disable_Coroutine. While it is 1, no
	/// shots start and the run animation is not restarted.
	/// </summary>
	private int Ani_Check = 0;
	public Image HealthBar;
	/// <summary>
	/// Per-weapon hit counters, decremented once per hit by that weapon. A hit that brings a
	/// counter to exactly 0 kills, so Pistol = 4 dies on the fourth pistol hit.
	/// </summary>
	public int Pistol=0;
	public int ShotGun=0;
	public int Ak_47=0;
	public int Single_MachineGun=0;
	public int Double_MachineGun=0;
	public int FireGun=0;
	public int RPG=0;
	public int Sniper=0;
	public GameObject Gun_Model;
	public GameObject RPG_Model;
	public AudioClip[] Fire_Sound;
	public AudioClip Death_Sound;
	public AudioClip Hit_Sound;
	public Transform[] FollowPoint;
	public Transform[] waypoint;
	/// <summary>
	/// Index into FollowPoint used while chasing on foot. Start picks it and Rendom_i re-rolls it.
	/// </summary>
	private int i;
	/// <summary>
	/// Current patrol waypoint index. monitoring advances it and Update wraps it back to 0.
	/// </summary>
	private int Corrent_Point;
	/// <summary>
	/// 1 while a monitoring wait is pending, so arriving at a waypoint starts only one wait.
	/// </summary>
	private int M;
	// Use this for initialization
	void Start () {
		Gun_Model.SetActive (true);
		RPG_Model.SetActive (false);
		RadiusCheck1 = 0;
		GetComponentInChildren<Canvas> ().enabled = false;
		Player = GameObject.FindWithTag ("Player").transform;
		Target = GameObject.FindWithTag ("Target").transform;
		// Random.Range with ints excludes the upper bound, giving 0 to FollowPoint.Length - 1.
		i = Random.Range (0, FollowPoint.Length);
		// FollowPoint needs at least five slots assigned in the inspector, since slots 0 to 4 are
		// overwritten here.
		FollowPoint [0] = GameObject.Find ("Main_Player/FollowPoint_1").transform;
		FollowPoint [1] = GameObject.Find ("Main_Player/FollowPoint_2").transform;
		FollowPoint [2] = GameObject.Find ("Main_Player/FollowPoint_3").transform;
		FollowPoint [3] = GameObject.Find ("Main_Player/FollowPoint_4").transform;
		FollowPoint [4] = GameObject.Find ("Main_Player/FollowPoint_5").transform;
		// Each group fills a fixed number of slots (4, 5, 4, 8 or 7), so the inspector array must
		// be at least that long. Any other WhoI keeps the inspector-assigned waypoints.
		if (WhoI == 1) {
			waypoint [0] = GameObject.Find ("Gas Station Ai Point/E 1-1").transform;
			waypoint [1] = GameObject.Find ("Gas Station Ai Point/E 1-2").transform;
			waypoint [2] = GameObject.Find ("Gas Station Ai Point/E 1-3").transform;
			waypoint [3] = GameObject.Find ("Gas Station Ai Point/E 1-4").transform;
		}
		if (WhoI == 2) {
			waypoint [0] = GameObject.Find ("Gas Station Ai Point/E 2-1").transform;
			waypoint [1] = GameObject.Find ("Gas Station Ai Point/E 2-2").transform;
			waypoint [2] = GameObject.Find ("Gas Station Ai Point/E 2-3").transform;
			waypoint [3] = GameObject.Find ("Gas Station Ai Point/E 2-4").transform;
			waypoint [4] = GameObject.Find ("Gas Station Ai Point/E 2-5").transform;
		}
		if (WhoI == 3) {
			waypoint [0] = GameObject.Find ("Gas Station Ai Point/E 3-1").transform;
			waypoint [1] = GameObject.Find ("Gas Station Ai Point/E 3-2").transform;
			waypoint [2] = GameObject.Find ("Gas Station Ai Point/E 3-3").transform;
			waypoint [3] = GameObject.Find ("Gas Station Ai Point/E 3-4").transform;
		}
		if (WhoI == 4) {
			waypoint [0] = GameObject.Find ("Gas Station Ai Point/E 4-1").transform;
			waypoint [1] = GameObject.Find ("Gas Station Ai Point/E 4-2").transform;
			waypoint [2] = GameObject.Find ("Gas Station Ai Point/E 4-3").transform;
			waypoint [3] = GameObject.Find ("Gas Station Ai Point/E 4-4").transform;
			waypoint [4] = GameObject.Find ("Gas Station Ai Point/E 4-5").transform;
			waypoint [5] = GameObject.Find ("Gas Station Ai Point/E 4-6").transform;
			waypoint [6] = GameObject.Find ("Gas Station Ai Point/E 4-7").transform;
			waypoint [7] = GameObject.Find ("Gas Station Ai Point/E 4-8").transform;
		}
		if (WhoI == 5) {
			waypoint [0] = GameObject.Find ("Gas Station Ai Point/E 5-1").transform;
			waypoint [1] = GameObject.Find ("Gas Station Ai Point/E 5-2").transform;
			waypoint [2] = GameObject.Find ("Gas Station Ai Point/E 5-3").transform;
			waypoint [3] = GameObject.Find ("Gas Station Ai Point/E 5-4").transform;
			waypoint [4] = GameObject.Find ("Gas Station Ai Point/E 5-5").transform;
			waypoint [5] = GameObject.Find ("Gas Station Ai Point/E 5-6").transform;
			waypoint [6] = GameObject.Find ("Gas Station Ai Point/E 5-7").transform;
		}

		// Runs for the object's lifetime, re-rolling the follow-point index every few seconds.
		StartCoroutine ("Rendom_i");
	}
	
	// Update is called once per frame
	void Update () {
		PlayerDistance = Vector3.Distance (Player.transform.position, transform.position);
		if (PlayerDistance < 20f) {
			RadiusCheck1 = 1;
			Gun_Model.SetActive (true);
			RPG_Model.SetActive (false);
			// Dead enemies stop turning toward the player but the rest of the block still runs.
			if (Death_Check == 0) transform.LookAt (Player.transform.position);
			Agent.speed = 2.0f;
			// A shot needs no cooldown pending, the enemy alive and no car-hit stun active.
			if(Fire_Time == 0 && Death_Check == 0 && Ani_Check == 0){
				StartCoroutine("Gun_To_Fire");
			}
		}
		// Looked up by name every frame. If no object has that name, the whole car branch is
		// skipped.
		Car_With_Player = GameObject.Find (PlayAreaUIControl.DriveName);
		if (Car_With_Player) {
			CarDistance = Vector3.Distance (Car_With_Player.gameObject.transform.position, transform.position);
			if (CarDistance < 20f) {
				// This block runs after the player block, so in the same frame it overrides the
				// weapon model and speed set there. Gun_To_Fire sets Fire_Time before its first
				// yield, so a shot started above already blocks a second one here.
				transform.LookAt (Car_With_Player.gameObject.transform);
				RadiusCheck1 = 1;
				if (WhoI == 1 || WhoI ==5) {
					Gun_Model.SetActive (true);
					RPG_Model.SetActive (false);
				} else {
					Gun_Model.SetActive (false);
					RPG_Model.SetActive (true);

				}
				// Stands still while shooting at the car.
				Agent.speed = 0;
				if(WhoI == 1 || WhoI ==5){
					if(Fire_Time == 0 && Death_Check == 0 && Ani_Check == 0){
						StartCoroutine("Gun_To_Fire");
					}
				}
				else{
					if(Fire_Time == 0 && Death_Check == 0 && Ani_Check == 0){
						StartCoroutine("RPG_To_Fire");
					}
				}
			} else {
				// A car exists but is out of range, so running resumes unless the enemy is dead or
				// stunned.
				if(Ani_Check == 0 && Death_Check == 0){
					Agent.speed = 2.0f;
				
					GetComponent<Animation>().Play ("run");
				}
			}
		}
		// An empty health bar is a second route to death besides the hit counters. The Death_Check
		// guard makes it happen once.
		if(HealthBar.fillAmount  <= 0f && Death_Check == 0)
		{

			Death_Check = 1;
			Agent.speed = 0f;
			GetComponent<Animation> ().Play ("death");
			StartCoroutine ("Destroy_Terrorist");
		}
		// Chasing: head for the car when one exists, otherwise for the follow point around the
		// player selected by i.
		if(RadiusCheck1 == 1){
			Car_With_Player = GameObject.Find (PlayAreaUIControl.DriveName);
			if(Car_With_Player){
				Agent = this.gameObject.GetComponent<NavMeshAgent>(); 
				Agent.SetDestination(Car_With_Player.transform.position); 
			}
			else{
				// Rendom_i can set i to 5. If that equals FollowPoint.Length, i is reset to 0
				// instead of indexing past the end.
				if (i < FollowPoint.Length) {
					if(Death_Check == 0){
					GetComponent<Animation> ().Play ("Run");
					Agent.speed = 2f;
					Agent = this.gameObject.GetComponent<NavMeshAgent> ();
					Agent.SetDestination (FollowPoint [i].transform.position);
					}
				} else {
					i=0;
				}
			}
		}
		if (RadiusCheck1 == 0) {
			// Wraps the index after monitoring steps past the last waypoint. For example, 4
			// waypoints: 3 becomes 4, then 0 here.
			if (Corrent_Point >= waypoint.Length) {
				Corrent_Point = 0;
			}
			float distance = Vector3.Distance (waypoint [Corrent_Point].transform.position, transform.position);
			// Counts as arrived within 0.2 units. The M flag ensures only one 5 s wait starts,
			// while idle keeps playing each frame.
			if (distance < 0.2f) {
				if (M == 0) {
					M = 1;
					StartCoroutine ("monitoring");
				}
				GetComponent<Animation> ().Play ("idle");

			}
			// The destination is reissued every frame, including while waiting at the point.
			Agent.SetDestination (waypoint [Corrent_Point].transform.position);
		}
	}
	IEnumerator monitoring(){
		// Waits at the waypoint, then moves the patrol on to the next index.
		yield return new WaitForSeconds (5);
		Corrent_Point++;
		M = 0;
		GetComponent<Animation> ().Play ("walk");

	}

	IEnumerator Rendom_i(){
		while (true) {
			// The int range gives a 4 to 6 s delay, and the next index is 0 to 5.
			yield return new WaitForSeconds (Random.Range (4, 7));
			int a = Random.Range (0, 6);
			i = a;
		}
	}
	IEnumerator RPG_To_Fire()
	{
		AudioSource.PlayClipAtPoint (RPG_Fire_Sound, transform.position);

		GetComponent<Animation>().Play ("RPG");
		// The projectile is loaded from Resources, pushed with force 100 along the fire point's
		// forward and destroyed after 2 s.
		GameObject tt = Instantiate (Resources.Load ("Terrorist RPG Bullet"), RPG_To_Fire_Pos.transform.position, RPG_To_Fire_Pos.transform.rotation) as GameObject;
		transform.LookAt (Car_With_Player.gameObject.transform);
		tt.GetComponent<Rigidbody>().AddForce (tt.transform.forward*100);
		Destroy (tt, 2f);
		// Set before the yield, and StartCoroutine runs synchronously up to it, so Update sees the
		// cooldown in the same frame. It lasts 2 or 3 s.
		Fire_Time = 1;
		yield return new WaitForSeconds (Random.Range (2, 4));
		
		Fire_Time = 0;
		
	}

	IEnumerator Gun_To_Fire()
	{
		// WhoI n plays Fire_Sound[n - 1]. Any other value fires silently.
		if (WhoI == 1) {
			AudioSource.PlayClipAtPoint (Fire_Sound [0], transform.position);
		} else if (WhoI == 2) {
			AudioSource.PlayClipAtPoint (Fire_Sound [1], transform.position);
		} else if (WhoI == 3) {
			AudioSource.PlayClipAtPoint (Fire_Sound [2], transform.position);
		} else if (WhoI == 4) {
			AudioSource.PlayClipAtPoint (Fire_Sound [3], transform.position);
		}else if (WhoI == 5) {
			AudioSource.PlayClipAtPoint (Fire_Sound [4], transform.position);
		}
		GetComponent<Animation>().Play ("Run");
		// The muzzle flash copies the fire point's rotation turned a further 90 degrees about z.
		Quaternion plushRot = Quaternion.Euler(Gun_To_Fire_Pos.transform.rotation.eulerAngles.x,Gun_To_Fire_Pos.transform.rotation.eulerAngles.y,(Gun_To_Fire_Pos.transform.rotation.eulerAngles.z +90));
		GameObject newMuzzleFlash = Instantiate(Resources.Load("mozzel/Muzzle"),Gun_To_Fire_Pos.transform.position, plushRot) as GameObject;
		// Picks a random flash material index from 0 to materials.Length - 1.
		int materialId = Mathf.RoundToInt(Random.Range (0, materials.Length));
		newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];
		GameObject tt = Instantiate (Resources.Load ("Terrorist_Bullet"), Gun_To_Fire_Pos.transform.position, Gun_To_Fire_Pos.transform.rotation) as GameObject;
		// Bullets aim at the Target object, not the player, and fly with force Speed (200).
		tt.transform.LookAt (Target.transform);
		tt.GetComponent<Rigidbody>().AddForce (tt.transform.forward*Speed);
		Destroy (tt, 2f);
		Fire_Time = 1;
		yield return new WaitForSeconds (2);
		Fire_Time = 0;

	}

	void OnTriggerEnter(Collider other)
	{
		// The player's stored MyGun value picks the health loss and the counter to decrement. For
		// example, with MyGun 1 each hit takes 0.5, so a full bar empties after two hits.
		if(other.gameObject.tag == "Bullet"){

			if(PlayerPrefs.GetInt ("MyGun") == 0){
				
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount  -= 0.25f;
				StartCoroutine("Canvas_Disable_Coroutine");
				Pistol--;
				if(Pistol == 0){
					Death_Check = 1;
					Agent.speed = 0f;
					Agent.Stop ();
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			else if(PlayerPrefs.GetInt ("MyGun") == 1){
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount  -= 0.5f;
				StartCoroutine("Canvas_Disable_Coroutine");
				ShotGun--;
				if(ShotGun == 0){
					Death_Check = 1;
					Agent.speed = 0f;
					Agent.Stop ();
					StartCoroutine ("Destroy_Terrorist");
				}			
			}
			else if(PlayerPrefs.GetInt ("MyGun") == 2){
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount  -= 0.25f;
				StartCoroutine("Canvas_Disable_Coroutine");
				Ak_47--;
				if(Ak_47 == 0){
					Death_Check = 1;
					Agent.speed = 0f;
					Agent.Stop ();
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			else if(PlayerPrefs.GetInt ("MyGun") == 3){
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount  -= 0.50f;
				StartCoroutine("Canvas_Disable_Coroutine");
				Sniper--;
				if(Sniper == 0){
					Death_Check = 1;
					Agent.speed = 0f;
					Agent.Stop ();
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			else if(PlayerPrefs.GetInt ("MyGun") == 4){
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount  -= 0.20f;
				StartCoroutine("Canvas_Disable_Coroutine");
				Single_MachineGun--;
				if(Single_MachineGun == 0){
					Death_Check = 1;
					Agent.speed = 0f;
					Agent.Stop ();
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			else if(PlayerPrefs.GetInt ("MyGun") == 5){ 
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount  -= 0.50f;
				StartCoroutine("Canvas_Disable_Coroutine");
				FireGun--;
				if(FireGun == 0){
					Death_Check = 1;
					Agent.speed = 0f;
					Agent.Stop ();
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			else if(PlayerPrefs.GetInt ("MyGun") == 6){
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount  -= 0.10f;
				StartCoroutine("Canvas_Disable_Coroutine");
				Double_MachineGun--;
				if(Double_MachineGun == 0){
					Death_Check = 1;
					Agent.speed = 0f;
					Agent.Stop ();
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			else if(PlayerPrefs.GetInt ("MyGun") == 7){
				GetComponentInChildren<Canvas> ().enabled = true;
				// Empties the whole bar and kills on the first hit, without a counter.
				HealthBar.fillAmount  -= 1f;
				StartCoroutine("Canvas_Disable_Coroutine");
				if(Death_Check == 0){
					Death_Check = 1;
					Agent.speed = 0f;
					Agent.Stop ();
					StartCoroutine ("Destroy_Terrorist");
				}
			}
		}

	}

	IEnumerator Destroy_Terrorist(){
		AudioSource.PlayClipAtPoint (Death_Sound, transform.position);
		// Picks one of two death animations at random, since Range(0, 2) yields 0 or 1.
		int A = Random.Range (0, 2);
		if (A == 0) {
			GetComponent<Animation> ().Play ("death");
		} else {
			GetComponent<Animation> ().Play ("death-1");
		}
		// Asks the Span_Terrorist on the object named CITY to run the respawn coroutine matching
		// this enemy's group.
		if (WhoI == 1) {
			GameObject Go = GameObject.Find ("CITY");
			Span_Terrorist Script = Go.GetComponent<Span_Terrorist> ();
			Script.StartCoroutine ("ReSpan_Terrorist_1");
		} else if (WhoI == 2) {
			GameObject Go = GameObject.Find ("CITY");
			Span_Terrorist Script = Go.GetComponent<Span_Terrorist> ();
			Script.StartCoroutine ("ReSpan_Terrorist_2");
		} else if (WhoI == 3) {
			GameObject Go = GameObject.Find ("CITY");
			Span_Terrorist Script = Go.GetComponent<Span_Terrorist> ();
			Script.StartCoroutine ("ReSpan_Terrorist_3");
		} else if (WhoI == 4) {
			GameObject Go = GameObject.Find ("CITY");
			Span_Terrorist Script = Go.GetComponent<Span_Terrorist> ();
			Script.StartCoroutine ("ReSpan_Terrorist_4");
		} else if (WhoI == 5) {
			GameObject Go = GameObject.Find ("CITY");
			Span_Terrorist Script = Go.GetComponent<Span_Terrorist> ();
			Script.StartCoroutine ("ReSpan_Terrorist_5");
		}
		
		GameObject Go1 = GameObject.Find ("CITY");
		PlayAreaUIControl Script1 = Go1.GetComponent<PlayAreaUIControl> ();
		Script1.Terrorist_Kill_Count ();
		// Leaves 3 s for the death animation before the object is removed.
		yield return new WaitForSeconds (3);
		Destroy(this.gameObject);

	}
	public void OnCollisionEnter(Collision col){
		// Only counts when the other object is tagged ENEMY, the player is driving and its name
		// matches the driven car.
		if (col.gameObject.tag == "ENEMY" && PlayAreaUIControl.MeDrive && col.gameObject.name == PlayAreaUIControl.DriveName) {
			// Stuns the enemy: no firing or running restart until the canvas coroutine clears the
			// flag.
			Ani_Check = 1;
			GetComponentInChildren<Canvas> ().enabled = true;
			HealthBar.fillAmount -= 0.2f;
			GetComponent<Animation> ().Play ("death");
			AudioSource.PlayClipAtPoint (Hit_Sound, transform.position);
			StartCoroutine ("Canvas_Disable_Coroutine");

		}
		
	}
	IEnumerator Canvas_Disable_Coroutine(){
		// Shows the health bar for 2.5 s after each hit, then hides it and ends any stun.
		yield return new WaitForSeconds (2.5f);
		Ani_Check = 0;
		GetComponentInChildren<Canvas> ().enabled = false;

	}
}
