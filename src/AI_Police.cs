/*
 * Runs a police officer's patrol, chase and shooting on a NavMeshAgent and handles its damage and
 * death. Start caches the player and target, then fills the FollowPoint slots from the player's
 * child points and the waypoint slots from the route chosen by WhoI. Each Update fires when the
 * player or the driven car is within 20 units, then either chases or patrols depending on the
 * static RadiusCheck. Hits lower the health bar; Death_Check and Ani_Check stop firing while the
 * officer is dead or knocked down.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class AI_Police : MonoBehaviour
{

	private Transform Player;
	private float PlayerDistance;
	private float CarDistance;
	private GameObject Car_With_Player;
	
	public Transform Fire_Pos;
	// Terrorist M/z Pos
	public GameObject Terrorist_Mozzel_Pos;
	// Terrorist M/z Texture
	public Material[] materials;
	
	/// <summary>
	/// Chooses the route in Start: 1 to 4 fill two waypoint slots and 5 and 6 fill five, so the
	/// inspector array must be at least that long; other values leave the array as the inspector
	/// set it.
	/// </summary>
	public int WhoI;
	
	// 순찰 Point Array
	public Transform[] waypoint;
	private int Fire_Time;
	// Terrorist가 죽었는지 확인
	public int Death_Check;
	// 현재 순찰 길 순서
	private int Corrent_Point;
	// 차에 치일 시 Ani_Check = 1, 에니메이션을 끊어 주어 맞는 Ani 보여주기
	private int Ani_Check;
	public NavMeshAgent Agent;
	public Renderer R1;
	public Image HealthBar;

	public Transform[] FollowPoint;
	private int i;
	
	/// <summary>
	/// Hits left for each weapon; the branch for the player's current gun takes one off, and the
	/// officer dies when its counter reaches exactly 0.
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

	/// <summary>
	/// Static, so all officers share it: once any officer comes within 20 units of the player or
	/// the car it becomes 1, this class never sets it back to 0, and every officer stops
	/// patrolling.
	/// </summary>
	public static int RadiusCheck = 0;

	private Transform Target;

	public AudioClip Fire_Sound;
	public AudioClip Death_Sound;
	public AudioClip Hit_Sound;

	void Start ()
	{
        
		// UI
	    GetComponentInChildren<Canvas>().enabled = false;
		Player = GameObject.FindWithTag("Player").transform;
		Target = GameObject.FindWithTag("Target").transform;
		
		//Police Random Environment
		i = UnityEngine.Random.Range(0,FollowPoint.Length);	 
		//enemy Target Follow 
		FollowPoint [0] = GameObject.Find("Main_Player/FollowPoint_1").transform;
		// FollowPoint needs at least five slots; the points are children of Main_Player, so
		// chasing officers head for spots around the player.
		FollowPoint [1] = GameObject.Find("Main_Player/FollowPoint_2").transform;
		FollowPoint [2] = GameObject.Find("Main_Player/FollowPoint_3").transform;
		FollowPoint [3] = GameObject.Find("Main_Player/FollowPoint_4").transform;
		FollowPoint [4] = GameObject.Find("Main_Player/FollowPoint_5").transform;
		
		//Terrorist 순찰 Point
		if (WhoI == 1) {	
			waypoint[0] = GameObject.Find("Police Point/E 1-1").transform;			
			waypoint[1] = GameObject.Find("Police Point/E 1-2").transform;
		}
		if (WhoI == 2) {	
			waypoint[0] = GameObject.Find("Police Point/E 2-1").transform;			
			waypoint[1] = GameObject.Find("Police Point/E 2-2").transform;
		}
		if (WhoI == 3) {	
			waypoint[0] = GameObject.Find("Police Point/E 3-1").transform;			
			waypoint[1] = GameObject.Find("Police Point/E 3-2").transform;
		}
		if (WhoI == 4) {	
			waypoint[0] = GameObject.Find("Police Point/E 4-1").transform;			
			waypoint[1] = GameObject.Find("Police Point/E 4-2").transform;
		}
		if (WhoI == 5) {	
			waypoint[0] = GameObject.Find("Police Point/E 5-1").transform;
			waypoint[1] = GameObject.Find("Police Point/E 5-2").transform;
			waypoint[2] = GameObject.Find("Police Point/E 5-3").transform;		
			waypoint[3] = GameObject.Find("Police Point/E 5-4").transform;			
			waypoint[4] = GameObject.Find("Police Point/E 5-5").transform;
		}
		if (WhoI == 6) {
			waypoint[0] = GameObject.Find("Police Point/E 6-1").transform;
			waypoint[1] = GameObject.Find("Police Point/E 6-2").transform;
			waypoint[2] = GameObject.Find("Police Point/E 6-3").transform;		
			waypoint[3] = GameObject.Find("Police Point/E 6-4").transform;			
			waypoint[4] = GameObject.Find("Police Point/E 6-5").transform;
		}
		
		//랜덤 함수 실행
		StartCoroutine("Rendom_i");
	}
	
	void Update ()
	{  
		// Terrorist(Target) 범위 
		float dist = Vector3.Distance(Player.transform.position, transform.position);
		// Police Attack와 Found Rendom를 구분
		if (dist < 20)
		{	
			RadiusCheck = 1;
			Agent.speed = 2;
			if (Death_Check == 0) transform.LookAt(Player);
			// Fire_Time == 0 한번만 실행 하고 넘오 가는 역활, Death_Check == 0 Police가 살아있다.
			if (Fire_Time == 0 && Death_Check == 0 && Ani_Check == 0)
			{
				StartCoroutine("Terrorist_Fire");
			}
		}
		else if(RadiusCheck == 1 && Death_Check == 0 && Ani_Check == 0)
		{
            GetComponent<Animation>().Play("Run");
		}

        // The car is looked up by name every frame, so it is found only while an object named by
        // DriveName exists.
        Car_With_Player = GameObject.Find(PlayAreaUIControl.DriveName);
		if (Car_With_Player) {
			
			CarDistance = Vector3.Distance (Car_With_Player.gameObject.transform.position, transform.position);

			// Car_With_Player Radius
			if (CarDistance < 20) {
				
				RadiusCheck = 1;
				// The car block runs after the player block, so when both are in range the car
				// wins and the officer stands still to shoot. Fire_Time is set to 1 before the
				// player coroutine's first yield, so only one shot is fired in such a frame.
				Agent.speed = 0;
				transform.LookAt (Car_With_Player.gameObject.transform);
				
				if (Fire_Time == 0 && Death_Check == 0 && Ani_Check == 0) {
					
					StartCoroutine ("Terrorist_Fire_To_Car");
				}
			} else if (RadiusCheck == 1 && Death_Check == 0 && Ani_Check == 0) {
				Agent.speed = 2;
				GetComponent<Animation> ().Play ("Run");
			}
		}

		//Terrorist의 Target이 Car_With_Player이면 Car_With_Player를 Track 한다.
		if (RadiusCheck == 1) {

            Car_With_Player = GameObject.Find(PlayAreaUIControl.DriveName);
			// Car_With_Player가 소환 되면
			if (Car_With_Player) {
                if (Death_Check == 0)
                {
                    GetComponent<Animation>().Play("Run");
                    Agent.SetDestination(Car_With_Player.transform.position);
                }
			}
		    //랜덤으로 Followpoint을 Follow한다.
            else if (i < FollowPoint.Length)
            {
                if (Death_Check == 0)
                {
                    GetComponent<Animation>().Play("Run");
                    Agent.speed = 2;
                    Agent.SetDestination(FollowPoint[i].transform.position);
                }
            }
            else
            {
                // Rendom_i can pick 5; with five FollowPoints that index fails the check above, so
                // this frame sets no destination and i goes back to 0.
                i = 0;
            }
        }
        

		//위에 검사해서 RadiusCheck이 0이면 순찰.
		if (RadiusCheck == 0 && Death_Check == 0) {
			// waypoint[Corrent_Point].transform.position : 순찰 경로, Corrent_Point는 순찰 루트 순서 
			// 현재 위치에서 순찰지점 거리 < 1 되면 다음 순찰 지점으로 이동
			float dist12 = Vector3.Distance(waypoint[Corrent_Point].transform.position, transform.position);
			// Example: on a two-point route, getting within 1 unit of waypoint 1 makes
			// Corrent_Point 2, which the check below wraps back to 0.
			if (dist12 < 1) {
				Corrent_Point++;
			}
			// Corrent_Point > waypoint.Length(Corrent_Point는 순서가 되면 현재 순서에 1이더해 지는데 만약 순서가 초과하면)
			if (Corrent_Point >= waypoint.Length) {
				Corrent_Point = 0;
			}
			// Terrorist가 움직이는 
			Agent.SetDestination(waypoint[Corrent_Point].transform.position);
		}
	}
	
	IEnumerator Rendom_i ()
	{
		while (true) {	
			// Every 5 seconds a new index from 0 to 5 is chosen, so chasing officers keep
			// switching which spot around the player they head for.
			yield return new WaitForSeconds(5);
			int aa = UnityEngine.Random.Range(0,6);
			i = aa;
		}
	}

	IEnumerator Terrorist_Fire()
	{	//Sound
		GameObject Go = GameObject.Find("ForSound");
		BGSound Script = Go.GetComponent<BGSound>();
		Script.Pistol_Sound_Effect();

		
		GetComponent<Animation>().Play("Run");
		
		//Terrorist_Mozzel_Pos에서 Terrorist_Mozzel_Pos.transform.position, rot 할당 하고 Terrorist_Mozzel_Pos에 Child로 들어감.
		var plushRot = Quaternion.Euler(Terrorist_Mozzel_Pos.transform.eulerAngles.x, Terrorist_Mozzel_Pos.transform.eulerAngles.y, Terrorist_Mozzel_Pos.transform.eulerAngles.z + 90);
		GameObject newMuzzleFlash = Instantiate(Resources.Load("mozzel/Muzzle"), Terrorist_Mozzel_Pos.transform.position, plushRot) as GameObject;
		// The int overload returns 0 to materials.Length - 1, so RoundToInt changes nothing and
		// any material in the array can be picked.
		var materialId = UnityEngine.Mathf.RoundToInt(UnityEngine.Random.Range(0, materials.Length));
		newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];

        GameObject tt = Instantiate (Resources.Load ("Terrorist_Bullet"), Fire_Pos.transform.position, Fire_Pos.transform.rotation) as GameObject;
		
		// The bullet is aimed at the Target-tagged object cached in Start, not at Player, and it
		// is destroyed after 2 seconds whether or not it hits.
		tt.transform.LookAt (Target.transform);
		tt.GetComponent<Rigidbody>().AddForce (tt.transform.forward * 100);
		
		Destroy (tt, 2);
		
		Fire_Time = 1;
		yield return new WaitForSeconds (1);
		//Terrorist Fire MotionTime
		Fire_Time = 0;
	}

	IEnumerator Terrorist_Fire_To_Car()
	{
		AudioSource.PlayClipAtPoint (Fire_Sound, transform.position);

		GetComponent<Animation> ().Play ("Run");

		//Terrorist_Mozzel_Pos에서 Terrorist_Mozzel_Pos.transform.position, rot 할당 하고 Terrorist_Mozzel_Pos에 Child로 들어감.
		var plushRot = Quaternion.Euler(Terrorist_Mozzel_Pos.transform.eulerAngles.x, Terrorist_Mozzel_Pos.transform.eulerAngles.y, Terrorist_Mozzel_Pos.transform.eulerAngles.z + 90);
		GameObject newMuzzleFlash = Instantiate(Resources.Load("mozzel/Muzzle"), Terrorist_Mozzel_Pos.transform.position, plushRot) as GameObject;
		var materialId = UnityEngine.Mathf.RoundToInt(UnityEngine.Random.Range(0, materials.Length));
		newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];


		GameObject tt = Instantiate (Resources.Load ("Terrorist_Bullet"), Fire_Pos.transform.position, Fire_Pos.transform.rotation) as GameObject;

		tt.transform.LookAt (Car_With_Player.gameObject.transform);
		tt.GetComponent<Rigidbody>().AddForce (tt.transform.forward * 100);

		Destroy (tt, 2);
		
		Fire_Time = 1;
		// Shots at the car come 2 seconds apart, twice the interval used against the player.
		yield return new WaitForSeconds (2);
		
		Fire_Time = 0;
	}

	void OnTriggerEnter (Collider other)
	{
		// Each branch below matches the gun index in PlayerPrefs MyGun: it shows the canvas,
		// lowers the bar, schedules hiding it and takes one from that gun's counter; indexes 8 and
		// above 9 do nothing.
		if (other.gameObject.tag == "Bullet" && Death_Check == 0) {
            //Pistol
			if (PlayerPrefs.GetInt ("MyGun") == 0) {
                GetComponentInChildren<Canvas>().enabled = true;
				// The bar and the counter are separate: a quarter per pistol hit empties the bar
				// after four hits, but death follows only the Pistol counter.
				HealthBar.fillAmount += -0.25f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				Pistol -= 1;
				if (Pistol == 0) {
					Agent.speed = 0;
					Agent.Stop ();
					Death_Check = 1;
					StartCoroutine ("Destroy_Terrorist");
				}
			}
            //Shotgun
			if (PlayerPrefs.GetInt ("MyGun") == 1) {
                GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount += -0.5f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				ShotGun -= 1;
				if (ShotGun == 0) {
					Agent.speed = 0;
					Agent.Stop ();
					Death_Check = 1;

					StartCoroutine ("Destroy_Terrorist");
				}
			}
            //Ak47
			if (PlayerPrefs.GetInt ("MyGun") == 2) {
                GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount += -0.25f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				Ak_47 -= 1;
				if (Ak_47 == 0) {
					Agent.speed = 0;
					Agent.Stop ();
					Death_Check = 1;

					StartCoroutine ("Destroy_Terrorist");
				}
			}
            //Sniper
			if (PlayerPrefs.GetInt ("MyGun") == 3) {
                GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount += -0.5f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				Sniper -= 1;
				if (Sniper == 0) {
					Agent.speed = 0;
					Agent.Stop ();
					Death_Check = 1;

					StartCoroutine ("Destroy_Terrorist");
				}
			}
            //Single_Machine_Gun
			if (PlayerPrefs.GetInt ("MyGun") == 4) {
                GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount += -0.2f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				Single_MachineGun -= 1;
				if (Single_MachineGun == 0) {
					Agent.speed = 0;
					Agent.Stop ();
					Death_Check = 1;

					StartCoroutine ("Destroy_Terrorist");
				}
			}

            //Freeze Shot
			if (PlayerPrefs.GetInt ("MyGun") == 5) {
                GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount += -0.5f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				FireGun -= 1;
				if (FireGun == 0) {
					Agent.speed = 0;
					Agent.Stop ();
					Death_Check = 1;

					StartCoroutine ("Destroy_Terrorist");
				}
			}
            //Machine Gun
			if (PlayerPrefs.GetInt ("MyGun") == 6) {
                GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount += -0.1f;
				StartCoroutine ("Canvas_Disable_Coroutine");	
				Double_MachineGun -= 1;
				if (Double_MachineGun == 0) {
					Agent.speed = 0;
					Agent.Stop ();
					Death_Check = 1;

					StartCoroutine ("Destroy_Terrorist");
				}
			}
            //RPG
			if (PlayerPrefs.GetInt ("MyGun") == 7) {
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount += -1f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				// RPG is not decremented here, so this branch kills only when the RPG field is
				// already 0; the full bar drop empties the bar in one hit either way.
				if (RPG == 0) {
					Agent.speed = 0;
					Agent.Stop ();
					Death_Check = 1;

					StartCoroutine ("Destroy_Terrorist");
				}
			}
            //Stand_Machine_Gun
			if (PlayerPrefs.GetInt ("MyGun") == 9) {
                GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount += -0.1f;
				StartCoroutine ("Canvas_Disable_Coroutine");	
				Stand_MachineGun -= 1;
				if (Stand_MachineGun == 0) {
					Agent.speed = 0;
					Agent.Stop ();
					Death_Check = 1;

					StartCoroutine ("Destroy_Terrorist");
				}
			}
		}
	}

    public void OnCollisionEnter(Collision col)
    {   
        if (col.gameObject.tag == "ENEMY" && PlayAreaUIControl.MeDrive && col.gameObject.name == PlayAreaUIControl.DriveName)
        {
            // Ani_Check 1 stops Update from starting new shots until Canvas_Disable_Coroutine
            // clears it 2.5 seconds later. A car hit lowers only the bar, by a fifth, and changes
            // no weapon counter, so it never starts Destroy_Terrorist.
            Ani_Check = 1;
            Agent.speed = 0;
            GetComponentInChildren<Canvas>().enabled = true;
            HealthBar.fillAmount += -0.2f;
            GetComponent<Animation>().Play("death");
            AudioSource.PlayClipAtPoint(Hit_Sound, transform.position);
            StartCoroutine("Canvas_Disable_Coroutine");

        }
    }

	IEnumerator Canvas_Disable_Coroutine()
	{
		// Every hit starts its own timer, so when hits overlap the first timer to finish hides the
		// canvas, clears Ani_Check and sets speed to 1.
		yield return new WaitForSeconds (2.5f);
		Ani_Check = 0;
		Agent.speed = 1f;
		GetComponentInChildren<Canvas>().enabled = false;
	}

	//Police가 죽었을 경우
	IEnumerator Destroy_Terrorist ()
	{     
		//Sound
        AudioSource.PlayClipAtPoint(Death_Sound, transform.position);

        //Death motion
        int A = UnityEngine.Random.Range(0, 2);
        // Random.Range(0, 2) returns 0 or 1, so each death clip has an equal chance.
        if (A == 0)
        { GetComponent<Animation>().Play("death");}
        else
        { GetComponent<Animation>().Play("death-1");}

        GameObject Go = GameObject.Find("CITY");
        PlayAreaUIControl Script = Go.GetComponent<PlayAreaUIControl>();
        // The kill is reported to the PlayAreaUIControl on the object named CITY; the 3 second
        // wait then lets the death clip play before the object is removed.
        Script.Police_Kill_Count();

        yield return new WaitForSeconds(3);
		Destroy(gameObject);

	}
}
