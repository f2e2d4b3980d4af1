/*
 * Drives one enemy that walks a loop of four scene points with a NavMeshAgent and pauses two
 * seconds at each point. When the player comes within 20 units, it stands still and shoots
 * instead. Update chooses between the two modes every frame and hands the timed parts to
 * coroutines: Stop_walk handles the pause, and Gun_To_Fire fires one shot and holds a two-second
 * cooldown. OnTriggerEnter counts bullet hits against the counter for the weapon in the saved
 * MyGun preference. When that counter reaches zero, Death_Check freezes aiming and firing, and
 * Destroy_Terrorist reports the kill and removes the object.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class AI_E_C_1_1 : MonoBehaviour
{
	private Transform Player;
	private float PlayerDistance;
	private float  CarDistance;
	private Transform Target; //총알의 타겟이 되는
	/// <summary>
	/// Shot cooldown flag. At 0, Update may start a new Gun_To_Fire; it stays 1 while that
	/// coroutine waits out its two seconds.
	/// </summary>
	private int Fire_Time; 
	/// <summary>
	/// Stays 0 while alive and becomes 1 once a hit counter reaches zero. After that, aiming,
	/// firing, patrol pauses and hit handling all stop.
	/// </summary>
	private int Death_Check;
	public GameObject Gun_Model;
	public GameObject RPG_Model;
	public Transform Gun_To_Fire_Pos;      //총알을 방사시키는 오브젝트
	public Transform RPG_To_Fire_Pos; //총알을 방사시키는 오브젝트
	public Material[] materials;            // Materials of muzzles   
	public float MafiaHealth;
	public Image HealthBar;
	/// <summary>
	/// Hits needed to kill, one counter per weapon. OnTriggerEnter decrements only the counter that
	/// matches MyGun, so with Pistol = 4 the fourth pistol hit starts the death sequence.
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

    public Transform[] points;
    /// <summary>
    /// Index of the next patrol point that GotoNextPoint sends the agent to. It wraps modulo
    /// points.Length.
    /// </summary>
    private int destPoint = 0;
	/// <summary>
	/// Force applied to each spawned bullet's Rigidbody along its forward axis.
	/// </summary>
	private int Speed = 200;
	/// <summary>
	/// True while walking. It is cleared for the length of Stop_walk so that Update does not start
	/// a second pause on later frames while the agent still sits at the point.
	/// </summary>
	private bool Stop = true;
	private NavMeshAgent Agent;

	void Start()
    {
		Agent = GetComponent<NavMeshAgent>();
		Gun_Model.SetActive(true);
		RPG_Model.SetActive(false);
		GetComponentInChildren<Canvas>().enabled = false;
		Player = GameObject.FindWithTag("Player").transform;
		Target = GameObject.FindWithTag("Target").transform;

        // These slots are overwritten by scene lookups, so points needs at least four elements and
        // every named object must exist in the scene.
        points[0] = GameObject.Find("E C 1-1 Point/E 1-1").transform;
        points[1] = GameObject.Find("E C 1-1 Point/E 1-2").transform;
        points[2] = GameObject.Find("E C 1-1 Point/E 1-3").transform;
        points[3] = GameObject.Find("E C 1-1 Point/E 1-4").transform;
        // 자동 브레이크를 끄고 정지하지 않고 목적지를 정하게 만드는 코드입니다. 끄지 않고 사용하면 목적지에 도착 후 멈칫합니다. 
        Agent.autoBraking = false;
        // Sends the agent to points[0] and advances destPoint to 1.
        GotoNextPoint();
    }

    void GotoNextPoint()// 다음 포인트로 옮기는 동작
    {
        if (points.Length == 0) // 포인트 설정이 안되어있으면 동작 안하게 설정
            return;
		// Uses the current index, then advances it, so four points are visited in the order 0, 1,
		// 2, 3, 0 and so on.
		Agent.destination = points[destPoint].position;
        // 다음 포인트 인덱스 설정 
		destPoint = (destPoint + 1) % points.Length;
    }

	void Update()
    {
		PlayerDistance = Vector3.Distance(Player.transform.position, transform.position); //distance between player and terrorist
		if( PlayerDistance < 20) 
        {
			//If player is closer than 20, terrorist stops and attacks player
			
			Agent.speed = 0;
			if (Death_Check == 0) transform.LookAt(Player.transform);           //X 는 0, Y는 1 Z 는 2 벡터값을 가지고 있다. 플레이어가 존재하는 곳으로 에이전트가 향하도록 정한다.	
			// Gun_To_Fire sets Fire_Time to 1 before its first yield, so the next frame already
			// sees the cooldown and no second shot starts for two seconds.
			if(Fire_Time == 0 && Death_Check == 0)
            {
				StartCoroutine("Gun_To_Fire");     //Coroutine function that terrorist attacks player
			}
		}
		else 
        {
			// Terrorist walks as a point1 to point2 to point3;
			if (Stop) {
				// Restores walking speed after the player leaves range, but not while Stop_walk is
				// holding the agent at a point.
				Agent.speed = 0.5f;
			}
			//Agent가 현재 목적지에 얼마나 남았는가를 나타낸다.
			if (Agent.remainingDistance < 0.1f && Stop && Death_Check == 0)
            {
				Stop = false;
				StartCoroutine("Stop_walk");
            }
		}

	}

    /// <summary>
    /// Holds the agent at the reached point with speed 0 and the idle animation for two seconds. It
    /// then walks again and picks the next destination, and only after that does it re-arm the
    /// arrival check through Stop.
    /// </summary>
    IEnumerator Stop_walk ()
	{
		Agent.speed = 0;
		GetComponent<Animation> ().CrossFade ("idle");
		yield return new WaitForSeconds (2);
		Agent.speed = 0.5f;
		GetComponent<Animation> ().Play ("walk");
		GotoNextPoint ();
		Stop = true;
	}



	//Coroutine function that terrorist attacks player
	IEnumerator Gun_To_Fire ()
	{
		AudioSource.PlayClipAtPoint (Fire_Sound, transform.position, 1.0f);
		GetComponent<Animation> ().Play ("ak47");

		// The muzzle flash copies the fire point's rotation, with 90 degrees added around Z.
		Quaternion plushRot = Quaternion.Euler(Gun_To_Fire_Pos.transform.eulerAngles.x, Gun_To_Fire_Pos.transform.eulerAngles.y, Gun_To_Fire_Pos.transform.eulerAngles.z + 90);
		//머즐 플래시를 랜점하게 생성되게 설정
		GameObject newMuzzleFlash = Instantiate(Resources.Load("mozzel/Muzzle"), Gun_To_Fire_Pos.gameObject.transform.position, plushRot)as GameObject;
		//머즐 플레시의 머테리얼을 랜덤하게 변경 
		int materialId = Mathf.RoundToInt( Random.Range(0,materials.Length));
		// Random.Range with int arguments excludes the upper bound, so materialId is
		// 0..materials.Length-1, and the array must not be empty.
		newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];
		//Gun_To_Fire 위치 기준으로 생성되게 한다. 
		GameObject tt = Instantiate (Resources.Load ("Terrorist_Bullet"), Gun_To_Fire_Pos.gameObject.transform.position, Gun_To_Fire_Pos.gameObject.transform.rotation)as GameObject;
        // terrorist_bullet 이 설정한 타겟 방향으로 향하게 만들어준다. 
        tt.transform.LookAt (Target.transform);
		// The bullet starts at the fire point but is turned toward the Target-tagged object, not
		// the player, before the force of 200 is applied.
		tt.GetComponent<Rigidbody> ().AddForce (tt.transform.forward * Speed);
		Destroy (tt, 2);
		Fire_Time = 1;
		yield return new WaitForSeconds (2);
		Fire_Time = 0;
	}



	/// <summary>
	/// Only objects tagged Bullet count, and only while alive. Each branch shows the health canvas,
	/// shrinks the bar by the weapon's fraction and schedules hiding it. Death depends on the
	/// weapon's hit counter, not on the bar, and a MyGun value with no matching branch does
	/// nothing.
	/// </summary>
	void OnTriggerEnter(Collider other)
    {
		if (other.gameObject.tag == "Bullet" && Death_Check == 0)
        {
			if(PlayerPrefs.GetInt("MyGun") == 0) {
				GetComponentInChildren<Canvas>().enabled = true;
				// Image.fillAmount is clamped to 0..1, so four pistol hits of 0.25 empty a full
				// bar.
				HealthBar.fillAmount -= 0.25f;
				// Each hit starts its own timer, and the first timer to finish hides the canvas.
				// Hits at 0 s and 2 s leave it visible only until 2.5 s.
				StartCoroutine ("Canvas_Disable_Coroutine");
				Pistol--;
				if( Pistol == 0) {
					Death_Check = 1;
					StartCoroutine("Destroy_Terrorist");
				}
			}
			else if(PlayerPrefs.GetInt("MyGun") == 1) {
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.5f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				ShotGun -- ;
				if( ShotGun == 0) {
					Death_Check = 1;
					StartCoroutine("Destroy_Terrorist");
				}
			}
			else if(PlayerPrefs.GetInt("MyGun") == 2) {
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.25f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				Ak_47 -- ;
				if( Ak_47 == 0) {
					Death_Check = 1;
					StartCoroutine("Destroy_Terrorist");
				}
			}
			else if(PlayerPrefs.GetInt("MyGun") == 3) {
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.5f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				Sniper -- ;
				if( Sniper == 0) {
					Death_Check = 1;
					StartCoroutine("Destroy_Terrorist");
				}
			}
			else if(PlayerPrefs.GetInt("MyGun") == 4) {
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.2f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				Single_MachineGun -- ;
				if( Single_MachineGun == 0) {
					Death_Check = 1;
					StartCoroutine("Destroy_Terrorist");
				}
			}
			else if(PlayerPrefs.GetInt("MyGun") == 5) {
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.5f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				FireGun -- ;
				if( FireGun == 0) {
					Death_Check = 1;
					StartCoroutine("Destroy_Terrorist");
				}
			}
			else if(PlayerPrefs.GetInt("MyGun") == 6) {
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.1f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				Double_MachineGun -- ;
				if( Double_MachineGun == 0) {
					Death_Check = 1;
					StartCoroutine("Destroy_Terrorist");
				}
			}
			else if(PlayerPrefs.GetInt("MyGun") == 7)
			{
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 1.0f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				if ( RPG == 0) {
					Death_Check = 1;
					StartCoroutine("Destroy_Terrorist");
				}
			}
			else if(PlayerPrefs.GetInt("MyGun") == 9)
			{
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount -= 0.1f;
				StartCoroutine ("Canvas_Disable_Coroutine");
				Stand_MachineGun -- ;
				if( Stand_MachineGun == 0) {
					Death_Check = 1;
					StartCoroutine("Destroy_Terrorist");
				}
			}
		}
	}

	IEnumerator Destroy_Terrorist ()
    {
		// Stops the agent, plays the death animation and notifies BGSound on ForSound and
		// PlayAreaUIControl on CITY at once. It then leaves three seconds before the object is
		// destroyed.
		Agent.Stop();
		GetComponent<Animation> ().Play ("death");
		GameObject Go = GameObject.Find("ForSound");
		BGSound Script = Go.GetComponent<BGSound>();
		Script.ManHitPlay();
		GameObject Go1 = GameObject.Find("CITY");
		PlayAreaUIControl Script1 = Go1.GetComponent<PlayAreaUIControl>();
		Script1.Dockyard_Kill_Count();
		yield return new WaitForSeconds (3);
		Destroy (gameObject);
		
	}

	
	IEnumerator Canvas_Disable_Coroutine(){
		 yield return new WaitForSeconds(2.5f);
		GetComponentInChildren<Canvas> ().enabled = false;
	}
}
