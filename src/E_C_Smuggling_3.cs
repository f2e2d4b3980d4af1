/*
 * Controls one smuggling-scene enemy with the same pattern as E_C_Smuggling_2. Inside 20 units of
 * the player it turns to face them, shoots at the Target-tagged object on a two second cooldown
 * held in Fire_Time, and runs to the follow point picked by the index i that Rendom_i rerolls.
 * OnTriggerEnter turns each Bullet hit into a health bar drop and a countdown on the counter for
 * the weapon id stored in PlayerPrefs under MyGun. When that counter reaches zero, it sets
 * Death_Check, freezes the agent and starts Destroy_Terrorist.
 */
using UnityEngine;
using System.Collections;

public class E_C_Smuggling_3 : MonoBehaviour {
	
	private Transform Player;
	private float PlayerDistance;
	private float CarDistance;
	private Transform Target;
	
	/// <summary>
	/// Cooldown flag: Gun_To_Fire sets it to 1 and back to 0 after two seconds, so Update starts a
	/// new shot only in between.
	/// </summary>
	private int Fire_Time;
	/// <summary>
	/// Latches to 1 on death and is never cleared; it blocks further hits, aiming, firing and
	/// movement.
	/// </summary>
	private int Death_Check;
	public GameObject Gun_Model;
	public GameObject RPG_Model;
	public Transform Gun_To_Fire_Pos;
	public Transform RPG_To_Fire_Pos;
	public Material [] materials;
	
	public float MafiaHealth;
	public UnityEngine.UI.Image HealthBar;
	
	/// <summary>
	/// Each hit with the matching weapon id subtracts one, and death happens on the hit that leaves
	/// the counter at exactly zero.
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
	
	public AudioClip Fire_Sound;
	
	public Transform [] FollowPoint;
	private	int   i;
	
	private NavMeshAgent Agent;
	private int Speed = 200;
	
	private void Start(){
		
		Agent = GetComponent<NavMeshAgent> ();
		
		Gun_Model.SetActive (true);
		RPG_Model.SetActive (false);
		GetComponentInChildren<Canvas>().enabled = false;
		Player = GameObject.FindWithTag ("Player").transform;
		Target = GameObject.FindWithTag ("Target").transform;
		
		// Chosen before the found transforms overwrite slots 0 to 4, so FollowPoint must be sized
		// to at least five in the Inspector.
		i = Random.Range (0, FollowPoint.Length);
		FollowPoint [0] = GameObject.Find ("Main_Player/FollowPoint_1").transform;
		FollowPoint [1] = GameObject.Find ("Main_Player/FollowPoint_2").transform;
		FollowPoint [2] = GameObject.Find ("Main_Player/FollowPoint_3").transform;
		FollowPoint [3] = GameObject.Find ("Main_Player/FollowPoint_4").transform;
		FollowPoint [4] = GameObject.Find ("Main_Player/FollowPoint_5").transform;
		
		
		StartCoroutine ("Rendom_i");
		
	}
	
	
	private void Update(){
		
		
		PlayerDistance = Vector3.Distance (Player.transform.position, transform.position);//자신과 Player 사이의 Distance를 측정할때 사용함.
		
		if (PlayerDistance <20f) {
			// Aiming stops once dead, but the distance check still runs every frame.
			if (Death_Check == 0) transform.LookAt (Player.transform);
			if(Fire_Time == 0 && Death_Check == 0){
				StartCoroutine ("Gun_To_Fire");
			}
			
			// After Rendom_i picks 5, a five-point array fails this test, so the move is skipped
			// and i resets to 0, leaving the previous destination in place for that frame.
			if(i < FollowPoint.Length){
				if(Death_Check == 0){
					GetComponent<Animation>().Play("Run");
					Agent.speed = 1.5f;
					Agent = this.gameObject.GetComponent<NavMeshAgent> ();
					Agent.SetDestination (FollowPoint [i].transform.position);
				}
			}
			else{
				i = 0;
			}
		}
		
	}//Update
	
	
	IEnumerator Rendom_i(){
		
		while (true) {
			yield return new WaitForSeconds(Random.Range(4,7));
			// On ints this yields 0 to 5; each new value takes effect on the next Update inside
			// range.
			int a = Random.Range (0, 6);
			i = a;
		}
		
	}
	
	IEnumerator Gun_To_Fire(){
		AudioSource.PlayClipAtPoint (Fire_Sound, transform.position);
		GetComponent<Animation>().Play("ak47");
		// Same orientation as the fire point, rolled a further 90 degrees about z.
		Quaternion plushRot = Quaternion.Euler(Gun_To_Fire_Pos.transform.eulerAngles.x, Gun_To_Fire_Pos.transform.eulerAngles.y, Gun_To_Fire_Pos.transform.eulerAngles.z +90);
		GameObject newMuzzleFlash;
		newMuzzleFlash = Instantiate(Resources.Load("mozzel/Muzzle"), Gun_To_Fire_Pos.transform.position , plushRot) as GameObject;
		int materialId = Mathf.RoundToInt(Random.Range(0,materials.Length)); //material을 다르게 하기 위한 벙법
		newMuzzleFlash.GetComponent<Renderer>().material = materials [materialId]; // materigal을 다르게 하기위한 방법
		
		// Spawned at the fire point but turned toward Target before the force of 200 is applied,
		// so it travels toward Target whatever way the gun faces.
		GameObject tt = Instantiate(Resources.Load("Terrorist_Bullet"), Gun_To_Fire_Pos.transform.position, Gun_To_Fire_Pos.transform.rotation) as GameObject; // 새로운 Bullet을 하나 생성
		tt.transform.LookAt (Target.transform);
		tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * Speed);
		Destroy(tt, 2.0f);
		
		Fire_Time = 1;
		yield return new WaitForSeconds(2.0f);
		Fire_Time = 0;
		
	}
	
	private void OnTriggerEnter(Collider other){
		
		if (other.gameObject.tag == "Bullet" && Death_Check == 0) {
			
			
			
			// Example with ShotGun set to 2: each shotgun hit removes 0.5 of the bar, and the
			// second hit leaves ShotGun at 0 and the bar empty, starting death. Bar and counter
			// agree only when the Inspector counts match these fill steps.
			if(PlayerPrefs.GetInt("MyGun") == 0){
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.25f;
				StartCoroutine("Canvas_Disable_Coroutine");
				Pistol--;
				if(Pistol == 0){
					Death_Check = 1;
					Agent.speed = 0;
					StartCoroutine("Destroy_Terrorist");
				}
			}
			else if(PlayerPrefs.GetInt("MyGun") == 1){
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.5f;
				StartCoroutine("Canvas_Disable_Coroutine");
				ShotGun--;
				if(ShotGun == 0){
					Death_Check = 1;
					Agent.speed = 0;
					StartCoroutine("Destroy_Terrorist");
				}
			}
			else if(PlayerPrefs.GetInt("MyGun") == 2){
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.25f;
				StartCoroutine("Canvas_Disable_Coroutine");
				Ak_47--;
				if(Ak_47 == 0){
					Death_Check = 1;
					Agent.speed = 0;
					StartCoroutine("Destroy_Terrorist");
				}
			}
			else if(PlayerPrefs.GetInt("MyGun") == 3){
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.5f;
				StartCoroutine("Canvas_Disable_Coroutine");
				Sniper--;
				if(Sniper == 0){
					Death_Check = 1;
					Agent.speed = 0;
					StartCoroutine("Destroy_Terrorist");
				}
			}
			else if(PlayerPrefs.GetInt("MyGun") == 4){
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.2f;
				StartCoroutine("Canvas_Disable_Coroutine");
				Single_MachineGun--;
				if(Single_MachineGun == 0){
					Death_Check = 1;
					Agent.speed = 0;
					StartCoroutine("Destroy_Terrorist");
				}
			}
			else if(PlayerPrefs.GetInt("MyGun") == 5){
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.5f;
				StartCoroutine("Canvas_Disable_Coroutine");
				FireGun--;
				if(FireGun == 0){
					Death_Check = 1;
					Agent.speed = 0;
					StartCoroutine("Destroy_Terrorist");
				}
			}
			else if(PlayerPrefs.GetInt("MyGun") == 6){
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.1f;
				StartCoroutine("Canvas_Disable_Coroutine");
				Double_MachineGun--;
				if(Double_MachineGun == 0){
					Death_Check = 1;
					Agent.speed = 0;
					StartCoroutine("Destroy_Terrorist");
				}
			}
			else if(PlayerPrefs.GetInt("MyGun") == 7){
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 1f;
				StartCoroutine("Canvas_Disable_Coroutine");
				
				if(RPG == 0){
					Death_Check = 1;
					Agent.speed = 0;
					StartCoroutine("Destroy_Terrorist");
				}
			}
			else if(PlayerPrefs.GetInt("MyGun") == 9){
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.1f;
				StartCoroutine("Canvas_Disable_Coroutine");
				Stand_MachineGun--;
				if(Stand_MachineGun == 0){
					Death_Check = 1;
					Agent.speed = 0;
					StartCoroutine("Destroy_Terrorist");
				}
			}
		}
	}
	
	
	IEnumerator Destroy_Terrorist(){
		// Death_Check is already 1, so Update sends no new destination after the agent stops.
		Agent.Stop ();
		GetComponent<Animation>().Play("death");
		
		GameObject Go = GameObject.Find("ForSound");
		BGSound Script = Go.GetComponent<BGSound>();
		Script.ManHitPlay();
		GameObject Go1 = GameObject.Find("CITY");
		PlayAreaUIControl Script1 = Go1.GetComponent<PlayAreaUIControl>();
		// Runs once per death, since Death_Check keeps later hits from starting this coroutine
		// again.
		Script1.Dockyard_Kill_Count();
		
		yield return new WaitForSeconds (3.0f);
		Destroy(gameObject);
	}
	IEnumerator Canvas_Disable_Coroutine(){
		
		yield return new WaitForSeconds (2.0f);
		// Hides the bar two seconds after a hit; with several recent hits the first timer hides it
		// early.
		GetComponentInChildren<Canvas>().enabled = false;
		
	}
}
