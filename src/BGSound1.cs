/*
 * Keeps a second persistent audio object with the same singleton, engine crossfade and truck pitch
 * logic as BGSound, but with a larger MAXSPEED. Effects play only when CityTruck_Sound is 1, and
 * music only when CityTruck_Music is 1. Punch and male hit sounds pick a random clip from an
 * array. On a first run, Start turns both preferences on.
 */
using UnityEngine;

public class BGSound1 : MonoBehaviour {


	public AudioSource BackGroundSound;

	public AudioSource PlayAreaSound;

	public AudioSource BTSound;

	public AudioSource[] ManHit;
	public AudioSource GirlHit;
	public AudioSource[] punch;
	public AudioSource PistolSound;
	public AudioSource AK47Sound;
	public AudioSource RPGsound;
	public AudioSource SniperSound;

	public AudioSource PlayerReceivePunch;

	public AudioSource CarCollideSound;
	public AudioSource MachinegunSound;
	public AudioSource HighAcc;
	public AudioSource LowAcc;
	public AudioSource HighDicc;
	public AudioSource LowDicc;
	public AudioSource TruckSound;
	bool liver;

	bool EngineSoundOnOff;
	public float CurentSpeed;
	/// <summary>
	/// 270 / 5 = 54, so the low layers crossfade between speed 0 and 54; at speed 135 the high
	/// layers sit at pitch and volume 0.5.
	/// </summary>
	public int MAXSPEED = 270;
	public bool IsACCELARATING;

	public AudioSource HeliSound;
	public AudioSource heli_carCollidesound;



	private static BGSound1 instance = null;
	public static BGSound1 Instance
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
		// A zero Jalrolix key marks a first run: both preferences are set to 1, and Jalrolix is made
		// nonzero so later starts keep the player's choices.
		if (PlayerPrefs.GetInt ("Jalrolix") == 0) {
			PlayerPrefs.SetInt ("CityTruck_Sound", 1);
			PlayerPrefs.SetInt ("CityTruck_Music", 1);
			PlayerPrefs.SetInt ("Jalrolix", 13);
		}
		HighAcc.minDistance = 5.0f;
		LowAcc.minDistance = 5.0f;
		HighDicc.minDistance = 5.0f;
		LowDicc.minDistance = 5.0f;
		HighAcc.dopplerLevel = 0.0f;
		LowAcc.dopplerLevel = 0.0f;
		HighDicc.dopplerLevel = 0.0f;
		LowDicc.dopplerLevel = 0.0f;
	}

	void Update()
	{
		if (EngineSoundOnOff) {
			LowAcc.pitch = CurentSpeed / MAXSPEED * 5;
			LowDicc.pitch = CurentSpeed / MAXSPEED * 5;

			HighAcc.pitch = CurentSpeed / MAXSPEED;
			HighDicc.pitch = CurentSpeed / MAXSPEED;
			HighAcc.volume = CurentSpeed / MAXSPEED;
			HighDicc.volume = 1 - (CurentSpeed / MAXSPEED);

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
		if (liver) {
			TruckSound.pitch = CurentSpeed / MAXSPEED;
		}
	}


	public void StartCarEngineSound()
	{
		if (PlayerPrefs.GetInt ("CityTruck_Sound") == 1) {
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
	}

	public void StopCarEngineSound()
	{
		if (PlayerPrefs.GetInt ("CityTruck_Sound") == 1) {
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
	}

	public void TruckEngineSoundPlay()
	{
		if (PlayerPrefs.GetInt ("CityTruck_Sound") == 1) {
			TruckSound.Play ();
			liver = true;
		}
	}

	public void TruckEngineSoundStop()
	{
		// Stopping is not gated, so it always halts the clip and clears liver, even with effects
		// turned off.
		TruckSound.Stop ();
		liver = false;
	}
		

	public void CarColiidePlay()
	{
		if (PlayerPrefs.GetInt ("CityTruck_Sound") == 1) {
			CarCollideSound.Play ();
		}
	}

	public void CarcollideStop()
	{
		CarCollideSound.Stop ();
	}

	public void playerpunchPlay()
	{
		if (PlayerPrefs.GetInt ("CityTruck_Sound") == 1) {
			PlayerReceivePunch.Play ();
		}
	}

	public void playerpunchStop()
	{
		PlayerReceivePunch.Stop ();
	}
		

	public void BTEffect()
	{
		if (PlayerPrefs.GetInt ("CityTruck_Sound") == 1) {
			BTSound.Play ();
		}
	}
	public void PunchPlay()
	{			
		if (PlayerPrefs.GetInt ("CityTruck_Sound") == 1) {
			// Random.Range with int bounds excludes the upper bound, so RN runs from 0 to
			// punch.Length - 1; an empty array throws.
			int RN = Random.Range (0, punch.Length);
			punch [RN].Play ();
		}
	}

	public void PunchStop()  
	{				
		// Stops every element, whichever index PunchPlay picked.
		for (int i = 0; i < punch.Length; i++) {
			punch [i].Stop ();
		}
	}

	public void ManHitPlay()
	{			
		if (PlayerPrefs.GetInt ("CityTruck_Sound") == 1) {
			int RN = Random.Range (0, ManHit.Length);
			ManHit [RN].Play ();
		}
	}

	public void ManHitStop()
	{				
		// Same rule as PunchStop: every ManHit element is stopped.
		for (int i = 0; i < ManHit.Length; i++) {
			ManHit [i].Stop ();
		}
	}

	public void GirlHitPlay()
	{
		if (PlayerPrefs.GetInt ("CityTruck_Sound") == 1) {
			GirlHit.Play ();
		}
	}

	public void GirlHitStop()
	{
		GirlHit.Stop ();
	}

	public void StartBKPlay()
	{
		// Music starts only when CityTruck_Music is 1; StartBKStop stops it either way.
		if (PlayerPrefs.GetInt ("CityTruck_Music") == 1) {
			BackGroundSound.Play ();
		}
	}

	public void StartBKStop()
	{
		BackGroundSound.Stop ();
	}

	public void PlayareaPlay()
	{
		if (PlayerPrefs.GetInt ("CityTruck_Music") == 1) {
			PlayAreaSound.Play ();
		}
	}

	public void PlayareaStop()
	{
		PlayAreaSound.Stop ();
	}

	public void PistolPlay()
	{
		if (PlayerPrefs.GetInt ("CityTruck_Sound") == 1) {
			PistolSound.Play ();
		}
	}
	public void AK47Play()
	{
		if (PlayerPrefs.GetInt ("CityTruck_Sound") == 1) {
			AK47Sound.Play ();
		}
	}
	public void RPGPlay()
	{
		if (PlayerPrefs.GetInt ("CityTruck_Sound") == 1) {
			RPGsound.Play ();
		}
	}
	public void SniperPlay()
	{
		if (PlayerPrefs.GetInt ("CityTruck_Sound") == 1) {
			SniperSound.Play ();
		}
	}
	public void MachineGunPlay()
	{
		if (PlayerPrefs.GetInt ("CityTruck_Sound") == 1) {
			MachinegunSound.Play ();
		}
	}
	public void HeliSoundPlay()
	{
		if (PlayerPrefs.GetInt ("CityTruck_Sound") == 1) {
			HeliSound.Play ();
		}
	}
	public void HeliSoundStop()
	{
		// Stopping the helicopter sound is not gated by CityTruck_Sound, so it always stops.
		HeliSound.Stop ();
	}
	public void HeliBulletsoundPlay()
	{
		if (PlayerPrefs.GetInt ("CityTruck_Sound") == 1) {
			heli_carCollidesound.Play ();
		}
	}
}
