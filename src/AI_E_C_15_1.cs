/*
 * Drives an enemy that turns toward the player every frame and shoots a physics bullet at the
 * object tagged Target every two seconds. Update starts Gun_To_Fire whenever Fire_Time is 0, and
 * the coroutine keeps Fire_Time at 1 through its two-second wait. OnTriggerEnter counts Bullet
 * hits against a counter chosen by the saved MyGun value and shortens the health bar. When that
 * counter reaches zero, Death_Check becomes 1, which stops turning, firing and hit handling, and
 * Destroy_Terrorist reports the kill and removes the object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class AI_E_C_15_1 : MonoBehaviour {

	private Transform Player;
	private float PlayerDistance;
	private float CarDistance;
	private Transform Target;

	public GameObject Gun_Model;
	public GameObject RPG_Model;
	public Transform Gun_To_Fire_Pos;
	public Transform RPG_To_Fire_Pos;
	public Material[] materials;
	/// <summary>
	/// Fire_Time is 1 while a shot's cooldown runs, and 0 when Update may fire again.
	/// </summary>
	private int Fire_Time = 0;
	/// <summary>
	/// Death_Check goes from 0 to 1 only on the killing hit and never returns to 0.
	/// </summary>
	private int Death_Check = 0;


	public float MafiaHealth;
	public Image HealthBar;
	/// <summary>
	/// Each weapon counter is decremented once per hit with that weapon, and death starts only when
	/// it equals exactly 0. A counter that starts at 0 or below goes negative and never kills.
	/// </summary>
	public int Pistol;
	public int ShotGun;
	public int Ak_47;
	public int Single_MachineGun;
	public int Double_MachineGun;
	public int FireGun;
	/// <summary>
	/// RPG is only compared and never decremented, so an RPG hit kills only while this stays 0.
	/// </summary>
	public int RPG = 0;
	public int Sniper;
	public int Stand_MachineGun;

	public AudioClip Fire_Sound;


	//// 지나갈 포인트들을 위한 변수와 메시와 목적지
	private int Speed = 200;
	public Transform[] points;
	private int destPoint = 0;
	private NavMeshAgent Agent;
	private bool Stop = true;

	void Start () {

		Agent = GetComponent<NavMeshAgent>();


		Gun_Model.SetActive(true);
		RPG_Model.SetActive(false);
		GetComponentInChildren<Canvas>().enabled = false;
		Player = GameObject.FindWithTag("Player").transform;
		Target = GameObject.FindWithTag("Target").transform;
	}



	/// <summary>
	/// Visits points in order and wraps around: with three points, destPoint runs 0, 1, 2, 0. An
	/// empty array leaves the agent's destination unchanged.
	/// </summary>
	void GotoNextPoint()
	{
		if (points.Length == 0)
			return;


		Agent.destination = points[destPoint].position;
		destPoint = (destPoint + 1) % points.Length;
	}

	void Update () {

		if (Death_Check == 0) transform.LookAt(Player.transform);
		if (Fire_Time == 0 && Death_Check == 0)
		{
			StartCoroutine ("Gun_To_Fire");
		}
	}



	/// <summary>
	/// Holds the agent still in idle for two seconds, then walks at 0.5 toward the next waypoint.
	/// </summary>
	IEnumerator Stop_walk ()
	{

		Agent.speed = 0;
		GetComponent<Animation> ().CrossFade ("idle");
		yield return new WaitForSeconds (2f);
		Agent.speed = 0.5f;
		GetComponent<Animation> ().Play ("walk");
		GotoNextPoint ();
		Stop = true;
	}

	//// 공격 코루틴
	IEnumerator Gun_To_Fire ()
	{
		AudioSource.PlayClipAtPoint(Fire_Sound, transform.position);
		GetComponent<Animation> ().Play ("ak47");
		// The muzzle flash uses the fire point's rotation with 90 degrees added to its z angle.
		Quaternion plushRot = Quaternion.Euler (Gun_To_Fire_Pos.transform.eulerAngles.x, Gun_To_Fire_Pos.transform.eulerAngles.y, Gun_To_Fire_Pos.transform.eulerAngles.z + 90);
		GameObject newMuzzleFlash = Instantiate (Resources.Load ("mozzel/Muzzle"), Gun_To_Fire_Pos.transform.position, plushRot) as GameObject;
		// The int overload of Random.Range excludes its upper bound, so materialId is a valid
		// index when materials has at least one entry.
		int materialId = Mathf.RoundToInt (Random.Range (0, materials.Length));
		newMuzzleFlash.GetComponent<Renderer> ().material = materials [materialId];
		GameObject tt = Instantiate (Resources.Load ("Terrorist_Bullet"), Gun_To_Fire_Pos.transform.position, Gun_To_Fire_Pos.transform.rotation) as GameObject;
		tt.transform.LookAt (Target.transform);
		tt.GetComponent<Rigidbody> ().AddForce (tt.transform.forward * Speed);
		Destroy (tt, 2f);
		// StartCoroutine runs this body up to the first yield at once, so Fire_Time is already 1
		// when Update returns and only one shot starts per cooldown.
		Fire_Time = 1;
		yield return new WaitForSeconds (2.0f);
		Fire_Time = 0;
	}



	/// <summary>
	/// With Pistol set to 4 and a full bar, four pistol hits take the fill from 1 to 0.75, 0.5,
	/// 0.25 and 0, while the counter runs 4 to 0 and the fourth hit starts death. A MyGun value
	/// with no branch, such as 8, changes nothing.
	/// </summary>
	void OnTriggerEnter (Collider other){
		if (other.gameObject.tag == "Bullet" && Death_Check == 0) {
			if (PlayerPrefs.GetInt ("MyGun") == 0) {
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 1f / 4;
				// Every hit starts its own hide timer, so an earlier timer can hide the bar less
				// than 2.5 seconds after the latest hit.
				StartCoroutine ("Canvas_Disable_Coroutine");
				Pistol--;
				if (Pistol == 0) {
					Death_Check = 1;
					StartCoroutine ("Destroy_Terrorist");
				}
			} else if (PlayerPrefs.GetInt ("MyGun") == 1) {
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 1f / 2;
				StartCoroutine ("Canvas_Disable_Coroutine");
				ShotGun--;
				if (ShotGun == 0) {
					Death_Check = 1;
					StartCoroutine ("Destroy_Terrorist");
				}
			} else if (PlayerPrefs.GetInt ("MyGun") == 2) {
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 1f /4;
				StartCoroutine ("Canvas_Disable_Coroutine");
				Ak_47--;
				if (Ak_47 == 0) {
					Death_Check = 1;
					StartCoroutine ("Destroy_Terrorist");
				}
			} else if (PlayerPrefs.GetInt ("MyGun") == 3) {
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 1f /2;
				StartCoroutine ("Canvas_Disable_Coroutine");
				Sniper--;
				if (Sniper == 0) {
					Death_Check = 1;
					StartCoroutine ("Destroy_Terrorist");
				}
			} else if (PlayerPrefs.GetInt ("MyGun") == 4) {
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 1f / 5;
				StartCoroutine ("Canvas_Disable_Coroutine");
				Single_MachineGun--;
				if (Single_MachineGun == 0) {
					Death_Check = 1;
					StartCoroutine ("Destroy_Terrorist");
				}
			} else if (PlayerPrefs.GetInt ("MyGun") == 5) {
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 1f / 2;
				StartCoroutine ("Canvas_Disable_Coroutine");
				FireGun--;
				if (FireGun == 0) {
					Death_Check = 1;
					StartCoroutine ("Destroy_Terrorist");
				}
			} else if (PlayerPrefs.GetInt ("MyGun") == 6) {
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 1f / 10;
				StartCoroutine ("Canvas_Disable_Coroutine");
				Double_MachineGun--;
				if (Double_MachineGun == 0) {
					Death_Check = 1;
					StartCoroutine ("Destroy_Terrorist");
				}
			} else if (PlayerPrefs.GetInt ("MyGun") == 7) {
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount -= 1f / 1;
				StartCoroutine ("Canvas_Disable_Coroutine");
				if (RPG == 0)
				{
					Death_Check = 1;
					StartCoroutine ("Destroy_Terrorist");
				}
			} else if (PlayerPrefs.GetInt ("MyGun") == 9) {
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 1f / 10;
				StartCoroutine ("Canvas_Disable_Coroutine");
				Stand_MachineGun--;
				if (Stand_MachineGun == 0) {
					Death_Check = 1;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
		}
	}



	//// 사망 코루틴
	IEnumerator Destroy_Terrorist ()
	{

		// After the kill is reported to the ForSound and CITY objects, the object stays for three
		// seconds before it is destroyed.
		Agent.Stop();
		GetComponent<Animation> ().Play ("death");
		GameObject Go = GameObject.Find ("ForSound");
		BGSound Script = Go.GetComponent<BGSound> ();
		Script.ManHitPlay ();
		GameObject Go1 = GameObject.Find ("CITY");
		PlayAreaUIControl Script1 = Go1.GetComponent<PlayAreaUIControl> ();
		Script1.Dockyard_Kill_Count ();
		yield return new WaitForSeconds (3.0f);
		Destroy (gameObject);
	}



	IEnumerator Canvas_Disable_Coroutine ()
	{
		yield return new WaitForSeconds (2.5f);
		GetComponentInChildren<Canvas>().enabled = false;
	}
}
