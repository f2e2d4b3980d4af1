/*
 * Moves a police unit on foot along a waypoint loop built from pathGroup's children, using
 * Transform.Translate rather than a NavMesh agent. At each waypoint it stops for the monitoring
 * coroutine's 5 second wait, and whenever the player is within 20 units it stops, faces the player
 * and fires via Terrorist_Fire. Speed and M are shared by Update and monitoring to pause and
 * resume walking. OnTriggerEnter counts weapon hits and, at zero, sets Death_Check so Update
 * returns early while Destroy_Terrorist plays the death and removes the object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;       
using UnityEngine.UI;

public class AI_Police_flour : MonoBehaviour
{
	private Transform Player;
	private Transform Target;
	private float PlayerDistance;
	public Transform Fire_Pos;
	public GameObject Terrorist_Mozzel_Pos;
	public Material[] materials;
	public int Death_Check;
	private int Fire_Time;
	private int Ani_Check=0;
	public Renderer R1;
	public Image HealthBar;
	/// <summary>
	/// Forward walking speed used by Translate; 0 while shooting, waiting at a waypoint or dying.
	/// </summary>
	private float Speed = 0.3f;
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
	public AudioClip Death_Sound;
	private List<Transform> path;
	public Transform pathGroup;
	/// <summary>
	/// Starts at 1 and wraps to 1 because GetComponentsInChildren also returns pathGroup's own
	/// transform at index 0, so the group root is never walked to.
	/// </summary>
	private int Corrent_Point = 1;
	/// <summary>
	/// 1 while waiting at a waypoint; keeps Update from resuming the walk or starting a second
	/// wait.
	/// </summary>
	private int M;


	void Start ()
	{
		GetComponentInChildren<Canvas> ().enabled = false;
		Player = GameObject.FindWithTag ("Player").transform;
		Target = GameObject.FindWithTag ("Target").transform;
		Transform[] pathTransform = pathGroup.GetComponentsInChildren<Transform> ();
		path = new List<Transform> ();
		for (int i = 0; i < pathTransform.Length; i++) {
			// Drops this unit's own transform in case it sits under pathGroup.
			if (pathTransform [i] != transform) {
				path.Add (pathTransform [i]);
			}
		}
	}

	void Update ()
	{
		// A dead unit neither moves nor turns; Destroy_Terrorist handles the rest.
		if (Death_Check == 1) {
			return;
		}
		float PlayerDistance = Vector3.Distance (Player.transform.position, transform.position);
		if (PlayerDistance < 20) {
			Speed = 0;
			transform.LookAt (Player);
			if(Fire_Time==0 && Death_Check==0){
				StartCoroutine("Terrorist_Fire");
			}
		} else if (M == 0 && Speed == 0) {
			Speed = 0.3f;
			GetComponent<Animation> ().Play ("walk");
		}
		if (Corrent_Point >= path.Count) {
			Corrent_Point = 1;
		}

		// The goal keeps this unit's own height so the turn stays horizontal, and Slerp with
		// deltaTime*3 turns gradually rather than snapping.
		Vector3 lookAtGoal = new Vector3 (path [Corrent_Point].position.x, this.transform.position.y, path [Corrent_Point].position.z);
		Vector3 direction = lookAtGoal - this.transform.position;
		this.transform.rotation = Quaternion.Slerp (this.transform.rotation, Quaternion.LookRotation (direction), Time.deltaTime * 3.0f);


		float distance = Vector3.Distance (path [Corrent_Point].transform.position, transform.position);


		// Arrival uses full 3D distance with a 0.3 threshold, about one second of walking at Speed
		// 0.3.
		if (distance < 0.3f && M==0) {
			M = 1;
			Speed = 0;
			GetComponent<Animation> ().Play ("idle");
			StartCoroutine ("monitoring");
		}


		// Movement is along local forward, so the unit walks wherever it currently faces.
		transform.Translate (Vector3.forward * Time.deltaTime * Speed);
	}
	/// <summary>
	/// After 5 seconds it advances to the next waypoint and resumes walking; if the player is still
	/// within 20 units, the next Update sets Speed back to 0.
	/// </summary>
	IEnumerator monitoring(){
		
		yield return new WaitForSeconds (5f);
		Corrent_Point++;
		Speed = 0.3f;
		M = 0;
		GetComponent<Animation> ().Play ("walk");

	}

	/// <summary>
	/// Same shot as the roaming unit, but with force 100 and a 1 second cooldown.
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
		GameObject tt = Instantiate (Resources.Load ("Terrorist_Bullet"), Fire_Pos.transform.position, Fire_Pos.transform.rotation) as GameObject;
		tt.transform.LookAt (Target.transform);
		tt.GetComponent<Rigidbody> ().AddForce (tt.transform.forward * 100.0f);
		Destroy (tt, 2f);
		Fire_Time = 1;
		yield return new WaitForSeconds (1.0f);
		Fire_Time = 0;
	}

	/// <summary>
	/// Same weapon table as the roaming unit; no agent is stopped here, because Update returns
	/// early once Death_Check is 1.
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
					Death_Check = 1;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			else if (PlayerPrefs.GetInt ("MyGun") == 7) {
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount = HealthBar.fillAmount - 1.0f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				if (RPG == 0) {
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
					Death_Check = 1;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
		}
	}
	IEnumerator Canvas_Disable_Coroutine ()
	{
		yield return new WaitForSeconds (2.5f);
		Ani_Check = 0;
		GetComponentInChildren<Canvas> ().enabled = false;

	}
	IEnumerator Destroy_Terrorist ()
	{
		// Stopping monitoring keeps a pending waypoint wait from playing the walk animation over
		// the death animation.
		StopCoroutine ("monitoring");
		Speed = 0;
		AudioSource.PlayClipAtPoint (Death_Sound, transform.position);
		GetComponent<Animation> ().Play ("death");
		GameObject Go =GameObject.Find ("CITY");
		PlayAreaUIControl Script = Go.GetComponent<PlayAreaUIControl> ();
		Script.Police_Kill_Count();
		yield return new WaitForSeconds (3f);
		Destroy (gameObject);
	}
}
