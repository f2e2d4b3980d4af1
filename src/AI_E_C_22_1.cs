/*
 * Controls one enemy that reacts only when the Player-tagged object is within 10 units. In range,
 * it turns toward the player, shoots at the Target-tagged object on a two-second cooldown, and
 * runs toward a randomly chosen follow point. The follow point is changed by a looping coroutine.
 * Bullet-tagged triggers reduce the hit counter for the weapon index saved under MyGun, flash a
 * health bar, and at zero start a coroutine that stops the agent, counts the kill and destroys the
 * enemy after three seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AI_E_C_22_1 : MonoBehaviour {

	Transform Player;
	float PlayerDistance;
	float CarDistance;
	Transform Target;
	int Fire_Time;
	/// <summary>
	/// Acts as a one-way switch to 1 that turns off aiming, firing, movement and hit handling for
	/// the rest of the object's life.
	/// </summary>
	int Death_Check;

	public GameObject Gun_Model;
	public GameObject RPG_Model;
	public Transform Gun_To_Fire_Pos;
	public Transform RPG_To_Fire_Pos;
	public Material[] materials;

	public float MafiaHealth;
	public Image HealthBar;
	public int Pistol;
	public int ShotGun;
	public int Ak_47;
	public int Single_MachineGun;
	public int Double_MachineGun;
	public int FireGun;
	public int RPG;
	public int Sniper;
	// Pip3
	public int Stand_MachineGun;

	public AudioClip Fire_Sound;

	// Pip2
	public Transform[] FollowPoint;
	/// <summary>
	/// This is the index of the current run destination. Start and Rendom_i set it, and Update
	/// resets it to 0 whenever it falls outside FollowPoint.
	/// </summary>
	int i;
	NavMeshAgent Agent;
	int Speed = 200;

	// Use this for initialization
	void Start () {
		Agent = GetComponent<NavMeshAgent>();
		//Gun
		Gun_Model.SetActive (true);
		//RPG
		RPG_Model.SetActive (false);
		//CountCanvas Off
		GetComponentInChildren<Canvas> ().enabled = false;
		//find  Target
		Player = GameObject.FindWithTag ("Player").transform;
		//find  Target
		Target = GameObject.FindWithTag ("Target").transform;

		i = Random.Range (0, FollowPoint.Length);
		// The follow points are found by their path under Main_Player. A missing object there
		// makes .transform fail in Start.
		FollowPoint [0] = GameObject.Find ("Main_Player/FollowPoint_1").transform;
		FollowPoint [1] = GameObject.Find ("Main_Player/FollowPoint_2").transform;
		FollowPoint [2] = GameObject.Find ("Main_Player/FollowPoint_3").transform;
		FollowPoint [3] = GameObject.Find ("Main_Player/FollowPoint_4").transform;
		FollowPoint [4] = GameObject.Find ("Main_Player/FollowPoint_5").transform;
		StartCoroutine ("Rendom_i");
	}
	
	// Update is called once per frame
	void Update () {
		// 플레이어 방향으로 다가오는 코드
		// 플레이어와 몬스터 간에 거리 측정
		PlayerDistance = Vector3.Distance(Player.transform.position, transform.position);
		// The agent's speed and destination are set only inside this range. Otherwise it keeps
		// whatever it was last given.
		if(PlayerDistance < 10f){
			// 플레이어가 있는 방향 보기
			if (Death_Check == 0) transform.LookAt(Player.transform);
			if (Fire_Time == 0 && Death_Check == 0) {
				StartCoroutine ("Gun_To_Fire");
			}
			// Pip2
			if (i < FollowPoint.Length) {
				if (Death_Check == 0) {
					GetComponent<Animation> ().Play ("Run");
					Agent.speed = 1.5f;
					Agent = gameObject.GetComponent<NavMeshAgent> ();
					// Destinations come from FollowPoint[i], so a new index from Rendom_i changes
					// where the enemy runs on the next in-range frame.
					Agent.SetDestination (FollowPoint [i].transform.position);
				}
			} else {
				i = 0;
			}
		}
	}

	/// <summary>
	/// Waits 4 to 6 whole seconds and then picks an index from 0 to 5. A pick of 5 is out of range
	/// for five points and gets reset to 0 by Update.
	/// </summary>
	IEnumerator Rendom_i(){
		while (true) {
			// 라운드 별로 몇초될지 설정
			yield return new WaitForSeconds(Random.Range (4, 7));
			int a = Random.Range (0, 6);	
			i = a;
		}
	}

	IEnumerator Gun_To_Fire(){
		AudioSource.PlayClipAtPoint (Fire_Sound, transform.position);
		//Gun Fire
		GetComponent<Animation> ().Play ("ak47");
		// 플레이어의 현재 위치로 불릿을 발사 시킴
		Quaternion plushRot = Quaternion.Euler(Gun_To_Fire_Pos.transform.eulerAngles.x, Gun_To_Fire_Pos.transform.eulerAngles.y, Gun_To_Fire_Pos.transform.eulerAngles.z + 90);
		// The muzzle flash appears at the gun tip, turned an extra 90 degrees about its z axis.
		GameObject newMuzzleFlash = Instantiate(Resources.Load("mozzel/Muzzle"), Gun_To_Fire_Pos.transform.position, plushRot) as GameObject;

		int materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));
		newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];

		// 총알이 발사되는 코드
		GameObject tt = Instantiate(Resources.Load("Terrorist_Bullet"), Gun_To_Fire_Pos.transform.position, Gun_To_Fire_Pos.transform.rotation) as GameObject;
		tt.transform.LookAt(Target.transform);
		tt.GetComponent<Rigidbody> ().AddForce (tt.transform.forward * Speed);
		// The bullet gets a single push of forward times 200 and is destroyed two seconds later
		// whether or not it hits anything.
		Destroy(tt, 2);
		Fire_Time = 1;
		yield return new WaitForSeconds (2f);
		// Clearing the flag after two seconds lets the next in-range Update start another shot.
		Fire_Time = 0;
	}

	/// <summary>
	/// Only Bullet-tagged colliders count. Which counter is reduced depends on the MyGun value
	/// saved in PlayerPrefs at the moment of the hit.
	/// </summary>
	void OnTriggerEnter(Collider other){
		// Bullet or RPG
		if(other.gameObject.tag == "Bullet" && Death_Check == 0){
			// Pistol
			if (PlayerPrefs.GetInt ("MyGun") == 0) {
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount -= 0.25f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				Pistol--;
				if (Pistol == 0) {
					Death_Check = 1;
					Agent.speed = 0f;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			// ShotGun
			if (PlayerPrefs.GetInt ("MyGun") == 1) {
				GetComponentInChildren<Canvas> ().enabled = true;
				// If ShotGun starts at 2, two hits at 0.5 take a full bar to 0 as the counter
				// reaches 0.
				HealthBar.fillAmount -= 0.5f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				ShotGun--;
				if (ShotGun == 0) {
					Death_Check = 1;
					Agent.speed = 0f;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			// AK_47
			if (PlayerPrefs.GetInt ("MyGun") == 2) {
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount -= 0.25f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				Ak_47--;
				if (Ak_47 == 0) {
					Death_Check = 1;
					Agent.speed = 0f;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			// Sniper
			if (PlayerPrefs.GetInt ("MyGun") == 3) {
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount -= 0.5f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				Sniper--;
				if (Sniper == 0) {
					Death_Check = 1;
					Agent.speed = 0f;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			// Single_MachineGun
			if (PlayerPrefs.GetInt ("MyGun") == 4) {
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount -= 0.2f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				Single_MachineGun--;
				if (Single_MachineGun == 0) {
					Death_Check = 1;
					Agent.speed = 0f;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			// FireGun
			if (PlayerPrefs.GetInt ("MyGun") == 5) {
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount -= 0.5f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				FireGun--;
				if (FireGun == 0) {
					Death_Check = 1;
					Agent.speed = 0f;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			// Double_MachineGun
			if (PlayerPrefs.GetInt ("MyGun") == 6) {
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount -= 0.1f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				Double_MachineGun--;
				if (Double_MachineGun == 0) {
					Death_Check = 1;
					Agent.speed = 0f;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			// RPG
			if (PlayerPrefs.GetInt ("MyGun") == 7) {
				GetComponentInChildren<Canvas> ().enabled = true;
				// Subtracts 1, emptying a full bar in one hit. This block leaves RPG unchanged, so
				// death here depends on RPG already being 0.
				HealthBar.fillAmount--;
				StartCoroutine ("Canvas_Disable_Coroutine");
				if (RPG == 0) {
					Death_Check = 1;
					Agent.speed = 0f;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			// Stand_MachineGun
			if (PlayerPrefs.GetInt ("MyGun") == 9) {
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount -= 0.1f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				Stand_MachineGun--;
				if (Stand_MachineGun == 0) {
					Death_Check = 1;
					Agent.speed = 0f;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
		}
	}

	/// <summary>
	/// Called once, from the hit that brings a counter to zero. It plays the death clip, notifies
	/// the BGSound on ForSound and the PlayAreaUIControl on CITY, and then waits three seconds
	/// before destroying the object.
	/// </summary>
	IEnumerator Destroy_Terrorist(){
		Agent.Stop ();
		GetComponent<Animation> ().Play ("death");
		GameObject Go = GameObject.Find ("ForSound");
		BGSound Script = Go.GetComponent<BGSound> ();
		Script.ManHitPlay ();

		// Count Up
		GameObject Go1 = GameObject.Find ("CITY");
		PlayAreaUIControl Script1 = Go1.GetComponent<PlayAreaUIControl> ();
		Script1.Dockyard_Kill_Count ();
		yield return new WaitForSeconds (3f);
		//자기 오브젝트를 없앰
		Destroy (gameObject);
	}

	/// <summary>
	/// Each hit starts its own timer, so the bar hides two seconds after the earliest pending hit.
	/// </summary>
	IEnumerator Canvas_Disable_Coroutine(){
		yield return new WaitForSeconds (2f);
		GetComponentInChildren<Canvas> ().enabled = false;
	}
}
