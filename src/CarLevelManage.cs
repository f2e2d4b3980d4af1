/*
 * Chooses and sets up one mission level at scene start from one-shot PlayerPrefs flags, then
 * counts checkpoints during play. Start reads the first raised mode flag and, for modes with
 * sub-ranges, the raised range flag, then picks a random level number and clears those flags. The
 * number selects the MainLevel entry, the vehicle from Car by band, and the vehicle and player
 * placements from four parallel arrays. FlyCheckPoint raises the counters that Update checks.
 */
using UnityEngine;
using System.Collections;

public class CarLevelManage : MonoBehaviour {

	/// <summary>
	/// MainLevel and the four placement arrays are indexed by level number 0 to 31, so each needs
	/// at least 32 entries. Car needs 8 entries, one per vehicle band.
	/// </summary>
	public GameObject[] MainLevel;
	public GameObject mainPlayer; 
	public GameObject[] Car; 
	public Vector3[] positionAtLevelcar;
	public Vector3[] rotationAtLevelcar;
	public Vector3[] positionAtLevelMen;
	public Vector3[] rotationAtLevelMen;
	/// <summary>
	/// FlyCheckPoint adds one for each checkpoint passed. Update acts on it at 20.
	/// </summary>
	public int flyCheckPointCount;
	/// <summary>
	/// FlyCheckPoint adds one per checkpoint passed by HelicopterModel. Update acts on it at 10.
	/// </summary>
	public int HelicheckPoint;
	public Canvas MissionCmpltCanvas;

	// Use this for initialization
	void Start () {
		// This value stays when no mode flag is raised, or when a mode's range flag is not.
		int Levelnumber = 280;
		if (PlayerPrefs.GetInt ("TaxiLevel") == 1) {
			if(PlayerPrefs.GetInt("TaxiLevel1_3")==1){
				//1-3
				int rand = Random.Range(0,3);
				// Random.Range with int arguments excludes its upper bound, so (0,3) gives 0, 1 or
				// 2.
				Levelnumber=rand;
				PlayerPrefs.SetInt("TaxiLevel1_3",0);
			}
			else if(PlayerPrefs.GetInt("TaxiLevel3_5")==1){
				//3-5
				int rand = Random.Range(3,6);
				// Gives 3, 4 or 5.
				Levelnumber=rand;
				PlayerPrefs.SetInt("TaxiLevel3_5",0);
			}else if(PlayerPrefs.GetInt("TaxiLevel6_8")==1){
				//6-8
				int rand = Random.Range(6,9);
				Levelnumber=rand;
				PlayerPrefs.SetInt("TaxiLevel6_8",0);
			}
			//taxi
			PlayerPrefs.SetInt("TaxiLevel",0);
		}
		else if(PlayerPrefs.GetInt ("AmericanCar") == 1){
			if(PlayerPrefs.GetInt("AmericanCar1_3")==1){
				//1-3
				int rand = Random.Range(9,12);
				// Gives 9, 10 or 11.
				Levelnumber=rand;

				PlayerPrefs.SetInt("AmericanCar1_3",0);
			}else if(PlayerPrefs.GetInt("AmericanCar4_5")==1){
				//4-5
				int rand = Random.Range(12,14);
				Levelnumber=rand;

				PlayerPrefs.SetInt("AmericanCar4_5",0);
			}
			//American Car
			PlayerPrefs.SetInt("AmericanCar",0);
		}else if(PlayerPrefs.GetInt ("Helicopter") == 1){
			//Helicopter
			int rand = Random.Range(14,19);
			// Gives one of 14 to 18.
			Levelnumber=rand;
			
			PlayerPrefs.SetInt("Helicopter",0);
		}else if(PlayerPrefs.GetInt ("BusLevel") == 1){
			//Bus
			int rand = Random.Range(19,22);
			// Gives 19, 20 or 21.
			Levelnumber=rand;
			
			PlayerPrefs.SetInt("BusLevel",0);
		}else if(PlayerPrefs.GetInt ("BusFly") == 1){
			int rand = Random.Range(22,24);
			Levelnumber=rand;
			
			PlayerPrefs.SetInt("BusFly",0);
		}else if(PlayerPrefs.GetInt ("ambluance") == 1){
			if(PlayerPrefs.GetInt("ambluance1_2")==1){
				//1-2
				int rand = Random.Range(24,26);
				// Gives 24 or 25.
				Levelnumber=rand;
				PlayerPrefs.SetInt("ambluance1_2",0);
			}
			else if(PlayerPrefs.GetInt("ambluance3_4")==1){
				//3-4
				int rand = Random.Range(26,28);
				Levelnumber=rand;
				PlayerPrefs.SetInt("ambluance3_4",0);
			}
			//ambluance
			PlayerPrefs.SetInt("ambluance",0);
		}else if(PlayerPrefs.GetInt ("FlyBike") == 1){
			int rand = Random.Range(28,31);
			Levelnumber=rand;
			
			PlayerPrefs.SetInt("FlyBike",0);
		}else if(PlayerPrefs.GetInt ("MonoBike") == 1){
			// MonoBike has a single level.
			Levelnumber=31;
			
			PlayerPrefs.SetInt("MonoBike",0);
		}

		flyCheckPointCount = 0;
		HelicheckPoint = 0;
		MainLevel [Levelnumber].SetActive (true);
		// Each band activates one vehicle and moves it to that level's slot. For example, level 10
		// from AmericanCar1_3 activates Car[1] at positionAtLevelcar[10] with
		// rotationAtLevelcar[10] as Euler angles.
		if (Levelnumber >= 0 && Levelnumber <= 8) {
			Car[0].SetActive(true);
			Car[0].transform.position=positionAtLevelcar[Levelnumber];
			Car[0].transform.rotation=Quaternion.Euler(rotationAtLevelcar[Levelnumber]);
		} else if(Levelnumber >= 9 && Levelnumber <= 13) { 
			Car[1].SetActive(true);
			Car[1].transform.position=positionAtLevelcar[Levelnumber];
			Car[1].transform.rotation=Quaternion.Euler(rotationAtLevelcar[Levelnumber]);
		} else if(Levelnumber >= 14 && Levelnumber <= 18) { 
			Car[2].SetActive(true);
			Car[2].transform.position=positionAtLevelcar[Levelnumber];
			Car[2].transform.rotation=Quaternion.Euler(rotationAtLevelcar[Levelnumber]);
		} else if(Levelnumber >= 19 && Levelnumber <= 21) { 
			Car[3].SetActive(true);
			Car[3].transform.position=positionAtLevelcar[Levelnumber];
			Car[3].transform.rotation=Quaternion.Euler(rotationAtLevelcar[Levelnumber]);
		} else if(Levelnumber >= 22 && Levelnumber <= 23) { 
			Car[4].SetActive(true);
			Car[4].transform.position=positionAtLevelcar[Levelnumber];
			Car[4].transform.rotation=Quaternion.Euler(rotationAtLevelcar[Levelnumber]);
		} else if(Levelnumber >= 24 && Levelnumber <= 27) { 
			Car[5].SetActive(true);
			Car[5].transform.position=positionAtLevelcar[Levelnumber];
			Car[5].transform.rotation=Quaternion.Euler(rotationAtLevelcar[Levelnumber]);
		} else if(Levelnumber >= 28 && Levelnumber <= 30) { 
			Car[6].SetActive(true);
			Car[6].transform.position=positionAtLevelcar[Levelnumber];
			Car[6].transform.rotation=Quaternion.Euler(rotationAtLevelcar[Levelnumber]);
			// Counts flying-bike levels played across sessions.
			PlayerPrefs.SetInt("BikeGF",PlayerPrefs.GetInt("BikeGF")+1);
		}else if(Levelnumber == 31) { 
			Car[7].SetActive(true);
			Car[7].transform.position=positionAtLevelcar[Levelnumber];
			Car[7].transform.rotation=Quaternion.Euler(rotationAtLevelcar[Levelnumber]);
			PlayerPrefs.SetInt("DriveMonoBike",PlayerPrefs.GetInt("DriveMonoBike")+1);
		}
		// The player is placed for every level, whatever the band.
		mainPlayer.transform.position = positionAtLevelMen [Levelnumber];
		mainPlayer.transform.rotation = Quaternion.Euler( rotationAtLevelMen [Levelnumber]);

	}

	// Update is called once per frame
	void Update () {
		if (flyCheckPointCount >= 20) {
			StartCoroutine("DelayMissionCmpltCanvas");
			// Resetting the counter means each time it reaches the target, only one coroutine
			// starts.
			flyCheckPointCount=0;
		}
		if (HelicheckPoint >= 10) {
			StartCoroutine("DelayMissionCmpltCanvas");
			HelicheckPoint=0;
		}
	}

	IEnumerator DelayMissionCmpltCanvas(){
		yield return new WaitForSeconds(4.0f);
		MissionCmpltCanvas.enabled = true;
				}
		
}
