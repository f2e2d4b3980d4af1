/*
 * Drives an enemy that acts only while the player is within 15 units. In that range it turns
 * toward the player, fires a bullet at the object tagged "Target" every two seconds, and runs by
 * NavMeshAgent to one of five follow points under Main_Player. A background coroutine picks a new
 * follow point index every four to six seconds. A trigger from an object tagged "Bullet" lowers a
 * hit counter chosen by the "MyGun" PlayerPrefs value and shrinks a health bar, which is shown
 * briefly on a child Canvas. When that counter reaches zero, Death_Check latches to 1, and a
 * coroutine plays the death animation, reports the kill and destroys the object after three
 * seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class AI_E_C_23_1 : MonoBehaviour
{
	Transform Player;
	float PlayerDistance;
	float CarDistance;
	Transform Target;
	/// <summary>
	/// Set to 1 while Gun_To_Fire's two-second cooldown runs and 0 otherwise; Update starts a new
	/// shot only at 0.
	/// </summary>
	int Fire_Time = 0;
	/// <summary>
	/// 0 while alive; set to 1 on death and never cleared, it stops aiming, firing, moving and all
	/// further hit handling.
	/// </summary>
	int Death_Check = 0;
	
	public GameObject Gun_Model;
	public GameObject RPG_Model;
	public Transform Gun_To_Fire_Pos;
	public Transform RPG_To_Fire_Pos;
	public Material[] materials;

	public float MafiaHealth;
	public Image HealthBar;
	/// <summary>
	/// Each counter is decremented only by hits from its own weapon, so hits from different weapons
	/// never add together; death needs one counter to land exactly on 0.
	/// </summary>
	public int Pistol;  //0
	public int ShotGun; //1
	public int Ak_47;   //2
	public int Single_MachineGun; //4
	public int Double_MachineGun; //6
	public int FireGun; //5
	public int RPG; //7
	public int Sniper;  //3
	public int Stand_MachineGun; //9
	public AudioClip Fire_Sound;
	/// <summary>
	/// Magnitude of the single AddForce push given to each spawned bullet.
	/// </summary>
	int Speed = 200;
	
	/// <summary>
	/// Start overwrites slots 0 to 4, so the inspector array needs at least five entries.
	/// </summary>
	public Transform[] FollowPoint; // 여러 목표 지점
	/// <summary>
	/// Index of the current destination in FollowPoint; written by Start and Rendom_i, and reset to
	/// 0 by Update when out of range.
	/// </summary>
	int i;
	NavMeshAgent Agent;
	
	void Start()
	{
		Agent = GetComponent<NavMeshAgent>();
		
		Gun_Model.SetActive(true);
		RPG_Model.SetActive(false);
		GetComponentInChildren<Canvas>().enabled = false;
		Player = GameObject.FindWithTag ("Player").transform;
		Target = GameObject.FindWithTag ("Target").transform;
		
		// The int overload of Random.Range excludes the upper bound, so this gives 0 to Length-1.
		i = Random.Range (0, FollowPoint.Length); //Rendom i
	
		// Main_Player 하위의 자식 오브젝트를 각각 대입
		FollowPoint[0] = GameObject.Find ("Main_Player/FollowPoint_1").transform;
		FollowPoint[1] = GameObject.Find ("Main_Player/FollowPoint_2").transform;
		FollowPoint[2] = GameObject.Find ("Main_Player/FollowPoint_3").transform;
		FollowPoint[3] = GameObject.Find ("Main_Player/FollowPoint_4").transform;
		FollowPoint[4] = GameObject.Find ("Main_Player/FollowPoint_5").transform;
		
		// Runs for the object's lifetime, re-rolling i on a timer.
		StartCoroutine ("Rendom_i");
	}
	
	void Update()
	{
		// Measured every frame; beyond 15 units nothing below runs, so no shots fire and the agent
		// keeps its last destination.
		PlayerDistance = Vector3.Distance(Player.transform.position,transform.position);
		
		if (PlayerDistance < 15)
		{
			if (Death_Check == 0) transform.LookAt (Player.transform); // 바라보게
		
			if (Fire_Time == 0 && Death_Check == 0) 
			{
				// Gun_To_Fire sets Fire_Time to 1 before its first yield, inside this call, so
				// only one shot starts per cooldown even though Update runs every frame.
				StartCoroutine("Gun_To_Fire");
			}
			
			// 만약 i가 배열 범위 안에 있다면 아래 수행
			if ( i < FollowPoint.Length )
			{
				if (Death_Check == 0)
				{
					// The animation and destination are reissued every in-range frame, so the
					// agent tracks the follow point as Main_Player moves.
					GetComponent<Animation>().Play("Run");
					Agent.speed = 1.5f;
					Agent = gameObject.GetComponent<NavMeshAgent>();
					Agent.SetDestination( FollowPoint[i].transform.position );
				}
			}
			else
			{ i = 0; }
		}
	}
	
	IEnumerator Rendom_i()
	{
		while(true)
		{
			// The int overload yields 4, 5 or 6 seconds.
			yield return new WaitForSeconds( Random.Range (4, 7) );
			// Yields 0 to 5; with five follow points, 5 is out of range and Update maps it to 0,
			// so point 0 comes up twice as often (2 in 6).
			int a = Random.Range(0,6);
			i = a;
		}
	}
	
	IEnumerator Gun_To_Fire()
	{
		AudioSource.PlayClipAtPoint(Fire_Sound, transform.position);
		GetComponent<Animation>().Play("ak47");
		// The muzzle flash copies the fire point's rotation plus 90 degrees about z.
		Quaternion plushRot = Quaternion.Euler(Gun_To_Fire_Pos.transform.eulerAngles.x, Gun_To_Fire_Pos.transform.eulerAngles.y, Gun_To_Fire_Pos.transform.eulerAngles.z+90);
		GameObject newMuzzleFlash = Instantiate(Resources.Load("mozzel/Muzzle"), Gun_To_Fire_Pos.transform.position, plushRot) as GameObject;
		
		// The int Range already excludes materials.Length, so materialId is a valid index and
		// RoundToInt leaves it unchanged; materials must hold at least one entry.
		int materialId = Mathf.RoundToInt(Random.Range ( 0, materials.Length));
		newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];
		
		// The bullet spawns at the fire point, is then turned toward Target rather than the
		// player, pushed once, and removed after two seconds.
		GameObject tt = Instantiate(Resources.Load("Terrorist_Bullet"), Gun_To_Fire_Pos.transform.position, Gun_To_Fire_Pos.transform.rotation) as GameObject;
		tt.transform.LookAt ( Target.transform);
		tt.GetComponent<Rigidbody>().AddForce ( tt.transform.forward * Speed);
		Destroy (tt, 2.0f );
		
		Fire_Time = 1;
		yield return new WaitForSeconds( 2.0f );
		Fire_Time = 0;
	}
	
	void OnTriggerEnter (Collider other) 
	{	
		// Only objects tagged "Bullet" count, and only while the enemy is alive.
		if ( other.gameObject.tag == "Bullet" && Death_Check == 0)
		{
			// The branch is chosen by "MyGun" at the moment of the hit; a value with no branch,
			// such as 8, changes nothing. Example: MyGun 2 with Ak_47 at 3 takes three hits, and
			// the bar goes 1 → 0.75 → 0.5 → 0.25.
			if (PlayerPrefs.GetInt("MyGun") == 0)
			{
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.25f;
				// Every hit starts another hide timer, and earlier ones keep running, so during a
				// burst the canvas hides two seconds after the first hit.
				StartCoroutine ("Canvas_Disable_Coroutine");
				
				Pistol = Pistol - 1;
				if( Pistol == 0)
				{
					Death_Check = 1;
					Agent.speed = 0.0f;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			else
			if (PlayerPrefs.GetInt("MyGun") == 1)
			{
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.5f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				
				ShotGun = ShotGun - 1;
				if( ShotGun == 0)
				{
					Death_Check = 1;
					Agent.speed =0.0f;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			else
			if (PlayerPrefs.GetInt("MyGun") == 2)
			{
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.25f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				
				Ak_47 = Ak_47 - 1;
				if( Ak_47 == 0)
				{
					Death_Check = 1;
					Agent.speed = 0.0f;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			else
			if (PlayerPrefs.GetInt("MyGun") == 3)
			{
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.5f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				
				Sniper = Sniper - 1;
				if( Sniper == 0)
				{
					Death_Check = 1;
					Agent.speed = 0.0f;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			else
			if (PlayerPrefs.GetInt("MyGun") == 4)
			{
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.2f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				
				Single_MachineGun = Single_MachineGun - 1;
				if( Single_MachineGun == 0)
				{
					Death_Check = 1;
					Agent.speed = 0.0f;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			else
			if (PlayerPrefs.GetInt("MyGun") == 5)
			{
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.5f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				
				FireGun = FireGun - 1;
				if( FireGun == 0) 
				{
					Death_Check = 1;
					Agent.speed = 0.0f;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			else 
			if (PlayerPrefs.GetInt("MyGun") == 6)
			{
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.1f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				
				Double_MachineGun = Double_MachineGun - 1;
				if( Double_MachineGun == 0) 
				{
					Death_Check = 1;
					Agent.speed = 0.0f;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			
			else
			if (PlayerPrefs.GetInt("MyGun") == 7)
			{
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 1.0f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				
				if( RPG == 0) 
				{
					Death_Check = 1;
					Agent.speed = 0.0f;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
			else
			if (PlayerPrefs.GetInt("MyGun") == 9)
			{
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.1f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				
				Stand_MachineGun = Stand_MachineGun - 1;
				if( Stand_MachineGun == 0) 
				{
					Death_Check = 1;
					Agent.speed = 0.0f;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
		}
		
		
		
	}
	
	IEnumerator Destroy_Terrorist()
	{
		// Stops the agent; the sound and kill report need objects named "ForSound" and "CITY" with
		// those components.
		Agent.Stop();
		GetComponent<Animation>().Play ("death");
		GameObject Go = GameObject.Find("ForSound");
		BGSound Script = Go.GetComponent<BGSound>();
		Script.ManHitPlay();
		GameObject Go1= GameObject.Find("CITY");
		PlayAreaUIControl Script1 = Go1.GetComponent<PlayAreaUIControl>();
		Script1.Dockyard_Kill_Count();
		// The delay lets the death animation play before the object is removed.
		yield return new WaitForSeconds( 3.0f );
		Destroy (gameObject);
	}
	
	IEnumerator Canvas_Disable_Coroutine()
	{
		// Hides the health bar canvas shown by OnTriggerEnter.
		yield return new WaitForSeconds(2.0f);
		GetComponentInChildren<Canvas>().enabled=false;
	}
}
