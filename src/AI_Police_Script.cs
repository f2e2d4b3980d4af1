/*
 * Moves a NavMesh police unit. It wanders to random NavMesh points until the player, or the car
 * named by PlayAreaUIControl.DriveName, first comes within 20 units. After that it chases that car
 * if it exists, or else one of the Main_Player follow points, and shoots while a target is in
 * range. Fire_Time gates Terrorist_Fire, Ani_Check marks a car knockdown until
 * Canvas_Disable_Coroutine clears it, and Death_Check, set by OnTriggerEnter, stops chasing and
 * firing until Destroy_Terrorist removes the object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class AI_Police_Script: MonoBehaviour
{
	private Transform Player;
	private float PlayerDistance;
	private float CarDistance;
	private GameObject Car_With_Player;
	public Transform Fire_Pos;
	public GameObject Terrorist_Mozzel_Pos;
	public Material[] materials;
	public NavMeshAgent Agent;
	private int Fire_Time;
	public int Death_Check;
	private int Corrent_Point;
	/// <summary>
	/// Set to 1 by a car knockdown in OnCollisionEnter; while 1 it blocks running, chasing and
	/// car-range firing.
	/// </summary>
	private int Ani_Check=0;
	public Renderer R1;
	public Image HealthBar;
	private int i;
	/// <summary>
	/// Becomes 1 when the player or driven car comes within 20 units; nothing in this class resets
	/// it, so wandering ends at the first sighting.
	/// </summary>
	private int Police_Alert=0;
	/// <summary>
	/// Hits left before death from each weapon, chosen per hit by the PlayerPrefs key MyGun.
	/// </summary>
	public int Pistol;
	public int ShotGun;
	public int Ak_47;
	public int Single_MachineGun;
	public int Double_MachineGun;
	public int FireGun;
	public int RPG;
	public int Sniper;
	public int Stand_MachineGun;
	private Transform Target;
	public AudioClip Fire_Sound;
	public AudioClip Death_Sound;
	public Transform[] FollowPoint;
	public float wanderRadius;
	public float wanderTimer;
	private float timer; 


	void Start () {
		GetComponentInChildren<Canvas> ().enabled = false;
		Player = GameObject.FindWithTag ("Player").transform;
		Target = GameObject.FindWithTag ("Target").transform;
		// The random start index is overwritten by Rendom_i later; FollowPoint must already have
		// at least five slots, because indexes 0 to 4 are filled by scene path below.
		i = Random.Range (0, FollowPoint.Length);
		FollowPoint [0] = GameObject.Find ("Main_Player/FollowPoint_1").transform;
		FollowPoint [1] = GameObject.Find ("Main_Player/FollowPoint_2").transform;
		FollowPoint [2] = GameObject.Find ("Main_Player/FollowPoint_3").transform;
		FollowPoint [3] = GameObject.Find ("Main_Player/FollowPoint_4").transform;
		FollowPoint [4] = GameObject.Find ("Main_Player/FollowPoint_5").transform;
		StartCoroutine ("Rendom_i");
	}
	void OnEnable(){
		// Starting timer at wanderTimer makes the first non-alerted Update pick a wander
		// destination at once instead of after a full interval.
		Agent = GetComponent<NavMeshAgent> ();
		timer = wanderTimer;
	}

	void Update ()
	{
		PlayerDistance = Vector3.Distance (Player.transform.position, transform.position);
		if (PlayerDistance < 20) {
			Police_Alert = 1;
			if (Death_Check == 0) transform.LookAt(Player);
			if(Fire_Time==0 && Death_Check==0){
				StartCoroutine("Terrorist_Fire");
			}	
		}

		Car_With_Player = GameObject.Find (PlayAreaUIControl.DriveName);
		if (Car_With_Player) {
			CarDistance = Vector3.Distance (Car_With_Player.gameObject.transform.position, transform.position);
			if (CarDistance < 20) {
				Police_Alert = 1;
				// Within 5 units the agent halts; speed returns to 2 only when the car is beyond
				// 20 units and the unit is alive and not knocked down.
				if (CarDistance < 5) {
					Agent.speed = 0;
				}
				transform.LookAt (Car_With_Player.gameObject.transform);
				if (Fire_Time == 0 && Death_Check == 0 && Ani_Check == 0) {
					StartCoroutine ("Terrorist_Fire");
				}

			} else {
				if (Police_Alert == 1 && Death_Check==0 && Ani_Check==0) {
					Agent.speed = 2;
					GetComponent<Animation> ().Play ("Run");
				}
			}
		} 
		if (Police_Alert == 1) {
			Car_With_Player = GameObject.Find (PlayAreaUIControl.DriveName);
			if (Car_With_Player) {
				if (Death_Check == 0 && Ani_Check == 0) {
					GetComponent<Animation> ().Play ("Run");
					Agent.SetDestination (Car_With_Player.transform.position);
				}
			} else {
				// Rendom_i picks 0 to 5, so with five follow points a roll of 5 lands here and
				// becomes 0, and the next frame heads to FollowPoint[0].
				if (i < FollowPoint.Length) {
					if (Death_Check == 0 && Ani_Check == 0) {
						GetComponent<Animation> ().Play ("Run");
						Agent.SetDestination (FollowPoint [i].transform.position);
					}
				} else {
					i = 0;
				}
			}

		}
		// Every wanderTimer seconds of accumulated frame time, a new random destination within
		// wanderRadius is set.
		if (Police_Alert == 0) {
			timer += Time.deltaTime; 
			if (timer >= wanderTimer) {
				Vector3 newPos = RandomNavSphere (transform.position, wanderRadius, -1);
				Agent.SetDestination (newPos);
				timer = 0; 
			} 
		}
	}
	/// <summary>
	/// Takes a random point inside a sphere of radius dist around origin, then uses
	/// NavMesh.SamplePosition for the nearest NavMesh point within dist; layermask is the area
	/// mask, and -1 allows all areas.
	/// </summary>
	public static Vector3 RandomNavSphere(Vector3 origin, float dist, int layermask) {
		Vector3 randDirection = Random.insideUnitSphere * dist;  
		randDirection += origin; 
		NavMeshHit navHit; 
		NavMesh.SamplePosition (randDirection, out navHit, dist, layermask); 
		return navHit.position; 
	}
	/// <summary>
	/// Waits 5, 6 or 7 seconds (integer Random.Range excludes the upper bound), then sets i to a
	/// value from 0 to 5.
	/// </summary>
	IEnumerator Rendom_i(){
		while(true){
			yield return new WaitForSeconds (Random.Range (5, 8));
			int Temp_i=Random.Range (0, 6);
			i = Temp_i;
		}
	}
	/// <summary>
	/// StartCoroutine runs this body up to the first yield immediately, so Fire_Time is already 1
	/// when Update's next check runs; this keeps it to one shot per 2 second cooldown.
	/// </summary>
	IEnumerator Terrorist_Fire ()
	{
		GameObject Go =GameObject.Find ("ForSound");
		BGSound Script = Go.GetComponent<BGSound> ();
		Script.Pistol_Sound_Effect();

		GetComponent<Animation> ().Play ("pistol");
		Quaternion plushRot = Quaternion.Euler (Terrorist_Mozzel_Pos.transform.eulerAngles.x, Terrorist_Mozzel_Pos.transform.eulerAngles.y, Terrorist_Mozzel_Pos.transform.eulerAngles.z + 90);
		GameObject newMuzzleFlash = Instantiate(Resources.Load("mozzel/Muzzle"), Terrorist_Mozzel_Pos.transform.position, plushRot) as GameObject;
		int materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));
		newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];
		// The bullet is aimed at the object tagged Target, not along Fire_Pos, gets a one-time
		// force of 50, and is destroyed after 2 seconds.
		GameObject tt = Instantiate (Resources.Load ("Terrorist_Bullet"), Fire_Pos.transform.position, Fire_Pos.transform.rotation) as GameObject;
		tt.transform.LookAt (Target.transform);
		tt.GetComponent<Rigidbody> ().AddForce (tt.transform.forward * 50.0f);
		Destroy (tt, 2f);
		Fire_Time = 1;
		yield return new WaitForSeconds (2.0f);
		Fire_Time = 0;
	}

	/// <summary>
	/// Each hit shows the canvas, shortens the bar by the equipped weapon's step and decrements
	/// that weapon's counter; death starts when the counter reaches exactly 0. E.g. Pistol = 4
	/// takes four pistol hits, each removing 0.25 of the bar.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Bullet" && Death_Check == 0) {
			if (PlayerPrefs.GetInt ("MyGun") == 0) {
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount = HealthBar.fillAmount - 0.25f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				Pistol = Pistol - 1;
				if (Pistol == 0) {
					Agent.Stop();
					Death_Check = 1;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			else if (PlayerPrefs.GetInt ("MyGun") == 1) {
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount = HealthBar.fillAmount - 0.5f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				ShotGun = ShotGun - 1;
				if (ShotGun == 0) {
					Agent.Stop();
					Death_Check = 1;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			else if (PlayerPrefs.GetInt ("MyGun") == 2) {
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount = HealthBar.fillAmount - 0.25f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				Ak_47 = Ak_47 - 1;
				if (Ak_47 == 0) {
					Agent.Stop();
					Death_Check = 1;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			else if (PlayerPrefs.GetInt ("MyGun") == 3) {
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount = HealthBar.fillAmount - 0.5f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				Sniper = Sniper - 1;
				if (Sniper == 0) {
					Agent.Stop();
					Death_Check = 1;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			else if (PlayerPrefs.GetInt ("MyGun") == 4) {
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount = HealthBar.fillAmount - 0.2f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				Single_MachineGun = Single_MachineGun - 1;
				if (Single_MachineGun == 0) {
					Agent.Stop();
					Death_Check = 1;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			else if (PlayerPrefs.GetInt ("MyGun") == 5) {
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount = HealthBar.fillAmount - 0.5f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				FireGun = FireGun - 1;
				if (FireGun == 0) {
					Agent.Stop();
					Death_Check = 1;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			else if (PlayerPrefs.GetInt ("MyGun") == 6) {
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount = HealthBar.fillAmount - 0.1f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				Double_MachineGun = Double_MachineGun - 1;
				if (Double_MachineGun == 0) {
					Agent.Stop();
					Death_Check = 1;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			else if (PlayerPrefs.GetInt ("MyGun") == 7) {
				GetComponentInChildren<Canvas> ().enabled = true;
				// This branch does not count down: it kills only if RPG is already 0, otherwise it
				// only lowers the bar by 1.
				HealthBar.fillAmount = HealthBar.fillAmount - 1.0f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				if (RPG == 0) {
					Agent.Stop();
					Death_Check = 1;
					StartCoroutine ("Destroy_Terrorist");
				}

			}
			else if (PlayerPrefs.GetInt ("MyGun") == 9) {
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount = HealthBar.fillAmount - 0.1f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				Stand_MachineGun = Stand_MachineGun - 1;
				if (Stand_MachineGun == 0) {
					Agent.Stop();
					Death_Check = 1;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
		}
	}
	/// <summary>
	/// PlayClipAtPoint keeps the death sound playing after this object is gone. Random.Range(0, 2)
	/// yields 0 or 1 to choose the animation, the kill is reported to PlayAreaUIControl on CITY,
	/// and the 3 second wait lets the animation play before destruction.
	/// </summary>
	IEnumerator Destroy_Terrorist ()
	{
		AudioSource.PlayClipAtPoint (Death_Sound, transform.position);
		int A = Random.Range (0, 2);
		if (A == 0) {
			GetComponent<Animation> ().Play ("death");
		} else {
			GetComponent<Animation> ().Play ("death-1");
		}
		GameObject Go =GameObject.Find ("CITY");
		PlayAreaUIControl Script = Go.GetComponent<PlayAreaUIControl> ();
		Script.Police_Kill_Count();
		yield return new WaitForSeconds (3f);
		Destroy (gameObject);
	}

	/// <summary>
	/// A hit from the driven car (tag ENEMY, name equal to DriveName, MeDrive true) knocks the unit
	/// down. It halts, loses 0.2 of the bar and plays the death animation, but Death_Check and the
	/// counters are untouched, so it recovers when Canvas_Disable_Coroutine clears Ani_Check 2.5
	/// seconds later.
	/// </summary>
	public void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "ENEMY" && PlayAreaUIControl.MeDrive && col.gameObject.name == PlayAreaUIControl.DriveName ) {
			Ani_Check = 1;
			Agent.speed = 0;
			GetComponentInChildren<Canvas> ().enabled = true;
			HealthBar.fillAmount = HealthBar.fillAmount - 0.2f;
			GetComponent<Animation> ().Play ("death");
			GameObject Go =GameObject.Find ("ForSound");
			BGSound Script = Go.GetComponent<BGSound> ();
			Script.ManHitPlay ();
			StartCoroutine ("Canvas_Disable_Coroutine");
		}
	}
	IEnumerator Canvas_Disable_Coroutine ()
	{
		yield return new WaitForSeconds (2.5f);
		Ani_Check = 0;
		GetComponentInChildren<Canvas> ().enabled = false;

	}
}
