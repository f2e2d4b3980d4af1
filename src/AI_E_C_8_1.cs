/*
 * An enemy soldier that fires a rifle at the on-foot player and rockets at the player's car when
 * either is within 20 units, and dies after a set number of hits. Update checks both distances
 * every frame and starts a firing coroutine. Fire_Time is a two-second cooldown flag that both
 * firing coroutines share, so only one shot happens at a time. OnTriggerEnter reads the player's
 * weapon from PlayerPrefs "MyGun", shrinks the health bar and counts down that weapon's hit
 * counter. When the counter hits zero, Death_Check latches to 1 and Destroy_Terrorist plays the
 * death, reports the kill and removes the object three seconds later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AI_E_C_8_1 : MonoBehaviour {
	
	Transform Player;
	float PlayerDistance;
	float CarDistance;
	Transform Target;
	GameObject Car_With_Player;
	public GameObject Gun_Model;
	public GameObject RPG_Model;
	public Transform Gun_To_Fire_Pos;
	public Transform RPG_To_Fire_Pos;
	public Material[] materials;
	/// <summary>
	/// 0 means ready to shoot and 1 means cooling down. Both Gun_To_Fire and RPG_To_Fire set it, so
	/// they never overlap.
	/// </summary>
	int Fire_Time;
	/// <summary>
	/// 0 while alive and 1 once killed; it is never reset. It blocks further hits, rifle aiming and
	/// all firing, but not the car-facing LookAt.
	/// </summary>
	int Death_Check;
	public AudioClip RPG_Fire_Sound;
	public Image HealthBar; 
	
	/// <summary>
	/// Hits from each weapon needed to kill; a hit counts down only its own weapon's counter. Each
	/// must start above zero to kill, because death is tested only for exactly zero; with Pistol =
	/// 4 the fourth pistol hit kills.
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

	/// <summary>
	/// Force for rifle bullets; rockets use 100.
	/// </summary>
	int Speed = 200;
	// Use this for initialization
	void Start () {
		Gun_Model.SetActive(true);
		RPG_Model.SetActive(false);
		GetComponentInChildren<Canvas>().enabled = false;
		// The scene must contain objects tagged Player and Target, or FindWithTag returns null and
		// reading .transform throws.
		Player = GameObject.FindWithTag("Player").transform;
		Target = GameObject.FindWithTag("Target").transform;
	}
	
	// Update is called once per frame
	void Update () {
		PlayerDistance = Vector3.Distance (Player.transform.position, transform.position);
		if (PlayerDistance < 20.0f) {
			Gun_Model.SetActive(true);
			if (Death_Check == 0) transform.LookAt(Player.transform.position);
			if(Fire_Time == 0 && Death_Check == 0){
				// A coroutine runs synchronously up to its first yield, so Fire_Time is already 1
				// when the car check below runs. With both player and car in range, only the rifle
				// fires this frame.
				StartCoroutine("Gun_To_Fire");
			}
		}
		// Looks up the player's driven car each frame by the name in the static
		// PlayAreaUIControl.DriveName; if nothing has that name the car branch is skipped.
		Car_With_Player = GameObject.Find (PlayAreaUIControl.DriveName);
		if (Car_With_Player) {
			CarDistance = Vector3.Distance (Car_With_Player.gameObject.transform.position, transform.position);
			if (CarDistance < 20.0f) {
				Gun_Model.SetActive(true);
				transform.LookAt (Car_With_Player.gameObject.transform);
				if(Fire_Time == 0 && Death_Check == 0){
					StartCoroutine("RPG_To_Fire");
				}
			}
		}
	}
	IEnumerator Gun_To_Fire() {
		AudioSource.PlayClipAtPoint (Fire_Sound, transform.position);
		GetComponent<Animation>().Play("ak47");
		// The muzzle flash is the fire point's rotation turned an extra 90 degrees about z.
		Quaternion plushRot = Quaternion.Euler (Gun_To_Fire_Pos.transform.eulerAngles.x, Gun_To_Fire_Pos.transform.eulerAngles.y, Gun_To_Fire_Pos.transform.eulerAngles.z + 90.0f);
		GameObject newMuzzleFlash = Instantiate (Resources.Load ("mozzel/Muzzle"), 
		                                        Gun_To_Fire_Pos.transform.position, 
		                                        plushRot) as GameObject;
		// The int overload of Random.Range excludes its upper bound, so the index runs from 0 to
		// Length-1; materials must hold at least one entry.
		int materialId = Mathf.RoundToInt (Random.Range (0, materials.Length));
		newMuzzleFlash.GetComponent<Renderer>().material = materials [materialId];
		GameObject tt = Instantiate (Resources.Load ("Terrorist_Bullet"), 
		                             Gun_To_Fire_Pos.transform.position, 
		                             Gun_To_Fire_Pos.transform.rotation) as GameObject;
		// Bullets aim at the Target-tagged object rather than at Player.
		tt.transform.LookAt (Target.transform);
		tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * Speed);
		// Bullets that hit nothing are removed after two seconds.
		Destroy (tt.gameObject, 2.0f);
		
		Fire_Time = 1;
		yield return new WaitForSeconds(2.0f);
		Fire_Time = 0;
	}
	IEnumerator RPG_To_Fire() {
		AudioSource.PlayClipAtPoint (RPG_Fire_Sound, transform.position);
		GetComponent<Animation>().Play("RPG");
		GameObject tt = Instantiate (Resources.Load ("Terrorist RPG Bullet"), 
		                             RPG_To_Fire_Pos.transform.position, 
		                             RPG_To_Fire_Pos.transform.rotation) as GameObject;
		tt.transform.LookAt (Car_With_Player.gameObject.transform);
		tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * 100);
		Destroy (tt.gameObject, 2.0f);
		
		Fire_Time = 1;
		yield return new WaitForSeconds(2.0f);
		Fire_Time = 0;
	}
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.tag == "Bullet" && Death_Check == 0) {
			
			if (PlayerPrefs.GetInt ("MyGun") == 0) {
				GetComponentInChildren<Canvas>().enabled = true;
				// Unity clamps Image.fillAmount to 0..1, so extra hits leave the bar at empty.
				HealthBar.fillAmount -= 0.25f; 
				StartCoroutine(Canvas_Disable_Coroutine());
				Pistol--; 
				if (Pistol == 0) {
					Death_Check = 1;
					StartCoroutine("Destroy_Terrorist");
				}
			} else if (PlayerPrefs.GetInt ("MyGun") == 1) {
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.5f; 
				StartCoroutine(Canvas_Disable_Coroutine());
				ShotGun--;
				if (ShotGun == 0) {
					Death_Check = 1;
					StartCoroutine("Destroy_Terrorist");
				}
			} else if (PlayerPrefs.GetInt ("MyGun") == 2) {
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.25f; 
				StartCoroutine(Canvas_Disable_Coroutine());
				Ak_47--;
				if (Ak_47 == 0) {
					Death_Check = 1;
					StartCoroutine("Destroy_Terrorist");
				}
			} else if (PlayerPrefs.GetInt ("MyGun") == 3) {
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.5f; 
				StartCoroutine(Canvas_Disable_Coroutine());
				Sniper--;
				if (Sniper == 0) {
					Death_Check = 1;
					StartCoroutine("Destroy_Terrorist");
				}
			} else if (PlayerPrefs.GetInt ("MyGun") == 4) {
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.2f; 
				StartCoroutine(Canvas_Disable_Coroutine());
				Single_MachineGun--;
				if (Single_MachineGun == 0) {
					Death_Check = 1;
					StartCoroutine("Destroy_Terrorist");
				}
			} else if (PlayerPrefs.GetInt ("MyGun") == 5) {
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.5f; 
				StartCoroutine(Canvas_Disable_Coroutine());
				FireGun--;
				if (FireGun == 0) {
					Death_Check = 1;
					StartCoroutine("Destroy_Terrorist");
				}
			} else if (PlayerPrefs.GetInt ("MyGun") == 6) {
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.1f; 
				StartCoroutine(Canvas_Disable_Coroutine());
				Double_MachineGun--;
				if (Double_MachineGun == 0) {
					Death_Check = 1;
					StartCoroutine("Destroy_Terrorist");
				}
			} else if (PlayerPrefs.GetInt ("MyGun") == 7) {
				GetComponentInChildren<Canvas>().enabled = true;
				// This branch never decrements RPG, so a hit with weapon 7 kills only if RPG is
				// already 0; otherwise it just empties the bar.
				HealthBar.fillAmount -= 1.0f; 
				StartCoroutine(Canvas_Disable_Coroutine());
				if (RPG == 0) {
					Death_Check = 1;
					StartCoroutine("Destroy_Terrorist");
				}
			} else if (PlayerPrefs.GetInt ("MyGun") == 9) {
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.1f; 
				StartCoroutine(Canvas_Disable_Coroutine());
				Stand_MachineGun--;
				if (Stand_MachineGun == 0) {
					Death_Check = 1;
					StartCoroutine("Destroy_Terrorist");
				}
			} 
		}
	}
	
	/// <summary>
	/// Needs a "ForSound" object with BGSound and a "CITY" object with PlayAreaUIControl.
	/// Death_Check blocks later hits, so the kill is counted once per enemy.
	/// </summary>
	IEnumerator Destroy_Terrorist() {
		GetComponent<Animation>().CrossFade("death");
		GameObject Go = GameObject.Find ("ForSound");
		BGSound Script = Go.GetComponent<BGSound>();
		Script.ManHitPlay();
		GameObject Go1 = GameObject.Find ("CITY");
		PlayAreaUIControl Script1 = Go1.GetComponent<PlayAreaUIControl>();
		Script1.Dockyard_Kill_Count ();
		// Waits three seconds so the death animation can play before the object is destroyed.
		yield return new WaitForSeconds(3.0f);
		Destroy (gameObject);
	}
	public void OnCollisionEnter(Collision col) {
		if (col.gameObject.tag == "ENEMY") {
			// This matches only the car the player is driving right now. It lowers the bar and
			// plays the death clip but leaves Death_Check and the counters alone, so the enemy
			// stays active.
			if (PlayAreaUIControl.MeDrive && col.gameObject.name == PlayAreaUIControl.DriveName ) {
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount -= 0.1f; 
				GetComponent<Animation>().Play("death");
				StartCoroutine (Canvas_Disable_Coroutine ());
			}
		}
	} 
	/// <summary>
	/// Each hit starts its own timer, so the first hit's timer can hide the canvas even if later
	/// hits came after it.
	/// </summary>
	IEnumerator Canvas_Disable_Coroutine () {
		yield return new WaitForSeconds(2.5f);
		GetComponentInChildren<Canvas> ().enabled = false;
	}
}
