/*
 * Picks one of ten daily missions at random when the scene starts, shows its text and writes the
 * PlayerPrefs keys tied to that mission. DailyTaskBT plays a click sound and shows the mission
 * canvas. OkBT hides the canvas and loads the scene for the same randommission value, so Start
 * must have run first.
 */
using UnityEngine;
using UnityEngine.UI;

public class DailyTask : MonoBehaviour {

	public Text missionText;
	public Canvas DailyTaskCanvas;
	/// <summary>
	/// Set once in Start to a value from 0 to 9; OkBT later reads it to choose the scene.
	/// </summary>
	int randommission;

	void Start () {
		DailyTaskCanvas.enabled = false;
		// The int overload of Random.Range excludes its upper bound, so this gives 0 through 9,
		// one value per case below.
		randommission = Random.Range (0, 10);
		switch (randommission) {
		case 0: missionText.text = "Be a professional Taxi Driver. Show your Driving Skill. Pickup & Drop passenger. ";
			// These keys are written as soon as the mission is picked, before the player presses
			// OK.
			PlayerPrefs.SetInt ("TaxiLevel", 1);
			PlayerPrefs.SetInt ("TaxiLevel1_3", 1);
			break;
		case 1: missionText.text = "Enjoy the Free Riding of Flying American Sports car.";
			PlayerPrefs.SetInt ("AmericanCar", 1);
			PlayerPrefs.SetInt ("AmericanCar4_5", 1);
			break;
		case 2: missionText.text = "Be a Professional Street Fighter";
			break;
		case 3: missionText.text = "Kill Many Terrorists with Modern Machine Gun";
			break;
		case 4: missionText.text = "Be a Professinal Sharp Shooter and complete your mission";
			// Cases 4 and 5 share text and scene and differ only in this value, 1 versus 2.
			PlayerPrefs.SetInt ("Sniper_Level", 1);
			break;
		case 5: missionText.text = "Be a Professinal Sharp Shooter and complete your mission";
			PlayerPrefs.SetInt ("Sniper_Level", 2);
			break;
		case 6: missionText.text = "Test Modern Missile Launcher and destroy your target";
			break;
		case 7: missionText.text = " Be a professional City Bus Driver. Show your Driving Skill. Pickup & Drop passenger.";
			PlayerPrefs.SetInt ("BusLevel", 1);
			break;
		case 8: missionText.text = "Spend some romantic time with your girlfriend. Go for long drive on bike with her.";
			PlayerPrefs.SetInt ("FlyBike", 1);
			break;
		case 9: missionText.text = "Drive Modern Design of Mono-bike. Extra ordinary Unbreakable bike.";
			PlayerPrefs.SetInt ("MonoBike", 1);
			break;
		}
	}

	public void DailyTaskBT () {

		// There is no null check, so a scene without a "ForSound" object throws here.
		GameObject _soundObj = GameObject.Find ("ForSound");
		BGSound _bGSound = _soundObj.GetComponent <BGSound>();
		_bGSound.BT_Sound_Effect ();
		DailyTaskCanvas.enabled = true;
	}
	
	public void OkBT () {
		
		GameObject _soundObj = GameObject.Find ("ForSound");
		BGSound _bGSound = _soundObj.GetComponent <BGSound>();
		_bGSound.BT_Sound_Effect ();
		DailyTaskCanvas.enabled = false;
		// Missions 0, 1, 7, 8 and 9 all load CarLevel. The other missions each load their own
		// scene, with 4 and 5 both going to SniperLevel.
		if (randommission == 0) {
			Application.LoadLevel ("CarLevel");
		} 
		else if (randommission == 1) {
			Application.LoadLevel ("CarLevel");
		}
		else if (randommission == 2) {
			Application.LoadLevel ("Fighter");
		}
		else if (randommission == 3) {
			Application.LoadLevel ("TerroristBigGun");
		}
		else if (randommission == 4) {
			Application.LoadLevel ("SniperLevel");
		}
		else if (randommission == 5) {
			Application.LoadLevel ("SniperLevel");
		}
		else if (randommission == 6) {
			Application.LoadLevel ("MissileLauncher");
		}
		else if (randommission == 7) {
			Application.LoadLevel ("CarLevel");
		}
		else if (randommission == 8) {
			Application.LoadLevel ("CarLevel");
		}
		else if (randommission == 9) {
			Application.LoadLevel ("CarLevel");
		}
	}
}
