using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AI_E_C_18_1 : MonoBehaviour
{	
	Transform Player;
	float PlayerDistance;
	float CarDistance;

	Transform Target;

	int Fire_Time=0;							// 발사 간격.
	int Death_Check=0;
	public GameObject Gun_Model;				// 총 모델.
	public GameObject RPG_Model;				// 배즈카 모델.
	public Transform Gun_To_Fire_Pos;			// 불꽃 생성 위치.
	public Transform RPG_To_Fire_Pos;			// 불꽃 생성 위치.
	public Material[] materials;
	public float MafiaHealth;					// 조폭 체력 설정.
	public Image HealthBar;						// 체력 바 설정.

	//조폭이 가지고 있는 각 무기별 체력 // 내구도.
	public int Pistol;
	public int ShotGun;
	public int Ak_47;
	public int Single_MachineGun;
	public int Double_MachineGun;
	public int FireGun;
	public int RPG;
	public int Sniper;
	public int Stand_MachineGun;	

	public AudioClip Fire_Sound;			// 발사 소리.	
	public Transform[] FollowPoint;			// 포인트 배열
	int i;									// Location 랜덤 변수			
	NavMeshAgent Agent;						// 내비 접근변수

	int Speed=200;							// 탄 발사 스피드
	
	void Start () {
		Agent=GetComponent<NavMeshAgent>();						// 내비 함수참조
		Gun_Model.SetActive(true);										// 총 온
		RPG_Model.SetActive(false);										// RPG 오프
		
		GetComponentInChildren<Canvas>().enabled = false;					// 캔버스 숨기기
		Player = GameObject.FindWithTag("Player").transform;				// Player = Main_Player
		Target=GameObject.FindWithTag("Target").transform;					// 그냥 타겟 이라는 태그를 사용하기 위해 Find 한것. 
		i = Random.Range(0, FollowPoint.Length);							// 0 ~ 배열 길이 미만.
		FollowPoint[0] = GameObject.Find("Main_Player/FollowPoint_1").transform;		// 보내는 위치
		FollowPoint[1] = GameObject.Find("Main_Player/FollowPoint_2").transform;		// 보내는 위치		
		FollowPoint[2] = GameObject.Find("Main_Player/FollowPoint_3").transform;		// 보내는 위치
		FollowPoint[3] = GameObject.Find("Main_Player/FollowPoint_4").transform;		// 보내는 위치
		FollowPoint[4] = GameObject.Find("Main_Player/FollowPoint_5").transform;		// 보내는 위치
		StartCoroutine("Rendom_i");															// i 랜덤값 변수 지정.
	}
	

	void  Update(){
		PlayerDistance = Vector3.Distance(Player.transform.position, transform.position); // 주인공과 조폭 간의 거리.
			if(PlayerDistance<20f) {	// 주인공과 조폭의 / 거리.
				if (Death_Check == 0) transform.LookAt(Player.transform);
				if(Fire_Time==0 && Death_Check==0){
					StartCoroutine("Gun_To_Fire");
				}	
				if(i < FollowPoint.Length){
					if(Death_Check==0){
						GetComponent<Animation>().Play("Run");		// 런 애니메이션
						Agent.speed=1.5f;							// NavMesh 이동 스피드
						Agent = GetComponent<NavMeshAgent>();		// NavMesh 참조 함수 함수
					 	Agent.SetDestination(FollowPoint[i].transform.position);	// 조폭 NavMesh 타겟 위치 지정
					}
				}
				else{
					i = 0;
				}
		}
	}		

	IEnumerator Rendom_i(){
		while (true){
			yield return new WaitForSeconds (Random.Range(4, 7)); // 7이 포함되지 않는 값 6이 최대범위.
			int a = Random.Range(0, 6);		// 6이 포함 되지 않는 범위.
			i = a;
		}
	}

	IEnumerator Gun_To_Fire(){			
		
		AudioSource.PlayClipAtPoint(Fire_Sound, transform.position); 											// 총소리
		
		GetComponent<Animation>().Play("ak47");																// Ak47 애니메이션
		Quaternion plushRot = Quaternion.Euler(Gun_To_Fire_Pos.transform.eulerAngles.x, Gun_To_Fire_Pos.transform.eulerAngles.y, Gun_To_Fire_Pos.transform.eulerAngles.z + 90 ); // 불꽃 회전 Z축 +90
		GameObject newMuzzleFlash = Instantiate(Resources.Load("mozzel/Muzzle"),Gun_To_Fire_Pos.transform.position,plushRot) as GameObject; // 총 발사구에서 불꽃 생성 불꽃 회전값 더해줌.		
		int materialId = Mathf.RoundToInt(Random.Range(0, materials.Length)); 									// 불꽃 모양 지정 값 0 ~ 배열값 확인 배열은 InspectPanel.
		newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId]; 								// 랜덤값을 가진 불꽃 모양 변경.
		
		GameObject tt = Instantiate (Resources.Load("Terrorist_Bullet"), Gun_To_Fire_Pos.transform.position ,Gun_To_Fire_Pos.transform.rotation) as GameObject;	// 탄 생성.
		tt.transform.LookAt (Target.transform);													// 타겟 포인트 방향.
		tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * Speed);					// 탄 발사.
		Destroy(tt, 2f); 	// 2초 후에 탄 지움
			Fire_Time = 1;
			yield return new WaitForSeconds(2);
			Fire_Time = 0;}


	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "Bullet" && Death_Check == 0){
			if(PlayerPrefs.GetInt("MyGun") == 0){
				GetComponentInChildren<Canvas>().enabled = true;		// 체력 바 보임
				HealthBar.fillAmount -= 0.25f;
				StartCoroutine ("Canvas_Disable_Coroutine");			// 캔버스 끄는 함수.
				Pistol = Pistol-1;
				if(Pistol == 0){
					Death_Check = 1;
					Agent.speed = 0;
					StartCoroutine("Destroy_Terrorist");	// 테러리스트 제거		
				}
        	}else if(PlayerPrefs.GetInt("MyGun") == 1){
				GetComponentInChildren<Canvas>().enabled = true;		// 체력 바 보임
				HealthBar.fillAmount -= 0.5f;
				StartCoroutine ("Canvas_Disable_Coroutine");			// 캔버스 끄는 함수.
				ShotGun = ShotGun-1;
				if(ShotGun == 0){
					Death_Check = 1;
					Agent.speed = 0;
					StartCoroutine("Destroy_Terrorist");	// 테러리스트 제거	
				}
			}else if(PlayerPrefs.GetInt("MyGun") == 2){
				GetComponentInChildren<Canvas>().enabled = true;		// 체력 바 보임
				HealthBar.fillAmount -= 0.25f;
				StartCoroutine ("Canvas_Disable_Coroutine");			// 캔버스 끄는 함수.
				Ak_47 = Ak_47 -1;
				if(Ak_47 == 0){
					Death_Check = 1;
					Agent.speed = 0;
					StartCoroutine("Destroy_Terrorist");	// 테러리스트 제거	
				}
			}else if(PlayerPrefs.GetInt("MyGun") == 3){
				GetComponentInChildren<Canvas>().enabled = true;		// 체력 바 보임
				HealthBar.fillAmount -= 0.5f;
				StartCoroutine ("Canvas_Disable_Coroutine");			// 캔버스 끄는 함수.
				Sniper = Sniper -1;
				if(Sniper == 0){
					Death_Check = 1;
					Agent.speed = 0;
					StartCoroutine("Destroy_Terrorist");	// 테러리스트 제거	
				}
			}else if(PlayerPrefs.GetInt("MyGun") == 4){
				GetComponentInChildren<Canvas>().enabled = true;		// 체력 바 보임
				HealthBar.fillAmount -= 0.2f;
				StartCoroutine ("Canvas_Disable_Coroutine");			// 캔버스 끄는 함수.
				Single_MachineGun = Single_MachineGun-1;
				if(Single_MachineGun == 0){
					Death_Check = 1;
					Agent.speed = 0;
					StartCoroutine("Destroy_Terrorist");	// 테러리스트 제거
				}
			}else if(PlayerPrefs.GetInt("MyGun") == 5){
				GetComponentInChildren<Canvas>().enabled = true;		// 체력 바 보임
				HealthBar.fillAmount -= 0.5f;
				StartCoroutine ("Canvas_Disable_Coroutine");			// 캔버스 끄는 함수.
				FireGun = FireGun-1;
				if(FireGun == 0){
					Death_Check = 1;
					Agent.speed = 0;
					StartCoroutine("Destroy_Terrorist");	// 테러리스트 제거
				}
			}else if(PlayerPrefs.GetInt("MyGun") == 6){
				GetComponentInChildren<Canvas>().enabled = true;		// 체력 바 보임
				HealthBar.fillAmount -= 0.1f;
				StartCoroutine ("Canvas_Disable_Coroutine");			// 캔버스 끄는 함수.
				Double_MachineGun = Double_MachineGun-1;
				if(Double_MachineGun == 0){
					Death_Check = 1;
					Agent.speed = 0;
					StartCoroutine("Destroy_Terrorist");	// 테러리스트 제거
				}
			}else if(PlayerPrefs.GetInt("MyGun") == 7){
				GetComponentInChildren<Canvas>().enabled = true;		// 체력 바 보임
				HealthBar.fillAmount -= 1.0f;
				StartCoroutine ("Canvas_Disable_Coroutine");			// 캔버스 끄는 함수.
				if(RPG == 0){
					Death_Check = 1;
					Agent.speed = 0;
					StartCoroutine("Destroy_Terrorist");	// 테러리스트 제거
				}
			}else if(PlayerPrefs.GetInt("MyGun") == 9){
				GetComponentInChildren<Canvas>().enabled = true;		// 체력 바 보임			
				HealthBar.fillAmount -= 0.1f;
				StartCoroutine ("Canvas_Disable_Coroutine");			// 캔버스 끄는 함수.
				Stand_MachineGun = Stand_MachineGun - 1;
				if(Stand_MachineGun == 0){
					Death_Check = 1;
					Agent.speed = 0;
					StartCoroutine("Destroy_Terrorist");	// 테러리스트 제거	
				}
			}	
		}
	}

	IEnumerator Destroy_Terrorist(){
		Agent.Stop();
		GetComponent<Animation>().Play("death");		// 죽는 애니메이션.
		GameObject Go = GameObject.Find("ForSound");
		BGSound Script = Go.GetComponent<BGSound>();
		Script.ManHitPlay();
		
		GameObject Go1 = GameObject.Find("CITY");
		PlayAreaUIControl Script1 = Go1.GetComponent<PlayAreaUIControl>();
		Script1.Dockyard_Kill_Count();
		
		yield return new WaitForSeconds(3);
		GameObject Go2 = GameObject.Find("CITY");
		Span_Dockyard_Character Script2 = Go2.GetComponent<Span_Dockyard_Character>();
		Script2.E_C_16_1();
		Destroy(this.gameObject);
	}

	IEnumerator Canvas_Disable_Coroutine(){
		yield return new WaitForSeconds(2);
		GetComponentInChildren<Canvas>().enabled = false;// 2초 후에 캔버스 끔
	}

}
