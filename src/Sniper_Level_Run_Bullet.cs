using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Sniper_Level_Run_Bullet : MonoBehaviour {

	public  RaycastHit hit;

	float NormalBulletSpeed;
	float Speed_Of_Bullet;
	public GameObject RealBullet;

	public Animation player;

	int FireTime;

	public Transform SniperPOS;

	public Transform CameraPOS;

	public GameObject[] Main_Player;



	// Use this for initialization
	void Start () {
		NormalBulletSpeed = 0;

		//Sniper Zoom Button Usage Enable
		GameObject Gungo = GameObject.Find("CITY");
		Change_Gun_Script gun = Gungo.GetComponent<Change_Gun_Script> ();
		gun.SniperZoomBT.enabled = true;

		//Sniper OFF
		GameObject ob2;
		ob2 = GameObject.Find ("Camera");
		Camera Camera = ob2.GetComponent<Camera>();
		
		Camera.enabled = false;	
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 fwd = CameraPOS.transform.TransformDirection(Vector3.forward) * 100;
		Physics.Raycast (CameraPOS.transform.position, fwd, out hit, 1000);
		Debug.DrawRay(CameraPOS.transform.position + new Vector3(0, 0, 0), fwd, Color.green);

		if (Input.GetKeyDown(KeyCode.F)) {
			OnPointerDown ();
		}	

		//Sniper Zoom Button Usage Enable
		GameObject Gungo = GameObject.Find("CITY");
		Change_Gun_Script gun = Gungo.GetComponent<Change_Gun_Script> ();
		gun.SniperZoomBT.enabled = true;
	}


	public void OnPointerDown()
	{
		if(PlayerPrefs.GetInt("Sniper_Level") == 1){
			if(hit.collider != null && hit.collider.gameObject.tag == "Enemy"){	

				//How much bullet feomOther Stop
				Sniper_Level_1_Terrorist.Sniper_Level_1_DummyBulletFire = 0;

				//Kill Target Stop 
				hit.collider.gameObject.GetComponent<Animation> ().Stop(); // OFF = Animation Stop

				if(hit.collider.gameObject.GetComponent<Sniper_Level_1_Terrorist>()){
					hit.collider.gameObject.GetComponent<Sniper_Level_1_Terrorist> ().Speed = 0; //Moving Stop
				}		

				//Fire Button OFF
				GameObject FireBT = GameObject.Find("MainCanvas/FireBT");
				FireBT.GetComponent<RawImage>().enabled = false;

				//Sniper Canvas OFF
				GameObject ob;
				ob = GameObject.Find ("ScopeCanvas");
				Canvas Image = ob.GetComponent<Canvas>();
				Image.enabled = false;	

				//Main Player Hide
				Main_Player[0].SetActive(false);
				Main_Player[1].SetActive(false);

				//Main Player Camera OFF
				GameObject ob1;
				ob1 = GameObject.Find ("Main_Player/Main Camera");
				Camera Camera = ob1.GetComponent<Camera>();				
				Camera.enabled = false;		
				
				//Sniper ON
				GameObject ob2;
				ob2 = GameObject.Find ("Main_Player/Camera");
				Camera Camera1 = ob2.GetComponent<Camera>();				
				Camera1.enabled = true;	

				StartCoroutine ("Sniper_Real_Fire");
			}
			else{
				NormalBulletSpeed = 1000;

				StartCoroutine ("Sniper");

				//Cityzen Bullet Fire Stop
				GameObject [] Cityzen = GameObject.FindGameObjectsWithTag("Cityzen");
				
				foreach (GameObject cityzencube in Cityzen) {
					cityzencube.GetComponent<Citizenes_Script>().BulletFire = false;
				} 

				//How much bullet feomOther Stop
				Sniper_Level_1_Terrorist.Sniper_Level_1_DummyBulletFire = 1;
			}
		}
		else if (PlayerPrefs.GetInt("Sniper_Level") == 2){
			
			//Cityzen Bullet Fire Stop
			GameObject [] Cityzen = GameObject.FindGameObjectsWithTag("Cityzen");
			
			foreach (GameObject cityzencube in Cityzen) {
				cityzencube.GetComponent<Citizenes_Script>().BulletFire = false;
			} 

			//Police Kill Value
			GameObject Policeobject = GameObject.Find ("CITY");
			Sniper_Level_UIControl_Script Policescript = Policeobject.GetComponent<Sniper_Level_UIControl_Script> (); 
			// Police Kill As The Needs to be killed down
			if(Policescript.Police_Kill >= 5 && hit.collider != null && hit.collider.gameObject.tag == "Enemy"){
				//Kill Target Stop 
				hit.collider.gameObject.GetComponent<Animation> ().Stop(); // OFF = Animation Stop
				
				if(hit.collider.gameObject.GetComponent<Sniper_Level_2_Car_Police_Script>()){
					hit.collider.gameObject.GetComponent<Sniper_Level_2_Car_Police_Script> ().Agent.Stop(); //Moving Stop
				}		
				
				//Fire Button OFF
				GameObject FireBT = GameObject.Find("MainCanvas/FireBT");
				FireBT.GetComponent<RawImage>().enabled = false;
				
				//Sniper Canvas OFF
				GameObject ob;
				ob = GameObject.Find ("ScopeCanvas");
				Canvas Image = ob.GetComponent<Canvas>();
				Image.enabled = false;	
				
				//Main Player Hide
				Main_Player[0].SetActive(false);
				Main_Player[1].SetActive(false);
				
				//Main Player Camera OFF
				GameObject ob1;
				ob1 = GameObject.Find ("Main_Player/Main Camera");
				Camera Camera = ob1.GetComponent<Camera>();				
				Camera.enabled = false;		
				
				//Sniper ON
				GameObject ob2;
				ob2 = GameObject.Find ("Main_Player/Camera");
				Camera Camera1 = ob2.GetComponent<Camera>();				
				Camera1.enabled = true;	
				
				StartCoroutine ("Sniper_Real_Fire");
			}
			else{

				GameObject Policeobject1 = GameObject.Find ("CITY");
				Sniper_Level_UIControl_Script Policescript1 = Policeobject.GetComponent<Sniper_Level_UIControl_Script> (); 
				if(Policescript1.Police_Kill < 5){ //Police Kill Value
					NormalBulletSpeed = 1000;

					StartCoroutine ("Sniper");
				}
			}
			
		}
		else if(PlayerPrefs.GetInt("Sniper_Level") == 3){
			if(hit.collider != null && hit.collider.gameObject.tag == "Enemy"){

				//Kill Target Stop 
				hit.collider.gameObject.GetComponent<Animation> ().Stop(); // OFF = Animation Stop
				
				if(hit.collider.gameObject.GetComponent<Sniper_Level_3_Character_Script>()){
					hit.collider.gameObject.GetComponent<Sniper_Level_3_Character_Script> ().Death_Check = 1;
					hit.collider.gameObject.GetComponent<Sniper_Level_3_Character_Script> ().Agent.Stop(); //Moving Stop
					hit.collider.gameObject.GetComponent<Sniper_Level_3_Character_Script> ().Agent.speed = 0; //Moving Stop
				}		
				
				//Fire Button OFF
				GameObject FireBT = GameObject.Find("MainCanvas/FireBT");
				FireBT.GetComponent<RawImage>().enabled = false;
				
				//Sniper Canvas OFF
				GameObject ob;
				ob = GameObject.Find ("ScopeCanvas");
				Canvas Image = ob.GetComponent<Canvas>();
				Image.enabled = false;	
				
				//Main Player Hide
				Main_Player[0].SetActive(false);
				Main_Player[1].SetActive(false);
				
				//Main Player Camera OFF
				GameObject ob1;
				ob1 = GameObject.Find ("Main_Player/Main Camera");
				Camera Camera = ob1.GetComponent<Camera>();				
				Camera.enabled = false;		
				
				//Sniper ON
				GameObject ob2;
				ob2 = GameObject.Find ("Main_Player/Camera");
				Camera Camera1 = ob2.GetComponent<Camera>();				
				Camera1.enabled = true;	
				
				StartCoroutine ("Sniper_Real_Fire");

				//Shot in time: the dummy bullet's mission fail is off
				StopCoroutine("DummyBulletFireMissionFail");

			}
			else{
				NormalBulletSpeed = 1000;
				
				StartCoroutine ("Sniper");
				
				//Cityzen Bullet Fire Stop
				GameObject [] Cityzen = GameObject.FindGameObjectsWithTag("Cityzen");
				
				foreach (GameObject cityzencube in Cityzen) {
					cityzencube.GetComponent<Citizenes_Script>().BulletFire = false;
				} 

				//How much bullet feomOther Stop
				Sniper_Level_3_Girl_Script.DummyBulletFire = 1;

				//After dummy bullet about 10sec if the player dont shot mission is failed
				StartCoroutine("DummyBulletFireMissionFail");
			}
		}
		else if (PlayerPrefs.GetInt("Sniper_Level") == 4){
			
			//Mafia Kill Check value
			GameObject Policeobject = GameObject.Find ("CITY");
			Sniper_Level_UIControl_Script Policescript = Policeobject.GetComponent<Sniper_Level_UIControl_Script> (); 
			// Police Kill As The Needs to be killed down
			if(Policescript.Mafia_Kill >= 3 && hit.collider != null && hit.collider.gameObject.tag == "Enemy"){


				//Kill Target Stop 
				hit.collider.gameObject.GetComponent<Animation> ().Stop(); // OFF = Animation Stop

				//Who is the victim ?
				if(hit.collider.gameObject.GetComponent<Sniper_Level_4_Boss>()){
					hit.collider.gameObject.GetComponent<Sniper_Level_4_Boss> ().Agent.Stop(); //Moving Stop
					hit.collider.gameObject.GetComponent<Sniper_Level_4_Boss> ().Death_Check = 1;
				}
				else if(hit.collider.gameObject.GetComponent<Sniper_Level_4_Mafia_1>()){
					hit.collider.gameObject.GetComponent<Sniper_Level_4_Mafia_1> ().Agent.Stop(); //Moving Stop
					hit.collider.gameObject.GetComponent<Sniper_Level_4_Mafia_1> ().Death_Check = 1;
				}
				else if(hit.collider.gameObject.GetComponent<Sniper_Level_4_Mafia_2>()){
					hit.collider.gameObject.GetComponent<Sniper_Level_4_Mafia_2> ().Agent.Stop(); //Moving Stop
					hit.collider.gameObject.GetComponent<Sniper_Level_4_Mafia_2> ().Death_Check = 1;
				}
				else if(hit.collider.gameObject.GetComponent<Sniper_Level_4_Mafia_3>()){
					hit.collider.gameObject.GetComponent<Sniper_Level_4_Mafia_3> ().Agent.Stop(); //Moving Stop
					hit.collider.gameObject.GetComponent<Sniper_Level_4_Mafia_3> ().Death_Check = 1;
				}

				
				//Fire Button OFF
				GameObject FireBT = GameObject.Find("MainCanvas/FireBT");
				FireBT.GetComponent<RawImage>().enabled = false;
				
				//Sniper Canvas OFF
				GameObject ob;
				ob = GameObject.Find ("ScopeCanvas");
				Canvas Image = ob.GetComponent<Canvas>();
				Image.enabled = false;	
				
				//Main Player Hide
				Main_Player[0].SetActive(false);
				Main_Player[1].SetActive(false);
				
				//Main Player Camera OFF
				GameObject ob1;
				ob1 = GameObject.Find ("Main_Player/Main Camera");
				Camera Camera = ob1.GetComponent<Camera>();				
				Camera.enabled = false;		
				
				//Sniper ON
				GameObject ob2;
				ob2 = GameObject.Find ("Main_Player/Camera");
				Camera Camera1 = ob2.GetComponent<Camera>();				
				Camera1.enabled = true;	

				//Bullet Speed add
				Speed_Of_Bullet = (float)1.5;

				StartCoroutine ("Sniper_Real_Fire");
			}
			else{

				NormalBulletSpeed = 1000;
				
				StartCoroutine ("Sniper");
				
				//Cityzen Bullet Fire Stop
				GameObject [] Cityzen = GameObject.FindGameObjectsWithTag("Cityzen");
				
				foreach (GameObject cityzencube in Cityzen) {
					cityzencube.GetComponent<Citizenes_Script>().BulletFire = false;
				} 
				
				//How much bullet feomOther Stop
				Sniper_Level_4_Mafia_1.Dummy = 1;
				Sniper_Level_4_Mafia_2.Dummy = 1;
				Sniper_Level_4_Mafia_3.Dummy = 1;
				Sniper_Level_4_Boss.Dummy = 1;


			}
			
		}
		else if (PlayerPrefs.GetInt("Sniper_Level") == 5){
			
			//Kill
			GameObject Policeobject = GameObject.Find ("CITY");
			Sniper_Level_UIControl_Script Policescript = Policeobject.GetComponent<Sniper_Level_UIControl_Script> (); 
			// Police Kill As The Needs to be killed down
			if(Policescript.Boss_With_Police >= 2 && hit.collider != null && hit.collider.gameObject.tag == "Enemy"){
				
				//Kill Target Stop 
				hit.collider.gameObject.GetComponent<Animation> ().Stop(); // OFF = Animation Stop
				
				//Who is the victim ?
				if(hit.collider.gameObject.GetComponent<Sniper_Level_5_Police_Script>()){
					hit.collider.gameObject.GetComponent<Sniper_Level_5_Police_Script> ().Death_Check = 1;
				}

				
				//Fire Button OFF
				GameObject FireBT = GameObject.Find("MainCanvas/FireBT");
				FireBT.GetComponent<RawImage>().enabled = false;
				
				//Sniper Canvas OFF
				GameObject ob;
				ob = GameObject.Find ("ScopeCanvas");
				Canvas Image = ob.GetComponent<Canvas>();
				Image.enabled = false;	
				
				//Main Player Hide
				Main_Player[0].SetActive(false);
				Main_Player[1].SetActive(false);
				
				//Main Player Camera OFF
				GameObject ob1;
				ob1 = GameObject.Find ("Main_Player/Main Camera");
				Camera Camera = ob1.GetComponent<Camera>();				
				Camera.enabled = false;		
				
				//Sniper ON
				GameObject ob2;
				ob2 = GameObject.Find ("Main_Player/Camera");
				Camera Camera1 = ob2.GetComponent<Camera>();				
				Camera1.enabled = true;	
				
				//Bullet Speed add
				Speed_Of_Bullet = (float)1.5;
				
				StartCoroutine ("Sniper_Real_Fire");
			}
			else{
				
				NormalBulletSpeed = 1000;

				GameObject Policeobject1 = GameObject.Find ("CITY");
				Sniper_Level_UIControl_Script Policescript1 = Policeobject1.GetComponent<Sniper_Level_UIControl_Script> (); 
				if(Policescript1.Boss_With_Police <= 2){				
					StartCoroutine ("Sniper");
				}
				//Cityzen Bullet Fire Stop
				GameObject [] Cityzen = GameObject.FindGameObjectsWithTag("Cityzen");
				
				foreach (GameObject cityzencube in Cityzen) {
					cityzencube.GetComponent<Citizenes_Script>().BulletFire = false;
				} 				
			}
			
		}
		else if(PlayerPrefs.GetInt("Sniper_Level") == 6){
			if(hit.collider != null && hit.collider.gameObject.tag == "Enemy"){	
				
				//How much bullet feomOther Stop
				Sniper_Level_6_Boss_Script.Sniper_Level_6_DummyBulletFire = 0;
				
				//Kill Target Stop 
				hit.collider.gameObject.GetComponent<Animation> ().Stop(); // OFF = Animation Stop
				
				if(hit.collider.gameObject.GetComponent<Sniper_Level_6_Boss_Script>()){
					hit.collider.gameObject.GetComponent<Sniper_Level_6_Boss_Script> ().Agent.speed = 0; //Moving Stop
					hit.collider.gameObject.GetComponent<Sniper_Level_6_Boss_Script> ().Agent.Stop(); //Moving Stop
					hit.collider.gameObject.GetComponent<Sniper_Level_6_Boss_Script> ().Death_Check = 1;
				}		
				
				//Fire Button OFF
				GameObject FireBT = GameObject.Find("MainCanvas/FireBT");
				FireBT.GetComponent<RawImage>().enabled = false;
				
				//Sniper Canvas OFF
				GameObject ob;
				ob = GameObject.Find ("ScopeCanvas");
				Canvas Image = ob.GetComponent<Canvas>();
				Image.enabled = false;	
				
				//Main Player Hide
				Main_Player[0].SetActive(false);
				Main_Player[1].SetActive(false);
				
				//Main Player Camera OFF
				GameObject ob1;
				ob1 = GameObject.Find ("Main_Player/Main Camera");
				Camera Camera = ob1.GetComponent<Camera>();				
				Camera.enabled = false;		
				
				//Sniper ON
				GameObject ob2;
				ob2 = GameObject.Find ("Main_Player/Camera");
				Camera Camera1 = ob2.GetComponent<Camera>();				
				Camera1.enabled = true;	

				//Bullet Speed add
				Speed_Of_Bullet = (float)1.5;
				
				StartCoroutine ("Sniper_Real_Fire");
			}
			else{
				NormalBulletSpeed = 1000;

				StartCoroutine ("Sniper");
				
				//Cityzen Bullet Fire Stop
				GameObject [] Cityzen = GameObject.FindGameObjectsWithTag("Cityzen");
				
				foreach (GameObject cityzencube in Cityzen) {
					cityzencube.GetComponent<Citizenes_Script>().BulletFire = false;
				} 
				
				//How much bullet feomOther Stop
				Sniper_Level_6_Boss_Script.Sniper_Level_6_DummyBulletFire = 1;
			}
		}

	}//Pointer Down

	public void OnPointerUp()
	{	
	}

	//Bullet Fire
	IEnumerator Sniper() {

		GameObject Go = GameObject.Find ("ForSound");
		BGSound Script = Go.GetComponent<BGSound>();
		Script.Sniper_Sound_Effect ();

		player.CrossFade("sniper");


		//Bullet Fire
		GameObject tt = Instantiate(Resources.Load("Player Bullet"),CameraPOS.transform.position, CameraPOS.transform.rotation) as GameObject;
		tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * NormalBulletSpeed);		
		//Bullet Delete
		Destroy(tt, 4);

		FireTime = 1;
		yield return new WaitForSeconds(1);
		FireTime = 0;
	}

	IEnumerator Sniper_Real_Fire() {

		//Sound PLay
		GameObject Go = GameObject.Find ("ForSound");
		BGSound Script = Go.GetComponent<BGSound>();
		Script.Sniper_Sound_Effect ();

		//Bullet Fire
		GameObject tt = Instantiate(RealBullet,CameraPOS.transform.position, CameraPOS.transform.rotation) as GameObject;

		yield return new WaitForSeconds(0);
	}	

	//If player dont shot after do dummy fire about 10s then failed mission
	IEnumerator DummyBulletFireMissionFail() {		
		yield return new WaitForSeconds(10);

		//Sniper over and fail mission show
		GameObject Go = GameObject.Find ("CITY");
		Sniper_Level_UIControl_Script Script = Go.GetComponent<Sniper_Level_UIControl_Script>();
		Script.Sniper_Level_3_Mission_Fail ();
	}


}
