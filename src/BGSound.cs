/*
 * Keeps one audio object alive across scenes and also runs the save-based timers. Start loads the
 * stored play time, starts two once-per-second coroutines and quiets the four engine layers.
 * Callers set CurentSpeed and IsACCELARATING and call StartCarEngineSound; Update then maps speed
 * to the pitch and volume of those layers. The coroutines restore Health, decay three power values
 * and advance a daily streak, using PlayerPrefs timestamps written with DateTime.ToBinary.
 */
using UnityEngine;
using System.Collections;

public class BGSound : MonoBehaviour {

	public AudioSource BG_Sound;
	public AudioSource PlayArea_Sound;
	public AudioSource BT_Sound;

	public AudioSource ManHit;
	public AudioSource GirlHit;
	public AudioSource punch;
	public AudioSource PlayerReceivePunch;
	public AudioSource Pistol_Sound;
	public AudioSource ShotGun_Sound;
	public AudioSource Ak_47_Sound;
	public AudioSource Single_MachineGun_Sound;
	public AudioSource Double_MachineGun_Sound;
	public AudioSource Sniper_Sound;
	public AudioSource FireGun_Sound;
	public AudioSource RPG_Sound;

	public AudioSource CarCollideSound;
	public AudioSource MachinegunSound;
	public AudioSource HighAcc;
	public AudioSource LowAcc;
	public AudioSource HighDicc;
	public AudioSource LowDicc;
	public AudioSource TruckSound;
	/// <summary>
	/// Set by TruckEngineSoundPlay and cleared by TruckEngineSoundStop; while it is set,
	/// FixedUpdate drives the truck pitch from speed.
	/// </summary>
	bool liver;

	/// <summary>
	/// True only between StartCarEngineSound and StopCarEngineSound; Update changes the engine
	/// layers only while it is true.
	/// </summary>
	bool EngineSoundOnOff;
	public float CurentSpeed;
	/// <summary>
	/// An int, so MAXSPEED / 5 in Update is integer division: 30 / 5 = 6.
	/// </summary>
	public int MAXSPEED = 30;
	public bool IsACCELARATING;

	public AudioSource RPG_Blast_Sound;
	public AudioSource Blood_Get_Sound;
	public AudioSource Tank_Gun_Sound;
	public AudioSource Stand_MachineGun_Sound;
	public AudioSource CarStart_Sound;
	public AudioSource BeepSound;

	public AudioSource blankpunchSound;

	float playedTime;

	/// <summary>
	/// Set by the first instance to wake; Awake destroys any later copy, so Instance points to the
	/// first survivor.
	/// </summary>
	private static BGSound instance = null;
	public static BGSound Instance
	{
		get { return instance; }
	}

	void Awake()
	{
		if (instance != null && instance != this)
		{
			Destroy (this.gameObject);
			return;
		}
		else
		{
			instance = this;
		}
		DontDestroyOnLoad (this.gameObject);
	}

	void Start()
	{
		
		// Resumes the total from earlier sessions; Update adds frame time and OnApplicationQuit
		// writes it back.
		playedTime = PlayerPrefs.GetFloat ("PlayedTime");
		StartCoroutine ("HealthTimer");
		StartCoroutine ("HealthTimerJalrolix");

		// Doppler stays off until StartCarEngineSound turns it on; StopCarEngineSound turns it off
		// again.
		HighAcc.minDistance = 5.0f;
		LowAcc.minDistance = 5.0f;
		HighDicc.minDistance = 5.0f;
		LowDicc.minDistance = 5.0f;
		HighAcc.dopplerLevel = 0.0f;
		LowAcc.dopplerLevel = 0.0f;
		HighDicc.dopplerLevel = 0.0f;
		LowDicc.dopplerLevel = 0.0f;
	}

	void OnApplicationQuit()
	{
		PlayerPrefs.SetFloat ("PlayedTime", playedTime);
	}

	void Update()
	{
		playedTime += Time.deltaTime;
		if (EngineSoundOnOff) {
			// At MAXSPEED 30 and speed 15, the low layers get pitch 15/30*5 = 2.5 and the high
			// layers pitch 0.5. HighAcc and HighDicc volumes become 0.5 and 1 - 0.5 = 0.5, so the
			// high pair crossfades as speed rises.
			LowAcc.pitch = CurentSpeed / MAXSPEED * 5;
			LowDicc.pitch = CurentSpeed / MAXSPEED * 5;

			HighAcc.pitch = CurentSpeed / MAXSPEED;
			HighDicc.pitch = CurentSpeed / MAXSPEED;
			HighAcc.volume = CurentSpeed / MAXSPEED;
			HighDicc.volume = 1 - (CurentSpeed / MAXSPEED);

			// The low pair crossfades only up to MAXSPEED / 5: at speed 3 of 6 each gets volume
			// 0.5. Above that point the low volumes keep their last values; when not accelerating,
			// both are silenced.
			if (IsACCELARATING) {
				if (CurentSpeed <= MAXSPEED / 5) {
					LowAcc.volume = CurentSpeed / (MAXSPEED / 5);
					LowDicc.volume = 1 - (CurentSpeed / (MAXSPEED / 5));
				}
			} else {
				LowAcc.volume = 0.0f;
				LowDicc.volume = 0.0f;
			}
		}
	}


	void FixedUpdate()
	{
		// Runs at the physics rate; truck pitch is 0.5 at half of MAXSPEED.
		if (liver) {
			TruckSound.pitch = CurentSpeed / MAXSPEED;
		}
	}


	public void StartCarEngineSound()
	{
		HighAcc.dopplerLevel = 1.0f;
		LowAcc.dopplerLevel = 1.0f;
		HighDicc.dopplerLevel = 1.0f;
		LowDicc.dopplerLevel = 1.0f;
		HighAcc.Play ();
		LowAcc.Play ();
		HighDicc.Play ();
		LowDicc.Play ();
		EngineSoundOnOff = true;
}

	public void StopCarEngineSound()
	{
		HighAcc.dopplerLevel = 0.0f;
		LowAcc.dopplerLevel = 0.0f;
		HighDicc.dopplerLevel = 0.0f;
		LowDicc.dopplerLevel = 0.0f;

		HighAcc.Stop ();
		LowAcc.Stop ();
		HighDicc.Stop ();
		LowDicc.Stop ();

		EngineSoundOnOff = false;
	}

	public void TruckEngineSoundPlay()
	{
		TruckSound.Play ();
		liver = true;
	}

	public void TruckEngineSoundStop()
	{
		TruckSound.Stop ();
		liver = false;
	}
		

	public void CarColiidePlay()
	{
		CarCollideSound.Play ();
	}

	public void CarcollideStop()
	{
		CarCollideSound.Stop ();
	}

	public void playerpunchPlay()
	{
		PlayerReceivePunch.Play ();
	}

	public void playerpunchStop()
	{
		PlayerReceivePunch.Stop ();
	}
		


	public void PunchPlay()
	{			
		punch.Play ();
	}

	public void PunchStop()  
	{				
		punch.Stop ();
	}

	public void ManHitPlay()
	{			
		ManHit.Play ();
	}

	public void ManHitStop()
	{				
		ManHit.Stop ();
	}

	public void GirlHitPlay()
	{
		GirlHit.Play ();
	}

	public void GirlHitStop()
	{
		GirlHit.Stop ();
	}

	public void Play_BG_Sound()
	{
		// Music starts only when CityTruck_Music is 1; Stop_BG_Sound stops it either way.
		if(PlayerPrefs.GetInt("CityTruck_Music") == 1)
		{
			BG_Sound.Play ();
		}

	}
	public void Stop_BG_Sound()
	{
		BG_Sound.Stop ();
	}
	public void Play_PlayArea_Sound()
	{
		if(PlayerPrefs.GetInt("CityTruck_Music") == 1)
		{
			PlayArea_Sound.Play ();
		}
	}
	public void Stop_PlayArea_Sound()
	{
		PlayArea_Sound.Stop ();
	}

	public void BT_Sound_Effect()
	{
		BT_Sound.Play ();
	}
	public void  Pistol_Sound_Effect()
	{
		Pistol_Sound.Play ();
	}
	public void  ShotGun_Sound_Effect()
	{
		ShotGun_Sound.Play ();
	}
	public void  Ak_47_Sound_Effect()
	{
		Ak_47_Sound.Play ();
	}
	public void  Single_MachineGun_Sound_Effect()
	{
		Single_MachineGun_Sound.Play ();
	}
	public void  Double_MachineGun_Sound_Effect()
	{
		Double_MachineGun_Sound.Play ();
	}
	public void  Sniper_Sound_Effect()
	{
		Sniper_Sound.Play ();
	}
	public void  FireGun_Sound_Effect()
	{
		FireGun_Sound.Play ();
	}
	public void RPG_Sound_Effect()
	{
		RPG_Sound.Play ();
	} 
	public void RPG_Blast_Sound_Effect()
	{
		RPG_Blast_Sound.Play ();
	} 
	public void Blood_Get_Sound_Effect()
	{
		Blood_Get_Sound.Play ();
	}
	public void Tank_Gun_Sound_Effect()
	{
		Tank_Gun_Sound.Play ();
	} 
	public void Stand_MachineGun_Sound_Effect()
	{
		Stand_MachineGun_Sound.Play ();
	} 
	public void CarStart_Sound_Effect()
	{
		CarStart_Sound.Play ();
	} 
	public void BeepSoundPlay()
	{
		BeepSound.Play ();
	}
	public void BlankPunchSound()
	{
		blankpunchSound.Play ();
	}


	/// <summary>
	/// Every second it compares now with the stored ExitTime, a 64-bit ToBinary value (now while
	/// none is stored). PPP works as a mode. In mode 1 it adds a Health point and restamps
	/// ExitTime. In mode 3, after three whole hours, it adds one point and switches to mode 1.
	/// </summary>
	IEnumerator HealthTimer ()
	{
		while (true)
		{
			System.DateTime currentDate = System.DateTime.Now;
			long temp = System.Convert.ToInt64(PlayerPrefs.GetString("ExitTime", currentDate.ToBinary().ToString()));
			System.DateTime oldDate = System.DateTime.FromBinary(temp);
			System.TimeSpan difference = currentDate.Subtract(oldDate);
			int hoursFromTs = (int)difference.TotalHours;
			int minutesFromTs = (int)difference.TotalMinutes;
			int SecondFromTs = difference.Seconds;

			if (PlayerPrefs.GetInt ("PPP") == 1 && minutesFromTs >=15 ) {
				
				PlayerPrefs.SetInt ("Health", PlayerPrefs.GetInt ("Health") + 1);
				PlayerPrefs.SetString("ExitTime", System.DateTime.Now.ToBinary().ToString());	
				PlayerPrefs.SetInt ("PPP", 1);
				// The cap is checked after the increment, so Health ends at 12 at most, and
				// setting PPP to 0 ends regeneration.
				if (PlayerPrefs.GetInt ("Health") >= 12) {
					PlayerPrefs.SetInt ("Health", 12);
					PlayerPrefs.SetInt ("PPP", 0);
				}
			}	
			if (PlayerPrefs.GetInt ("PPP") == 3 && hoursFromTs >= 3) {
				PlayerPrefs.SetInt ("Health", PlayerPrefs.GetInt ("Health") + 1);
				PlayerPrefs.SetString("ExitTime", System.DateTime.Now.ToBinary().ToString());
				PlayerPrefs.SetInt ("PPP",1);
			}
			yield return new WaitForSeconds (1.0f);
		}
	}

	IEnumerator HealthTimerJalrolix ()
	{
		while (true)
		{
			System.DateTime currentDate = System.DateTime.Now;
			long temp = System.Convert.ToInt64(PlayerPrefs.GetString("ExitTimeJalrolix", currentDate.ToBinary().ToString()));
			System.DateTime oldDate = System.DateTime.FromBinary(temp);
			System.TimeSpan difference = currentDate.Subtract(oldDate);
			int hoursFromTs = (int)difference.TotalHours;
			int minutesFromTs = difference.Minutes;
			int SecondFromTs = difference.Seconds;

			// After at least one whole hour in PPPJalrolix mode 1, each power drops by 0.0125 per
			// whole hour, so 4 hours removes 0.05, and is then floored at 0. The stamp is reset
			// first so the next drop counts from now. This branch also sets PPP to 1.
			if (PlayerPrefs.GetInt ("PPPJalrolix") == 1 && hoursFromTs >=1 ) {

				PlayerPrefs.SetString("ExitTimeJalrolix", System.DateTime.Now.ToBinary().ToString());	
				PlayerPrefs.SetInt ("PPP", 1);
				PlayerPrefs.SetFloat ("PunchPower",PlayerPrefs.GetFloat("PunchPower") - hoursFromTs * 0.0125f);
				PlayerPrefs.SetFloat ("HeartPower",PlayerPrefs.GetFloat("HeartPower") - hoursFromTs * 0.0125f);
				PlayerPrefs.SetFloat ("ShieldPower",PlayerPrefs.GetFloat("ShieldPower") - hoursFromTs * 0.0125f);

				if (PlayerPrefs.GetFloat ("PunchPower") < 0.0f) {
					PlayerPrefs.SetFloat ("PunchPower", 0.0f);
				}
				if (PlayerPrefs.GetFloat ("HeartPower") < 0.0f) {
					PlayerPrefs.SetFloat ("HeartPower", 0.0f);
				}
				if (PlayerPrefs.GetFloat ("ShieldPower") < 0.0f) {
					PlayerPrefs.SetFloat ("ShieldPower", 0.0f);
				}
			}
			// Only the branch above resets the stamp, so this runs every second while a day or
			// more has passed. DayCmplt becomes DayNotCmplt plus one for 0 to 6. At 7 the streak
			// keys are cleared and DayCmplt restarts at 1.
			if (difference.Days >= 1) {
				if (PlayerPrefs.GetInt ("DayNotCmplt") == 0) {
					PlayerPrefs.SetInt ("DayCmplt", 1);
				} else if (PlayerPrefs.GetInt ("DayNotCmplt") == 1) {
					PlayerPrefs.SetInt ("DayCmplt", 2);
				} else if (PlayerPrefs.GetInt ("DayNotCmplt") == 2) {
					PlayerPrefs.SetInt ("DayCmplt", 3);
				} else if (PlayerPrefs.GetInt ("DayNotCmplt") == 3) {
					PlayerPrefs.SetInt ("DayCmplt", 4);
				} else if (PlayerPrefs.GetInt ("DayNotCmplt") == 4) {
					PlayerPrefs.SetInt ("DayCmplt", 5);
				} else if (PlayerPrefs.GetInt ("DayNotCmplt") == 5) {
					PlayerPrefs.SetInt ("DayCmplt", 6);
				}	else if (PlayerPrefs.GetInt ("DayNotCmplt") == 6) {
					PlayerPrefs.SetInt ("DayCmplt", 7);
				}	else if (PlayerPrefs.GetInt ("DayNotCmplt") == 7) {
				
					PlayerPrefs.DeleteKey ("DayCmplt");
					PlayerPrefs.DeleteKey ("DayNotCmplt");
					PlayerPrefs.DeleteKey ("DayCheck");

					PlayerPrefs.SetInt ("DayCmplt", 1);
				}
			}

			yield return new WaitForSeconds (1.0f);
		}
	}
}
