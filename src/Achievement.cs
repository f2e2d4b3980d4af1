/*
 * Shows achievement progress on a canvas that starts hidden and is opened and closed by two button
 * handlers. Every frame it reads fourteen counters from PlayerPrefs and turns each into a
 * whole-number percentage of its public target. It may also switch on one tick image per frame. It
 * only reads those counters, except for one handler that adds coins. Both button handlers find the
 * object named ForSound and play its BGSound click before they show or hide the canvas.
 */
using UnityEngine;
using UnityEngine.UI;

public class Achievement : MonoBehaviour {

	/// <summary>
	/// Never assigned by this component; only the double-numbered labels below are rewritten each
	/// frame.
	/// </summary>
	public Text text_1;
	public Text text_2;
	public Text text_3;
	public Text text_4;
	public Text text_5;
	public Text text_6;
	public Text text_7;
	public Text text_8;
	public Text text_9;
	public Text text_10;
	public Text text_11;
	public Text text_12;
	public Text text_13;
	public Text text_14;

	/// <summary>
	/// The labels from here on each receive one counter as a percentage in Update, paired by number
	/// with the want target fields below.
	/// </summary>
	[Separator]

	public Text text_1_1;
	public Text text_2_2;
	public Text text_3_3;
	public Text text_4_4;
	public Text text_5_5;
	public Text text_6_6;
	public Text text_7_7;
	public Text text_8_8;
	public Text text_9_9;
	public Text text_10_10;
	public Text text_11_11;
	public Text text_12_12;
	public Text text_13_13;
	public Text text_14_14;

	[Separator]

	public RawImage check1;
	public RawImage check2;
	public RawImage check3;
	public RawImage check4;
	public RawImage check5;
	public RawImage check6;
	public RawImage check7;
	public RawImage check8;
	public RawImage check9;
	public RawImage check10;
	public RawImage check11;
	public RawImage check12;
	public RawImage check13;
	public RawImage check14;

	public Canvas achivementCanvas;

	/// <summary>
	/// Divisors that turn counters into percentages; a target of zero makes the integer division in
	/// Update throw DivideByZeroException.
	/// </summary>
	public int wantToKillCitizen = 350;
	public int wantToKillStreetFighter = 15;
	public int wantToCollectMoneyFromCity = 2000;
	public int wantToTransportCar = 20; 
	public int wantToPerformBikeStunt = 20;
	public int wantToCollectCheckPointWithBike = 50;
	public int wantToEnjoyBikeRidingWithGF = 2;
	public int wantToPerformCarStunt = 26;
	public int wantToKillPolice = 20;
	public int wantToDriveMonoBike = 3;
	public int wantToCompleteSniperContract = 6;
	public int wantToDropPassengerWithtaxi = 40;
	public int wantToSavePatientWithAmbulance = 30;
	public int wantToDropPassengerWithBus = 50;




	void Start () {
		// Hidden at start, so the panel appears only after AchievementBT.
		achivementCanvas.enabled = false;
	}
		
	void Update () {
		// Integer math truncates and is not capped: 175 citizen kills gives 175*100/350 = 50,
		// shown as "50%", and 400 kills shows "114%". Multiplying before dividing keeps small
		// counts from truncating to 0.
		text_1_1.text = PlayerPrefs.GetInt ("CitizenKill") * 100 / wantToKillCitizen + "%"; 
		text_2_2.text = PlayerPrefs.GetInt ("FighterKill") * 100 / wantToKillStreetFighter + "%"; 
		text_3_3.text = PlayerPrefs.GetInt ("Coin") * 100 / wantToCollectMoneyFromCity + "%"; 
		text_4_4.text = PlayerPrefs.GetInt ("CarPark") * 100 / wantToTransportCar + "%"; 
		text_5_5.text = PlayerPrefs.GetInt ("BikeStunt") * 100 / wantToPerformBikeStunt + "%"; 
		text_6_6.text = PlayerPrefs.GetInt ("BikeCheckPoint") * 100 / wantToCollectCheckPointWithBike + "%"; 
		text_7_7.text = PlayerPrefs.GetInt ("BikeGF") * 100 / wantToEnjoyBikeRidingWithGF + "%"; 
		text_8_8.text = PlayerPrefs.GetInt ("CarStunt") * 100 / wantToPerformCarStunt + "%"; 
		text_9_9.text = PlayerPrefs.GetInt ("PoliceKill") * 100 / wantToKillPolice + "%"; 
		text_10_10.text = PlayerPrefs.GetInt ("DriveMonoBike") * 100 / wantToDriveMonoBike + "%"; 
		text_11_11.text = PlayerPrefs.GetInt ("SniperLevelAchieve") * 100 / wantToCompleteSniperContract + "%";
		text_12_12.text = PlayerPrefs.GetInt ("TaxiCarCitizen") * 100 / wantToDropPassengerWithtaxi + "%"; 
		text_13_13.text = PlayerPrefs.GetInt ("AmbulanceCitizen") * 100 / wantToSavePatientWithAmbulance + "%"; 
		text_14_14.text = PlayerPrefs.GetInt ("AmericanBusCitizen") * 100 / wantToDropPassengerWithBus + "%"; 



		// Each tick is tested on its own, so any number of ticks can turn on in the same frame.
		// A tick turns on once its counter reaches the same want target its label divides by.
		if (PlayerPrefs.GetInt ("CitizenKill") >= wantToKillCitizen) {
			check1.enabled = true;
		}
		if (PlayerPrefs.GetInt ("FighterKill") >= wantToKillStreetFighter) {
				check2.enabled = true;
		}
		if (PlayerPrefs.GetInt ("Coin") >= wantToCollectMoneyFromCity) {
				check3.enabled = true;
		}
		if (PlayerPrefs.GetInt ("CarPark") >= wantToTransportCar) {
				check4.enabled = true;
		}
		if (PlayerPrefs.GetInt ("BikeStunt") >= wantToPerformBikeStunt) {
				check5.enabled = true;
		}
		if (PlayerPrefs.GetInt ("BikeCheckPoint") >= wantToCollectCheckPointWithBike) {
				check6.enabled = true;
		}
		if (PlayerPrefs.GetInt ("BikeGF") >= wantToEnjoyBikeRidingWithGF) {
				check7.enabled = true;
		}
		if (PlayerPrefs.GetInt ("CarStunt") >= wantToPerformCarStunt) {
				check8.enabled = true;
		}
		if (PlayerPrefs.GetInt ("PoliceKill") >= wantToKillPolice) {
				check9.enabled = true;
		}
		if (PlayerPrefs.GetInt ("DriveMonoBike") >= wantToDriveMonoBike) {
				check10.enabled = true;
		}
		if (PlayerPrefs.GetInt ("SniperLevelAchieve") >= wantToCompleteSniperContract) {
				check11.enabled = true;
		}
		if (PlayerPrefs.GetInt ("TaxiCarCitizen") >= wantToDropPassengerWithtaxi) {
				check12.enabled = true;
		}
		if (PlayerPrefs.GetInt ("AmbulanceCitizen") >= wantToSavePatientWithAmbulance) {
				check13.enabled = true;
		}
		if (PlayerPrefs.GetInt ("AmericanBusCitizen") >= wantToDropPassengerWithBus) {
				check14.enabled = true;
		}
	}

	public void Achievement_1()
	{
		
	}
	public void Achievement_2()
	{
	}
	public void Achievement_3()
	{
	}
	public void Achievement_4()
	{
	}
	public void Achievement_5()
	{
	}
	public void Achievement_6()
	{
	}
	public void Achievement_7()
	{
	}
	public void Achievement_8()
	{
	}
	public void Achievement_9()
	{
		// Each call adds another 100 to the stored Coin count; the other Achievement_ handlers do
		// nothing.
		PlayerPrefs.SetInt("Coin",PlayerPrefs.GetInt("Coin") + 100);
	}
	public void Achievement_10()
	{
	}
	public void Achievement_11()
	{
	}
	public void Achievement_12()
	{
	}
	public void Achievement_13()
	{
	}
	public void Achievement_14()
	{
	}



	public void AchievementBT()
	{
		// ForSound is looked up by name on every press; if it is missing or has no BGSound, these
		// lines throw before the canvas changes.
		GameObject g = GameObject.Find ("ForSound");
		BGSound ss = g.GetComponent<BGSound> ();
		ss.BT_Sound_Effect ();
		achivementCanvas.enabled = true;
	}
	public void CloseBT()
	{
		GameObject g = GameObject.Find ("ForSound");
		BGSound ss = g.GetComponent<BGSound> ();
		ss.BT_Sound_Effect ();
		achivementCanvas.enabled = false;
	}
}
