/*
 * Drives one enemy that runs a six-waypoint patrol, pauses a random few seconds at each point, and
 * shoots at the Target-tagged object when the Player-tagged object is near. Within 10 units it
 * stands and fires every 2 seconds. Between 10 and 20 units it fires only while paused at a
 * waypoint. Each frame, Update reads the Stop flag set by Stop_walk and the Fire_Time flag set by
 * Gun_To_Fire to decide what to do. OnTriggerEnter counts player bullets by the MyGun preference,
 * and Destroy_Terrorist reports the kill, calls E_C_3_1 on CITY and removes the object.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AI_E_C_5_1 : MonoBehaviour {

	private Transform Player;		//플레이어 위치
	private float PlayerDistance;	//플레이어 거리
	private float CarDistance;		//차량까지의 거리
	/// <summary>
	/// True while running toward a waypoint, false during a Stop_walk pause; the pause also enables
	/// firing from up to 20 units.
	/// </summary>
	private	bool Stop = true;
    private Transform Target;
	/// <summary>
	/// Shot cooldown: 0 lets Update start a shot, 1 means Gun_To_Fire is inside its 2 second wait.
	/// </summary>
	private int Fire_Time = 0;		//사격 중지
	/// <summary>
	/// Becomes 1 on the killing hit and is never reset; it blocks further hits, turning, firing and
	/// new pauses.
	/// </summary>
	private int Death_Check = 0;	//사망체크
    /// <summary>
    /// Force magnitude passed to AddForce on each spawned bullet.
    /// </summary>
    private int Speed = 200;

    //사용하는 무기 모델
    public GameObject Gun_Model;		//총기류
	public GameObject RPG_Model;		//거치식 기관총

	//마피아의 사격 포지션
	public Transform Gun_To_Fire_Pos;	//총기류
	public Transform RPG_To_Fire_Pos;	//RPG
    public Material[] materials;        //사용가능한 Material

	//체력관련 스크립트
	public float MafiaHealth;		//마피아 초기체력
	public Image HealthBar;			//마피아 체력바

	//플레이어가 가지고 있는 무기별 총알의 수 
	public int Pistol;			//권총
	public int ShotGun;			//샷건
	public int Ak_47;			//ak-47
	public int Single_MachineGun;		//단발기관총
	public int Double_MachineGun;		//연발기관총
	public int FireGun;			//화염방사기
	public int RPG;				//RPG
	public int Sniper;			//저격총
	public int Stand_MachineGun;		//거치식기관총

	//총 사운드 관련 변수
	public AudioClip Fire_Sound;		//사격소리

	//순찰 관련 변수
	public Transform[] points;
	/// <summary>
	/// Index of the waypoint the agent is sent to next; GotoNextPoint wraps it back to 0 after the
	/// last slot.
	/// </summary>
	private int destPoint = 0;
	private NavMeshAgent Agent;

	// Use this for initialization
	void Start(){
		Agent = GetComponent<NavMeshAgent>();
 
		Gun_Model.SetActive(true);		//Selecting Normal Model
		RPG_Model.SetActive(false);		//Selecting RPG Model
		
		GetComponentInChildren<Canvas> ().enabled = false; //캔버스 비활성화
		// Start requires objects tagged Player and Target to exist when it runs.
		Player = GameObject.FindWithTag ("Player").transform;
        Target = GameObject.FindWithTag("Target").transform;

		//AI 순찰경로
		points[0] = GameObject.Find("E C 5-1 Point/E 5-1").transform;
		// The points array must hold at least six slots from the Inspector, because Start writes
		// indices 0 to 5 by hand.
		points[1] = GameObject.Find("E C 5-1 Point/E 5-2").transform;
		points[2] = GameObject.Find("E C 5-1 Point/E 5-3").transform;
		points[3] = GameObject.Find("E C 5-1 Point/E 5-4").transform;
		points[4] = GameObject.Find("E C 5-1 Point/E 5-5").transform;
		points[5] = GameObject.Find("E C 5-1 Point/E 5-6").transform;

		// With auto braking off, the agent keeps speed as it nears each waypoint.
		Agent.autoBraking = false;
		GotoNextPoint ();
	}
	
	void GotoNextPoint(){
		// Returns if no points have been set up
		if(points.Length == 0)
			return;

		// Set the agent to go to the currently selected destination.
		Agent.destination = points[destPoint].position;
		// Choose the next point in the array as the destination,
		// cycling to the start if necessary.
		destPoint = (destPoint + 1) % points.Length;

	}

	// Update is called once per frame
	void Update() {
        PlayerDistance = Vector3.Distance (Player.transform.position, transform.position);	// Player와 AI와의 거리를 측정

		// Close range: the enemy halts, faces the player and fires whenever the cooldown allows.
		// The range here is half the 20 units used in the paused branch below.
		if (PlayerDistance < 10.0f) {


			Agent.speed = 0;
			if (Death_Check == 0) transform.LookAt(Player.transform);		//플레이어 위치를 바라보게 만듬
						
			// Gun_To_Fire sets Fire_Time to 1 before its first yield, so this starts at most one
			// shot every 2 seconds.
			if (Fire_Time == 0 && Death_Check == 0) {
				StartCoroutine ("Gun_To_Fire");
			}
		}else {
			// Running speed is restored only while not paused, leaving the zero speed from
			// Stop_walk in place during a pause.
			if(Stop){
				Agent.speed = 2.0f;
			}
			// While paused, the enemy keeps facing the player and fires if the player is within 20
			// units. For example, at 15 units it fires only during a pause, while at 25 units it
			// never fires.
			if(!Stop){
				if (Death_Check == 0) transform.LookAt(Player.transform.position);
				if (Fire_Time == 0 && Death_Check == 0 && PlayerDistance < 20) {
					StartCoroutine ("Gun_To_Fire");
				}
			}
			// Clearing Stop before starting the coroutine keeps later frames from starting a
			// second pause at the same point.
			if (Agent.remainingDistance < 0.1f && Stop && Death_Check == 0){
				Stop = false;
				StartCoroutine("Stop_walk");
			}
		}
	}

	/// <summary>
	/// Idles at the waypoint and then resumes running toward the next point. Stop is set again only
	/// after GotoNextPoint, so the new destination is in place before Update checks arrival.
	/// </summary>
	IEnumerator Stop_walk(){
		Agent.speed = 0;
		GetComponent<Animation>().CrossFade ("idle");
		// The int overload of Random.Range excludes 6, so the pause lasts 3, 4 or 5 seconds.
		yield return new WaitForSeconds(Random.Range(3, 6));

		Agent.speed = 2.0f;
		GetComponent<Animation>().Play ("run");
		GotoNextPoint();
		Stop = true;
	}

	/// <summary>
	/// Fires one shot: sound, a muzzle flash with a random material, and a bullet launched toward
	/// Target. Fire_Time is then held at 1 for 2 seconds.
	/// </summary>
	IEnumerator Gun_To_Fire(){
		AudioSource.PlayClipAtPoint (Fire_Sound, transform.position);
		
		GetComponent<Animation>().Play ("ak47");
		Quaternion plushRot = Quaternion.Euler (Gun_To_Fire_Pos.transform.eulerAngles.x, Gun_To_Fire_Pos.transform.eulerAngles.y, Gun_To_Fire_Pos.transform.eulerAngles.z + 90f);
		GameObject newMuzzleFlash = Instantiate(Resources.Load ("mozzel/Muzzle"), Gun_To_Fire_Pos.transform.position, plushRot) as GameObject;  //총구 모양
		// Random.Range over ints returns 0 to Length-1 here; materials must not be empty.
		int materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));
		newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];
		
		GameObject tt = Instantiate (Resources.Load ("Terrorist_Bullet"),Gun_To_Fire_Pos.transform.position, Gun_To_Fire_Pos.transform.rotation) as GameObject;
		// The bullet is turned to face Target, so its forward vector scaled by Speed is the launch
		// force.
		tt.transform.LookAt (Target.transform);
		tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * Speed); //총알모양
		Destroy (tt,2f);		//총알은 2초후에 사라짐
		Fire_Time = 1;
		
		yield return new WaitForSeconds(2);
		Fire_Time = 0;
	}
	
	void OnTriggerEnter(Collider other){
		// Only bullets hitting a living enemy count. MyGun selects which counter to decrement and
		// how much of the health bar to remove. Death starts when that counter reaches exactly 0,
		// whatever the bar shows. For example, with ShotGun set to 2, each shotgun hit removes
		// 0.5, so the second hit empties the bar and kills the enemy.
		if (other.gameObject.tag == "Bullet" && Death_Check == 0) {
			if(PlayerPrefs.GetInt("MyGun")==0){
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount -= 0.25f;
				StartCoroutine("Canvas_Disable_Coroutine");
				Pistol -= 1;
				if(Pistol == 0){
					// Setting Death_Check first keeps later triggers from reaching these branches
					// again.
					Death_Check = 1;
					Agent.speed = 0;
					StartCoroutine("Destroy_Terrorist");
				}
			}else if(PlayerPrefs.GetInt("MyGun")==1){
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount -= 0.5f;
				StartCoroutine("Canvas_Disable_Coroutine");
				ShotGun -= 1;
				if(ShotGun == 0){
					Death_Check = 1;
					Agent.speed = 0;
					StartCoroutine("Destroy_Terrorist");
				}
			}else if(PlayerPrefs.GetInt("MyGun")==2){
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount -= 0.25f;
				StartCoroutine("Canvas_Disable_Coroutine");
				Ak_47 -= 1;
				if(Ak_47 == 0){
					Death_Check = 1;
					Agent.speed = 0;
					StartCoroutine("Destroy_Terrorist");
				}
			}else if(PlayerPrefs.GetInt("MyGun")==3){
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount -= 0.5f;
				StartCoroutine("Canvas_Disable_Coroutine");
				Sniper -= 1;
				if(Sniper == 0){
					Death_Check = 1;
					Agent.speed = 0;
					StartCoroutine("Destroy_Terrorist");
				}
			}else if(PlayerPrefs.GetInt("MyGun")==4){
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount -= 0.2f;
				StartCoroutine("Canvas_Disable_Coroutine");
				Single_MachineGun -= 1;
				if(Single_MachineGun == 0){
					Death_Check = 1;
					Agent.speed = 0;
					StartCoroutine("Destroy_Terrorist");
				}
			}else if(PlayerPrefs.GetInt("MyGun")==5){
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount -= 0.5f;
				StartCoroutine("Canvas_Disable_Coroutine");
				FireGun -= 1;
				if(FireGun == 0){
					Death_Check = 1;
					Agent.speed = 0;
					StartCoroutine("Destroy_Terrorist");
				}
			}else if(PlayerPrefs.GetInt("MyGun")==6){
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount -= 0.1f;
				StartCoroutine("Canvas_Disable_Coroutine");
				Double_MachineGun -= 1;
				if(Double_MachineGun == 0){
					Death_Check = 1;
					Agent.speed = 0;
					StartCoroutine("Destroy_Terrorist");
				}
			}else if(PlayerPrefs.GetInt("MyGun")==7){
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount -= 1f;
				StartCoroutine("Canvas_Disable_Coroutine");
				if(RPG == 0){
					Death_Check = 1;
					Agent.speed = 0;
					StartCoroutine("Destroy_Terrorist");
				}
			}else if(PlayerPrefs.GetInt("MyGun")==9){
				GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount -= 0.1f;
				StartCoroutine("Canvas_Disable_Coroutine");
				Stand_MachineGun -= 1;
				if(Stand_MachineGun == 0){
					Death_Check = 1;
					Agent.speed = 0;
					StartCoroutine("Destroy_Terrorist");
				}
			}
	    }
	}
	
	/// <summary>
	/// Stops the agent, plays the death animation, triggers the hit sound through BGSound on
	/// ForSound and counts the kill through PlayAreaUIControl on CITY. After 3 seconds it calls
	/// E_C_3_1 on the Span_Dockyard_Character component of CITY, then destroys this enemy.
	/// </summary>
	IEnumerator Destroy_Terrorist()
	{
			Agent.Stop ();
			GetComponent<Animation>().Play ("death");

			GameObject Go = GameObject.Find("ForSound");
			BGSound Script = Go.GetComponent<BGSound>();
			Script.ManHitPlay();

			//CITY = Dockyard
			GameObject Go1 = GameObject.Find("CITY");
			PlayAreaUIControl Script1 = Go1.GetComponent<PlayAreaUIControl>();
			Script1.Dockyard_Kill_Count();

			yield return new WaitForSeconds (3);	
			GameObject Go2 = GameObject.Find("CITY");
			Span_Dockyard_Character Script2 = Go2.GetComponent<Span_Dockyard_Character>();
			Script2.E_C_3_1();
			Destroy (gameObject);

    }

	/// <summary>
	/// Each hit starts its own timer, so after several hits the canvas hides 2.5 seconds after the
	/// earliest one.
	/// </summary>
	IEnumerator Canvas_Disable_Coroutine()
	{
		yield return new WaitForSeconds (2.5f);
		GetComponentInChildren<Canvas> ().enabled = false;
	}
}
