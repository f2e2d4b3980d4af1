/*
 * Drives one enemy in the meeting scene that waits until the player or the player's car comes
 * within 20 units, then chases, aims and fires on a two-second cooldown. Update measures distances
 * every frame, starts the Gun_To_Fire coroutine and steers the NavMeshAgent, either to the driven
 * car or to one of five follow points around the player. Bullet triggers drain HealthBar and count
 * down a per-weapon hit counter chosen by the "MyGun" preference. Death can come from that counter
 * or from an empty bar, and Destroy_Terrorist reports the kill and removes the object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class AI_Mafia_meeting : MonoBehaviour
{
	private Transform Player;
	private float PlayerDistance;
	private float CarDistance;
	private Transform Target;
	private GameObject Car_With_Player;
	public Transform Gun_To_Fire_Pos;
	public Transform RPG_To_Fire_Pos;
	public Material[] materials;
	private int Fire_Time;
	public int Death_Check;
	public NavMeshAgent Agent;
	public AudioClip RPG_Fire_Sound;
	public int WhoI;
	private int Ani_Check;
	public Image HealthBar;
	public int Pistol;
	public int ShotGun;
	public int Ak_47;
	public int Single_MachineGun;
	public int Double_MachineGun;
	public int FireGun;
	public int RPG;
	public int Sniper;
	private int Speed = 200;
	public GameObject Gun_Model;
	public GameObject RPG_Model;
	/// <summary>
	/// Static, so it is shared by every instance: once any enemy sees the player in range it
	/// becomes 1, and Update never sets it back, so all instances keep chasing. Start resets it to
	/// 0 for the scene.
	/// </summary>
	public static int RadiusCheck1 = 0;
	
	public AudioClip[] Fire_Sound;
	
	public Transform[] FollowPoint;
	private int i;
	/// <summary>
	/// Only monitoring touches this and M.
	/// </summary>
	private int Corrent_Point;
	private int M = 0;

	 void Start()
	{
		Gun_Model.SetActive(false);
		RPG_Model.SetActive(false);
		RadiusCheck1 = 0;
		GetComponentInChildren<Canvas> ().enabled = false;
		Player = GameObject.FindWithTag("Player").transform;
		Target = GameObject.FindWithTag("Target").transform;
		
		// This draw happens before the slots are refilled below. The array needs at least five
		// slots, or the assignments below throw.
		i = Random.Range(0, FollowPoint.Length);
		
		
		FollowPoint[0] = GameObject.Find("Main_Player/FollowPoint_1").transform;
		FollowPoint[1] = GameObject.Find("Main_Player/FollowPoint_2").transform;
		FollowPoint[2] = GameObject.Find("Main_Player/FollowPoint_3").transform;
		FollowPoint[3] = GameObject.Find("Main_Player/FollowPoint_4").transform;
		FollowPoint[4] = GameObject.Find("Main_Player/FollowPoint_5").transform;
		// Re-picks the follow-point index every 4 to 6 seconds for the rest of this object's life.
		StartCoroutine("Rendom_i");
	}
	
	
	void Update ()
	{
		PlayerDistance = Vector3.Distance(Player.transform.position, transform.position);
		
		if(PlayerDistance < 20)
		{
			RadiusCheck1 = 1;
			Gun_Model.SetActive(true);
			if (Death_Check == 0) transform.LookAt(Player.transform.position);
			Agent.speed = 2;
			// Fire_Time gates the rate. Gun_To_Fire sets it to 1 before its first yield, so the
			// car check below, in this same frame, sees 1 and does not start a second shot.
			if(Fire_Time==0 && Death_Check ==0 && Ani_Check == 0)
			{
				StartCoroutine("Gun_To_Fire");
			}
		}
		
		// DriveName names the car the player is in. A failed lookup leaves this null, and the car
		// checks are skipped.
		Car_With_Player = GameObject.Find(PlayAreaUIControl.DriveName);
		if (Car_With_Player)
		{
			CarDistance = Vector3.Distance(Car_With_Player.gameObject.transform.position, transform.position);
			
			if(CarDistance <20)
			{
				RadiusCheck1 = 1;
				Gun_Model.SetActive(true);
				transform.LookAt(Car_With_Player.gameObject.transform);
				// Speed 0 means the enemy stands still while shooting at a car, unlike the player
				// case, which keeps speed 2.
				Agent.speed = 0;
				if(Fire_Time==0 && Death_Check ==0 && Ani_Check == 0)
				{
					StartCoroutine("Gun_To_Fire");
				}
			}
		}
		
		if(RadiusCheck1 == 1)
		{
		
			Car_With_Player = GameObject.Find(PlayAreaUIControl.DriveName);
			if (Car_With_Player)
			{
				Agent = gameObject.GetComponent<NavMeshAgent>();
				Agent.SetDestination(Car_With_Player.transform.position); 
			}
			else
			{
				// Rendom_i draws 0 to 5, so with five points a draw of 5 lands here and is turned
				// into 0 on the next frame.
				if (i < FollowPoint.Length)
				{
					if(Death_Check==0)
					{
						GetComponent<Animation>().Play("Run");
						Agent.speed = 2;
						Agent = gameObject.GetComponent<NavMeshAgent>();
						Agent.SetDestination(FollowPoint[i].transform.position);
					}
					
				}
				else
				{
					i = 0;
					
				}
				
			}
		}
		
		// This is a second route to death, besides the per-weapon counters in OnTriggerEnter.
		// Checking Death_Check first keeps Destroy_Terrorist from starting twice. The death
		// animation is replayed every frame until the object is destroyed.
		if(HealthBar.fillAmount<=0)
		{
			if(Death_Check==0)
			{
				StartCoroutine("Destroy_Terrorist");
			}
			Death_Check =1;
			Agent.speed =0;
			GetComponent<Animation>().Play("death");
		}
	}
	
	
	/// <summary>
	/// Waits five seconds, then advances Corrent_Point, clears M and switches to the walk
	/// animation.
	/// </summary>
	IEnumerator monitoring()
	{
		yield return new WaitForSeconds(5);
		Corrent_Point++;
		M = 0;
		GetComponent<Animation>().Play("walk");
	}

	/// <summary>
	/// Random.Range with integers excludes the upper bound, so each pick is 0 to 5.
	/// </summary>
	IEnumerator Rendom_i()
	{
		while (true)
		{
			yield return new WaitForSeconds(Random.Range(4, 7));
			var Ran = Random.Range(0, 6);
			i = Ran;
		}
	}


	/// <summary>
	/// Same cooldown pattern as Gun_To_Fire: the projectile gets a forward push of 100 and is
	/// removed after 2 seconds. Car_With_Player must be non-null here.
	/// </summary>
	IEnumerator RPG_To_Fire()
	{
		AudioSource.PlayClipAtPoint(RPG_Fire_Sound, transform.position);
		GetComponent<Animation>().Play("RPG");
		GameObject iTween = Instantiate(Resources.Load("Terrorist RPG Bullet"), RPG_To_Fire_Pos.transform.position, RPG_To_Fire_Pos.transform.rotation) as GameObject;
		iTween.GetComponent<Rigidbody>().AddForce(iTween.transform.forward * 100);
		transform.LookAt(Car_With_Player.gameObject.transform);
		Destroy(iTween, 2);
		Fire_Time=1;
		yield return new WaitForSeconds(2);
		Fire_Time=0;
	}
	
	IEnumerator Gun_To_Fire()
	{
		// WhoI selects the shot sound, with 1 to 5 mapping to Fire_Sound[0] to [4]. Any other
		// value fires silently.
		if(WhoI==1)
		{
			AudioSource.PlayClipAtPoint(Fire_Sound[0], transform.position);
		}
		else if(WhoI==2)
		{
			AudioSource.PlayClipAtPoint(Fire_Sound[1], transform.position);
		}
		else if(WhoI==3)
		{
			AudioSource.PlayClipAtPoint(Fire_Sound[2], transform.position);
		}
		else if(WhoI==4)
		{
			AudioSource.PlayClipAtPoint(Fire_Sound[3], transform.position);
		}
		else if(WhoI==5)
		{
			AudioSource.PlayClipAtPoint(Fire_Sound[4], transform.position);
		}
		
		GetComponent<Animation>().Play("Run");
		// The flash uses the muzzle's rotation turned 90 degrees about its z axis.
		Quaternion plushRot=Quaternion.Euler(Gun_To_Fire_Pos.transform.eulerAngles.x,Gun_To_Fire_Pos.transform.eulerAngles.y, Gun_To_Fire_Pos.transform.eulerAngles.z+90);
		var newMuzzleFlash= Instantiate(Resources.Load("mozzel/Muzzle"),Gun_To_Fire_Pos.transform.position, plushRot) as GameObject;
		// The integer Range excludes materials.Length, so the index is always valid for a
		// non-empty array. An empty array would throw.
		var materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));
		newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];
		GameObject iTween = Instantiate(Resources.Load("Terrorist_Bullet"), Gun_To_Fire_Pos.transform.position, Gun_To_Fire_Pos.transform.rotation) as GameObject;
		// The bullet is re-aimed at the "Target" object rather than keeping the muzzle's facing,
		// then pushed with force Speed (200).
		iTween.transform.LookAt(Target.transform);
		iTween.GetComponent<Rigidbody>().AddForce(iTween.transform.forward * Speed);
		Destroy(iTween, 2);
		Fire_Time=1;
		yield return new WaitForSeconds(2);
		Fire_Time=0;
	}
	
	
	/// <summary>
	/// Each hit takes 0.1 off the bar and shows it for 2.5 seconds. The "MyGun" value picks which
	/// counter drops, and death comes when that counter reaches exactly 0. A counter that starts at
	/// 0 or below never gets there this way, so only the empty-bar check in Update ends it. Values
	/// outside 0 to 7 match no branch and leave the bar untouched.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Bullet" && Death_Check==0)
		{
			if (PlayerPrefs.GetInt ("MyGun") == 0)
			{
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount -= 0.1f;
				StartCoroutine("Canvas_Disable_Coroutine");
				Pistol --;
				if(Pistol==0)
				{
					Death_Check=1;
					Agent.speed=0;
					Agent.Stop();
					StartCoroutine("Destroy_Terrorist");
					
				}
			}

			else if (PlayerPrefs.GetInt ("MyGun") == 1)
			{
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount -= 0.1f;
				StartCoroutine("Canvas_Disable_Coroutine");
				ShotGun --;
				if(ShotGun==0)
				{
					Death_Check=1;
					Agent.speed=0;
					Agent.Stop();
					StartCoroutine("Destroy_Terrorist");
					
				}
			}
			else if (PlayerPrefs.GetInt ("MyGun") == 2)
			{
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount -= 0.1f;
				StartCoroutine("Canvas_Disable_Coroutine");
				Ak_47 --;
				if(Ak_47==0)
				{
					Death_Check=1;
					Agent.speed=0;
					Agent.Stop();
					StartCoroutine("Destroy_Terrorist");
					
				}
			}
			
			else if (PlayerPrefs.GetInt ("MyGun") == 3)
			{
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount -= 0.1f;
				StartCoroutine("Canvas_Disable_Coroutine");
				Sniper --;
				if(Sniper==0)
				{
					Death_Check=1;
					Agent.speed=0;
					Agent.Stop();
					StartCoroutine("Destroy_Terrorist");
					
				}
			}
			else if (PlayerPrefs.GetInt ("MyGun") == 4)
			{
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount -= 0.1f;
				StartCoroutine("Canvas_Disable_Coroutine");
				Single_MachineGun --;
				if(Single_MachineGun==0)
				{
					Death_Check=1;
					Agent.speed=0;
					Agent.Stop();
					StartCoroutine("Destroy_Terrorist");
					
				}
			}
			
			else if (PlayerPrefs.GetInt ("MyGun") == 5)
			{
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount -= 0.1f;
				StartCoroutine("Canvas_Disable_Coroutine");
				FireGun --;
				if(FireGun==0)
				{
					Death_Check=1;
					Agent.speed=0;
					Agent.Stop();
					StartCoroutine("Destroy_Terrorist");
					
				}
			}
			else if (PlayerPrefs.GetInt ("MyGun") == 6)
			{
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount -= 0.1f;
				StartCoroutine("Canvas_Disable_Coroutine");
				Double_MachineGun --;
				if(Double_MachineGun==0)
				{
					Death_Check=1;
					Agent.speed=0;
					Agent.Stop();
					StartCoroutine("Destroy_Terrorist");
					
				}
			}
			else if (PlayerPrefs.GetInt ("MyGun") == 7)
			{
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount -= 0.1f;
				StartCoroutine("Canvas_Disable_Coroutine");
				// In this branch no counter is decremented, so death here depends on RPG already
				// being 0.
				if(RPG==0)
				{
					Death_Check=1;
					Agent.speed=0;
					Agent.Stop();
					StartCoroutine("Destroy_Terrorist");
					
				}
			}
		}
	}
	
	IEnumerator Destroy_Terrorist()
	{
		// The integer range gives 0 or 1, an even choice between the two death clips.
		var A = Random.Range(0, 2);
		if (A == 0)
		{
			GetComponent<Animation>().Play("death");
		}
		else
		{
			GetComponent<Animation>().Play("death-1");
		}
		{
			GameObject Go1=GameObject.Find("CITY");
			PlayAreaUIControl Script1 = Go1.GetComponent<PlayAreaUIControl>();
			// The kill is reported at once. The object lingers three seconds so the death clip can
			// play, then it is destroyed.
			Script1.Terrorist_Kill_Count();
			yield return new WaitForSeconds(3);
			Destroy(gameObject);
		}	
	
	}
	
	/// <summary>
	/// Hits count only from the car the player is currently driving. Ani_Check=1 blocks firing
	/// until Canvas_Disable_Coroutine clears it 2.5 seconds later.
	/// </summary>
	public void OnCollisionEnter (Collision col)
	{
		if (col.gameObject.tag == "ENEMY")
		{
			if(PlayAreaUIControl.MeDrive==true && col.gameObject.name==PlayAreaUIControl.DriveName)
			{
				Ani_Check=1;
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount -= 0.1f;
				GetComponent<Animation>().Play("death");
				StartCoroutine("Canvas_Disable_Coroutine");
			}
		}
	}
	
	/// <summary>
	/// Overlapping hits start overlapping copies. The earliest one to finish hides the bar and
	/// clears Ani_Check.
	/// </summary>
	IEnumerator Canvas_Disable_Coroutine()
	{
		yield return new WaitForSeconds(2.5f);
		Ani_Check=0;
		GetComponentInChildren<Canvas> ().enabled = false;
	}

}
