/*
 * Controls the gameplay HUD: the pause, gun-change, restart and home buttons and the mission kill
 * counters. Pausing shows an ad, sets Time.timeScale to 0 and stops engine sounds. The play,
 * restart and home paths each set timeScale back to 1 before continuing. Each frame, Update moves
 * the shared "ForSound" object to the player or the player's car. The kill-count methods open the
 * "Mission Complet Canvas" when their counters reach fixed thresholds.
 */
using UnityEngine;

public class PlayAreaUIControl : MonoBehaviour {

	public Canvas pauseCanvas;
	public Canvas ChangeGunCanvas;
	public static bool MeDrive;
	public static string DriveName;
	/// <summary>
	/// Only EndLess_Terrorist_Kill and Dockyard_Enemy_Kill are reset in Start. The other counters
	/// begin at whatever value the component was serialized with.
	/// </summary>
	public int Police_Kill, Vehicle_Kill, Terrorist_Kill, Dockyard_Enemy_Kill, EndLess_Terrorist_Kill;

	void Start () {
		EndLess_Terrorist_Kill = 0;
		pauseCanvas.enabled = false;
		ChangeGunCanvas.enabled = false;
		Dockyard_Enemy_Kill = 0;
		GameObject _soundObj = GameObject.Find ("ForSound");
		BGSound _bGSound = _soundObj.GetComponent <BGSound>();
		// Switches audio from the menu background track to the play-area track.
		_bGSound.Play_PlayArea_Sound ();
		_bGSound.Stop_BG_Sound ();
	}
	
	void Update () {
		GameObject _soundObj = GameObject.Find ("ForSound");
		// Audio follows the Player-tagged object when one exists and falls back to the PlayerCar,
		// so on foot takes priority.
		if (_soundObj) {
			GameObject p = GameObject.FindGameObjectWithTag ("Player");

			GameObject c = GameObject.FindGameObjectWithTag ("PlayerCar");

			if (p) {
				_soundObj.transform.position = p.transform.position;
			} else if (c) {
				_soundObj.transform.position = c.transform.position;
			}
		}

	
	}
	public void FindSoundObj () {
		GameObject _soundObj = GameObject.Find ("ForSound");
		BGSound _bGSound = _soundObj.GetComponent <BGSound>();
		_bGSound.BT_Sound_Effect ();
	}

	public void ChangeGunClick () {
		FindSoundObj ();
		ChangeGunCanvas.enabled = true;
	}
	public void GunCanvasCloseBT () {
		FindSoundObj ();
		ChangeGunCanvas.enabled = false;
	}

	public void PauseBT () {
		FindSoundObj ();
		pauseCanvas.enabled = true;
		GameObject p = GameObject.FindGameObjectWithTag ("PlayerCar");
		if (p) {
			RCCCarControllerV2 _rCar = p.GetComponent<RCCCarControllerV2>();
			if (_rCar) {
				// Pause sets this flag to false and pauseCanvas_PlayBT sets it back to true.
				_rCar.isSteeringUnable = false;
			}
		}
		GameObject _ads = GameObject.Find ("Ads");
		GoogleMobileAdsDemoScript _adsScript = _ads.GetComponent <GoogleMobileAdsDemoScript>();
		_adsScript.showCV ();
		// A timeScale of 0 freezes physics and scaled-time waits until one of the buttons below
		// restores 1.
		Time.timeScale = 0.0f;
		GameObject _soundObj = GameObject.Find ("ForSound");
		BGSound _bGSound = _soundObj.GetComponent <BGSound>();
		_bGSound.StopCarEngineSound ();
		_bGSound.TruckEngineSoundStop ();
	}
	public void pauseCanvas_PlayBT () {
		FindSoundObj ();
		pauseCanvas.enabled = false;
		Time.timeScale = 1.0f;
		GameObject p = GameObject.FindGameObjectWithTag ("PlayerCar");
		if (p) {
			RCCCarControllerV2 _rCar = p.GetComponent<RCCCarControllerV2>();
			if (_rCar) {
				_rCar.isSteeringUnable = true;
			}
		}		
	}
	public void pauseCanvas_RestartBT () {
		FindSoundObj ();
		Time.timeScale = 1.0f;
		GameObject _ads = GameObject.Find ("Ads");
		GoogleMobileAdsDemoScript _adsScript = _ads.GetComponent <GoogleMobileAdsDemoScript>();
		_adsScript.showCV ();

		// Restart uses the same BossRescue rule as LoadingScreen rather than reloading the current
		// scene.
		if (PlayerPrefs.GetInt ("BossRescue") == 0) {
			Application.LoadLevel ("BossRescue");
		}
		else {
			Application.LoadLevel ("Main");
		}
	}
	public void pauseCanvas_HomeBT () {
		FindSoundObj ();
		Time.timeScale = 1.0f;
		Application.LoadLevel ("Splash");
	}
	public void FreeCoinsBT () {
		// Unlike MapScene.FreeCoinsBT, this version plays no sound and has no cooldown.
		PlayerPrefs.SetInt ("Total_Money", PlayerPrefs.GetInt ("Total_Money") + 25);
	}
	public void RateUsBT () {
		FindSoundObj ();
	}
	public void MoreGamesBT () {
		FindSoundObj ();
	}
	public void Police_Kill_Count () {
		Police_Kill = Police_Kill + 1;
	}
	public void Vehicle_KIll_Count () {
		Vehicle_Kill = Vehicle_Kill + 1;
		// While the PoliceMissile pref is 0, the third vehicle kill shows the completion canvas
		// and sets the pref to 2. After that, the canvas appears on the second kill. Example: with
		// the pref at 0, kills 1 and 2 do nothing, kill 3 shows the canvas and sets 2, and kill 4
		// matches neither test. Any other pref value never shows the canvas.
		if (PlayerPrefs.GetInt ("PoliceMissile") == 0) {
			if (Vehicle_Kill == 3) {
				Debug.Log (Vehicle_Kill);
				// GameObject.Find returns only active objects, so the canvas object must stay
				// active, with only its Canvas component disabled.
				GameObject m = GameObject.Find ("Mission Complet Canvas");
				m.GetComponent<Canvas> ().enabled = true;
				PlayerPrefs.SetInt ("PoliceMissile",2);
			}
		} else if (PlayerPrefs.GetInt ("PoliceMissile") == 2) {
			if (Vehicle_Kill == 2) {
				GameObject m = GameObject.Find ("Mission Complet Canvas");
				m.GetComponent<Canvas> ().enabled = true;
			}
		}
	}
	public void Terrorist_Kill_Count () {
		Terrorist_Kill = Terrorist_Kill + 1;
		// The equality test makes this fire once, on exactly the 30th kill. It removes every
		// Enemy-tagged object and freezes time.
		if (Terrorist_Kill == 30) {
			GameObject[] e = GameObject.FindGameObjectsWithTag ("Enemy");
			foreach (GameObject _enemy in e) {
				Destroy (_enemy);
			}
			GameObject m = GameObject.Find ("Mission Complet Canvas");
			m.GetComponent<Canvas> ().enabled = true;
			Time.timeScale = 0.0f;
		}
	}
	public void Dockyard_Kill_Count () {
		Dockyard_Enemy_Kill = Dockyard_Enemy_Kill + 1;

		// The 10th dockyard kill calls AI_E_Car on the CITY object's Span_Dockyard_Character. The
		// 27th shows completion without freezing time.
		if (Dockyard_Enemy_Kill == 10) {
			GameObject _spanDock = GameObject.Find ("CITY");
			Span_Dockyard_Character _spanDockScript = _spanDock.GetComponent <Span_Dockyard_Character> ();
			_spanDockScript.AI_E_Car ();
		}

		if (Dockyard_Enemy_Kill == 27) {
			GameObject m = GameObject.Find ("Mission Complet Canvas");
			m.GetComponent<Canvas> ().enabled = true;
		}
	}
	public void EndLess_Terrorist_Kill_Count () {

		EndLess_Terrorist_Kill = EndLess_Terrorist_Kill + 1;
		Debug.Log (EndLess_Terrorist_Kill);
		// Same handling as Terrorist_Kill_Count, with a threshold of 50.
		if (EndLess_Terrorist_Kill == 50) {
			GameObject[] e = GameObject.FindGameObjectsWithTag ("Enemy");
			foreach (GameObject _enemy in e) {
				Destroy (_enemy);
			}
			GameObject m = GameObject.Find ("Mission Complet Canvas");
			m.GetComponent<Canvas> ().enabled = true;
			Time.timeScale = 0.0f;
		}
	}
}
