/*
 * Runs a shop and daily-bonus menu by switching Canvas and RawImage enabled flags and by reading
 * and writing PlayerPrefs integer keys. Start hides the sub-canvases and shows only the first
 * vehicle image. Update then redraws the counters and day check marks from PlayerPrefs every
 * frame, so a purchase method only has to change the stored values. The button handlers switch
 * canvases and step two carousels: the sale packs through the panels field, and the vehicles
 * through whichever CarIMG entry is enabled together with carID. Other handlers spend Total_Money
 * or Diamond to set ownership flags and add item counts. Navigation and day-claim handlers play a
 * click through BTSound; the purchase handlers do not.
 */
using UnityEngine;
using UnityEngine.UI;

public class DailyBonus : MonoBehaviour {

	/// <summary>
	/// LeftBT and RightBT play these in pairs: one clip for the panel leaving and one for the panel
	/// arriving.
	/// </summary>
	public Animation Pack1;
	public Animation Pack2;
	public Animation Pack3;
	public Animation Pack4;

	/// <summary>
	/// Index 0 to 3 of the sale pack panel in view. LeftBT raises it and RightBT lowers it. A value
	/// outside 0 to 3 makes both handlers play only the click.
	/// </summary>
	public int panels;

	/// <summary>
	/// Needs at least 7 entries. Exactly one should be enabled at a time, because the arrow
	/// handlers take the first enabled entry as the current vehicle.
	/// </summary>
	public RawImage[] CarIMG;
	/// <summary>
	/// Needs at least 7 day check marks. Update shows the first n of them when DayNotCmplt is n.
	/// </summary>
	public RawImage[] OK;

	public Canvas CarCanvas;
	public Canvas SalePackCanvas;
	public Canvas itemCanvas;
	public Canvas MainCanvas;
	public Canvas DailyBonusCanvas;

	public GameObject CarStat;
	/// <summary>
	/// Index 0 to 6 of the vehicle on show. The arrow handlers keep it equal to the enabled CarIMG
	/// index, and the buy methods use it to pick the ownership key and the price.
	/// </summary>
	public int carID;
	public Text CarMoneyText;
	public Text CarGemsText;

	/// <summary>
	/// Update writes the first three entries of both arrays, so each needs at least 3 elements.
	/// </summary>
	public Text[] TotalMoney;
	public Text[] Totalgems;

	/// <summary>
	/// These three labels show the Gems, Star and Blood keys, which the Health, Punch and Shield
	/// buy buttons add to.
	/// </summary>
	public Text hearttext;
	public Text punchtext;
	public Text shieldtext;
	/// <summary>
	/// Shown while the ownership key of the vehicle on show is 0.
	/// </summary>
	public RawImage CarLock;

 
	/// <summary>
	/// MainCanvas is left as the scene sets it. Enabling only CarIMG[0] gives the arrow handlers
	/// exactly one match to start from.
	/// </summary>
	void Start () {

		SalePackCanvas.enabled = false;
		itemCanvas.enabled = false;
		CarCanvas.enabled = false;
		DailyBonusCanvas.enabled = false;
		CarIMG [0].enabled = true;
		CarIMG [1].enabled = false;
		CarIMG [2].enabled = false;
		CarIMG [3].enabled = false;
		CarIMG [4].enabled = false;
		CarIMG [5].enabled = false;
		CarIMG [6].enabled = false;

	
	}

	void Update (){

		// Concatenating with "" turns the int into a string. A key that was never written reads as
		// 0.
		hearttext.text =  "" + PlayerPrefs.GetInt ("Gems");
		punchtext.text =  "" + PlayerPrefs.GetInt ("Star");
		shieldtext.text =  "" + PlayerPrefs.GetInt ("Blood");
		// Runs every frame, so the labels follow any PlayerPrefs change made by a purchase with no
		// separate refresh.
		for(int i=0; i<3; i++){
			TotalMoney[i].text = "" + PlayerPrefs.GetInt("Total_Money") ;
			Totalgems[i].text = "" + PlayerPrefs.GetInt("Diamond");
		}

		///// Daily Bonus OK ----->
		if(PlayerPrefs.GetInt("DayNotCmplt") == 0){
			// DayNotCmplt counts claimed days from 0 to 7. The chain shows OK[0] to OK[n-1] and
			// hides the rest: for example 3 shows OK[0], OK[1] and OK[2]. Any other value leaves
			// the marks as they are.
			OK [0].enabled = false;
			OK [1].enabled = false;
			OK [2].enabled = false;
			OK [3].enabled = false;
			OK [4].enabled = false;
			OK [5].enabled = false;
			OK [6].enabled = false;
		}
		else if(PlayerPrefs.GetInt("DayNotCmplt") ==1){
			OK [0].enabled= true;
			OK [1].enabled = false;
			OK [2].enabled = false;
			OK [3].enabled = false;
			OK [4].enabled = false;
			OK [5].enabled = false;
			OK [6].enabled = false;
		}
		else if(PlayerPrefs.GetInt("DayNotCmplt") == 2){
			OK [0].enabled= true;
			OK [1].enabled = true;
			OK [2].enabled = false;
			OK [3].enabled = false;
			OK [4].enabled = false;
			OK [5].enabled = false;
			OK [6].enabled = false;
		}
		else if(PlayerPrefs.GetInt("DayNotCmplt") == 3){
			OK [0].enabled= true;
			OK [1].enabled = true;
			OK [2].enabled = true;
			OK [3].enabled = false;
			OK [4].enabled = false;
			OK [5].enabled = false;
			OK [6].enabled = false;
		}
		else if(PlayerPrefs.GetInt("DayNotCmplt") == 4){
			OK [0].enabled= true;
			OK [1].enabled = true;
			OK [2].enabled = true;
			OK [3].enabled = true;
			OK [4].enabled = false;
			OK [5].enabled = false;
			OK [6].enabled = false;
		}
		else if(PlayerPrefs.GetInt("DayNotCmplt") == 5){
			OK [0].enabled= true;
			OK [1].enabled = true;
			OK [2].enabled = true;
			OK [3].enabled = true;
			OK [4].enabled = true;
			OK [5].enabled = false;
			OK [6].enabled = false;
		}
		else if(PlayerPrefs.GetInt("DayNotCmplt") == 6){
			OK [0].enabled= true;
			OK [1].enabled = true;
			OK [2].enabled = true;
			OK [3].enabled = true;
			OK [4].enabled = true;
			OK [5].enabled = true;
			OK [6].enabled = false;
		}
		else if(PlayerPrefs.GetInt("DayNotCmplt") == 7){
			OK [0].enabled= true;
			OK [1].enabled = true;
			OK [2].enabled = true;
			OK [3].enabled = true;
			OK [4].enabled = true;
			OK [5].enabled = true;
			OK [6].enabled = true;
		}
	///// Daily Bonus OK -----<

	}



	/// <summary>
	/// Each step plays the outgoing and incoming clips, then moves the index up. For example, at
	/// panels 1 it plays P2 on Pack2 and P3_3 on Pack3 and sets panels to 2. At 3 no branch
	/// matches.
	/// </summary>
	public void LeftBT(){
		BTSound ();
		if(panels == 0){
			Pack1.Play("P1");
			Pack2.Play("P2_2");
			panels = 1;
		}
		else if(panels == 1){
			Pack2.Play("P2");
			Pack3.Play("P3_3");
			panels = 2;
		}
		else if(panels == 2){
			Pack3.Play("P3");
			Pack4.Play("P4_4");
			panels = 3;
		}
	}

	/// <summary>
	/// Mirrors LeftBT. For example, at panels 3 it plays P_4_4_4 on Pack4 and P_3_3 on Pack3 and
	/// sets panels to 2. At 0 no branch matches.
	/// </summary>
	public void RightBT(){
		BTSound ();
		if(panels == 3){
			Pack4.Play("P_4_4_4");
			Pack3.Play("P_3_3");
			panels = 2;
		}
		else if(panels == 2){
			Pack3.Play("P_3_3_3");
			Pack2.Play("P_2_2");
			panels = 1;
		}
		else if(panels == 1){
			Pack2.Play("P_2_2_2");
			Pack1.Play("P_1_1");
			panels = 0;
		}
	}

	/// <summary>
	/// Moves forward 0→1→…→6 and then wraps to 0, starting from the first enabled CarIMG. Each
	/// branch writes hard-coded price labels that match the amounts charged by CarMoneyBTClick and
	/// CarGemsBTClick, sets carID to the new index, and shows CarLock if that vehicle's key is 0.
	/// For example, stepping from 2 to 3 shows 6000 and 60, sets carID to 3 and reads BlueCar.
	/// </summary>
	public void CarLeftArrow(){
		BTSound ();

		if (CarIMG [0].enabled) {
			// Index 1 uses the GreenCar key, priced 2500 money or 25 Diamond in the buy methods.
			CarMoneyText.text = "2500";
			CarGemsText.text = "25";
			carID = 1;

			CarIMG [0].enabled = false;
			CarIMG [1].enabled = true;
			CarIMG [2].enabled = false;
			CarIMG [3].enabled = false;
			CarIMG [4].enabled = false;
			CarIMG [5].enabled = false;
			CarIMG [6].enabled = false;
			CarStat.SetActive (true);
			if (PlayerPrefs.GetInt ("GreenCar") == 0) {
				CarLock.enabled = true;
			} else {
				CarLock.enabled = false;
			}
		}
		else if (CarIMG [1].enabled) {
			CarMoneyText.text = "4000";
			CarGemsText.text = "40";
			carID = 2;

			CarIMG [0].enabled = false;
			CarIMG [1].enabled = false;
			CarIMG [2].enabled = true;
			CarIMG [3].enabled = false;
			CarIMG [4].enabled = false;
			CarIMG [5].enabled = false;
			CarIMG [6].enabled = false;
			CarStat.SetActive (true);
			if (PlayerPrefs.GetInt ("OrangeCar") == 0) {
				CarLock.enabled = true;
			} else {
				CarLock.enabled = false;
			}
		}
		else if (CarIMG [2].enabled) {
			CarMoneyText.text = "6000";
			CarGemsText.text = "60";
			carID = 3;

			CarIMG [0].enabled = false;
			CarIMG [1].enabled = false;
			CarIMG [2].enabled = false;
			CarIMG [3].enabled = true;
			CarIMG [4].enabled = false;
			CarIMG [5].enabled = false;
			CarIMG [6].enabled = false;
			CarStat.SetActive (true);
			if (PlayerPrefs.GetInt ("BlueCar") == 0) {
				CarLock.enabled = true;
			} else {
				CarLock.enabled = false;
			}
		}
		else if (CarIMG [3].enabled) {
			CarMoneyText.text = "5000";
			CarGemsText.text = "50";
			carID = 4;

			CarIMG [0].enabled = false;
			CarIMG [1].enabled = false;
			CarIMG [2].enabled = false;
			CarIMG [3].enabled = false;
			CarIMG [4].enabled = true;
			CarIMG [5].enabled = false;
			CarIMG [6].enabled = false;
			CarStat.SetActive (true);
			if (PlayerPrefs.GetInt ("yellowBike") == 0) {
				CarLock.enabled = true;
			} else {
				CarLock.enabled = false;
			}
		}
		else if (CarIMG [4].enabled) {
			CarMoneyText.text = "3000";
			CarGemsText.text = "30";
			carID = 5;

			CarIMG [0].enabled = false;
			CarIMG [1].enabled = false;
			CarIMG [2].enabled = false;
			CarIMG [3].enabled = false;
			CarIMG [4].enabled = false;
			CarIMG [5].enabled = true;
			CarIMG [6].enabled = false;
			CarStat.SetActive (true);
			if (PlayerPrefs.GetInt ("MotuBike") == 0) {
				CarLock.enabled = true;
			} else {
				CarLock.enabled = false;
			}
		}
		else if (CarIMG [5].enabled) {
			CarMoneyText.text = "6000";
			CarGemsText.text = "60";
			carID = 6;

			CarIMG [0].enabled = false;
			CarIMG [1].enabled = false;
			CarIMG [2].enabled = false;
			CarIMG [3].enabled = false;
			CarIMG [4].enabled = false;
			CarIMG [5].enabled = false;
			CarIMG [6].enabled = true;
			CarStat.SetActive (true);
			if (PlayerPrefs.GetInt ("MonoBike") == 0) {
				CarLock.enabled = true;
			} else {
				CarLock.enabled = false;
			}
		}
		else if (CarIMG [6].enabled) {
			// Wraps from index 6 back to 0, which is priced 8000 and 80 and uses the AmericanCar
			// key.
			CarMoneyText.text = "8000";
			CarGemsText.text = "80";
			carID = 0;

			CarIMG [0].enabled = true;
			CarIMG [1].enabled = false;
			CarIMG [2].enabled = false;
			CarIMG [3].enabled = false;
			CarIMG [4].enabled = false;
			CarIMG [5].enabled = false;
			CarIMG [6].enabled = false;
			if (PlayerPrefs.GetInt ("AmericanCar") == 0) {
				CarLock.enabled = true;
			} else {
				CarLock.enabled = false;
			}
		}
	}

	/// <summary>
	/// Moves the other way, 6→5→…→0 and then wraps to 6. Only one image is enabled, so checking
	/// from CarIMG[6] downward picks the same branch as any other order would.
	/// </summary>
	public void CarRightArrow(){
		BTSound ();

		if (CarIMG [6].enabled) {
			CarMoneyText.text = "3000";
			CarGemsText.text = "30";
			carID = 5;

			CarIMG [0].enabled = false;
			CarIMG [1].enabled = false;
			CarIMG [2].enabled = false;
			CarIMG [3].enabled = false;
			CarIMG [4].enabled = false;
			CarIMG [5].enabled = true;
			CarIMG [6].enabled = false;
			CarStat.SetActive (true);
			if (PlayerPrefs.GetInt ("MotuBike") == 0) {
				CarLock.enabled = true;
			} else {
				CarLock.enabled = false;
			}
		}
		else if (CarIMG [5].enabled) {
			CarMoneyText.text = "5000";
			CarGemsText.text = "50";
			carID = 4;

			CarIMG [0].enabled = false;
			CarIMG [1].enabled = false;
			CarIMG [2].enabled = false;
			CarIMG [3].enabled = false;
			CarIMG [4].enabled = true;
			CarIMG [5].enabled = false;
			CarIMG [6].enabled = false;
			CarStat.SetActive (true);
			if (PlayerPrefs.GetInt ("yellowBike") == 0) {
				CarLock.enabled = true;
			} else {
				CarLock.enabled = false;
			}
		}
		else if (CarIMG [4].enabled) {
			CarMoneyText.text = "6000";
			CarGemsText.text = "60";
			carID = 3;

			CarIMG [0].enabled = false;
			CarIMG [1].enabled = false;
			CarIMG [2].enabled = false;
			CarIMG [3].enabled = true;
			CarIMG [4].enabled = false;
			CarIMG [5].enabled = false;
			CarIMG [6].enabled = false;
			CarStat.SetActive (true);
			if (PlayerPrefs.GetInt ("BlueCar") == 0) {
				CarLock.enabled = true;
			} else {
				CarLock.enabled = false;
			}
		}
		else if (CarIMG [3].enabled) {
			CarMoneyText.text = "4000";
			CarGemsText.text = "40";
			carID = 2;

			CarIMG [0].enabled = false;
			CarIMG [1].enabled = false;
			CarIMG [2].enabled = true;
			CarIMG [3].enabled = false;
			CarIMG [4].enabled = false;
			CarIMG [5].enabled = false;
			CarIMG [6].enabled = false;
			CarStat.SetActive (true);
			if (PlayerPrefs.GetInt ("OrangeCar") == 0) {
				CarLock.enabled = true;
			} else {
				CarLock.enabled = false;
			}
		}
		else if (CarIMG [2].enabled) {
			CarMoneyText.text = "2500";
			CarGemsText.text = "25";
			carID = 1;

			CarIMG [0].enabled = false;
			CarIMG [1].enabled = true;
			CarIMG [2].enabled = false;
			CarIMG [3].enabled = false;
			CarIMG [4].enabled = false;
			CarIMG [5].enabled = false;
			CarIMG [6].enabled = false;
			CarStat.SetActive (true);
			if (PlayerPrefs.GetInt ("GreenCar") == 0) {
				CarLock.enabled = true;
			} else {
				CarLock.enabled = false;
			}
		}
		else if (CarIMG [1].enabled) {
			// Index 1 steps back to 0, which shows the AmericanCar prices 8000 and 80.
			CarMoneyText.text = "8000";
			CarGemsText.text = "80";
			carID = 0;

			CarIMG [0].enabled = true;
			CarIMG [1].enabled = false;
			CarIMG [2].enabled = false;
			CarIMG [3].enabled = false;
			CarIMG [4].enabled = false;
			CarIMG [5].enabled = false;
			CarIMG [6].enabled = false;
			CarStat.SetActive (true);
			if (PlayerPrefs.GetInt ("AmericanCar") == 0) {
				CarLock.enabled = true;
			} else {
				CarLock.enabled = false;
			}
		}
		else if (CarIMG [0].enabled) {
			// Wraps from index 0 to 6, which uses the MonoBike key and the 6000 and 60 prices.
			CarMoneyText.text = "6000";
			CarGemsText.text = "60";
			carID = 6;

			CarIMG [0].enabled = false;
			CarIMG [1].enabled = false;
			CarIMG [2].enabled = false;
			CarIMG [3].enabled = false;
			CarIMG [4].enabled = false;
			CarIMG [5].enabled = false;
			CarIMG [6].enabled = true;
			if (PlayerPrefs.GetInt ("MonoBike") == 0) {
				CarLock.enabled = true;
			} else {
				CarLock.enabled = false;
			}
		}
	}

	/// <summary>
	/// Setting Canvas.enabled to false stops the canvas drawing but leaves its GameObjects active.
	/// DailyBonusCanvas is not touched here.
	/// </summary>
	public void packBT(){
		BTSound ();
		SalePackCanvas.enabled = true;
		MainCanvas.enabled = false;
		CarCanvas.enabled = false;
		itemCanvas.enabled = false;

	}

	/// <summary>
	/// Shows the vehicle carousel. The vehicle on show and carID stay as they were left by the last
	/// arrow press.
	/// </summary>
	public void VehicleBt(){
		BTSound ();
		SalePackCanvas.enabled = false;
		MainCanvas.enabled = false;
		CarCanvas.enabled = true;
		itemCanvas.enabled = false;
	}

	public void ItemBT(){
		BTSound ();
		SalePackCanvas.enabled = false;
		MainCanvas.enabled = false;
		CarCanvas.enabled = false;
		itemCanvas.enabled = true;
	}

	/// <summary>
	/// Among the button handlers, only this one hides DailyBonusCanvas. It then looks up the object
	/// named "Ads". GameObject.Find returns null when no active object has that name, and the
	/// GetComponent call would then throw, so that object must exist. showIV runs on every press.
	/// </summary>
	public void BackBT(){
		BTSound ();
		SalePackCanvas.enabled = false;
		MainCanvas.enabled = true;
		CarCanvas.enabled = false;
		itemCanvas.enabled = false;
		DailyBonusCanvas.enabled = false;

		GameObject tmp = GameObject.Find("Ads"); 
		GoogleMobileAdsDemoScript tmpRefScript = tmp.GetComponent<GoogleMobileAdsDemoScript>();
		tmpRefScript.showIV ();
	}

	/// <summary>
	/// Changes only MainCanvas and DailyBonusCanvas, so any other canvas keeps its current state.
	/// </summary>
	public void DailyBonusBT(){
		BTSound ();
		MainCanvas.enabled = false;
		DailyBonusCanvas.enabled = true;
	}


	/// <summary>
	/// A claim needs DayCmplt to equal the day number and DayNotCmplt to be exactly one less, so
	/// days are taken strictly in order and each only once. For example, with DayCmplt 1 and
	/// DayNotCmplt 0 it shows OK[0] and writes 1, and a second press then fails the second test.
	/// DayCmplt is only read in this class.
	/// </summary>
	public void Day_1(){
		BTSound ();
		if (PlayerPrefs.GetInt ("DayCmplt") == 1 && PlayerPrefs.GetInt("DayNotCmplt") == 0) {
			OK [0].enabled = true;
			PlayerPrefs.SetInt ("DayNotCmplt", 1);
		}
	}
	
	/// <summary>
	/// Works only with DayCmplt at 2 and day 1 already claimed; otherwise the press just plays the
	/// click.
	/// </summary>
	public void Day_2(){
		BTSound ();
		if (PlayerPrefs.GetInt ("DayCmplt") == 2 && PlayerPrefs.GetInt("DayNotCmplt") == 1) {
			OK [1].enabled = true;
			PlayerPrefs.SetInt ("DayNotCmplt", 2);
		}
	}
	
	/// <summary>
	/// Needs DayCmplt 3 and DayNotCmplt 2. After it succeeds, Update keeps OK[0] to OK[2] shown.
	/// </summary>
	public void Day_3(){
		BTSound ();
		if (PlayerPrefs.GetInt ("DayCmplt") == 3 && PlayerPrefs.GetInt("DayNotCmplt") == 2) {
			OK [2].enabled = true;
			PlayerPrefs.SetInt ("DayNotCmplt", 3);
		}
	}

	/// <summary>
	/// Needs DayCmplt 4 and DayNotCmplt 3. Pressing a later day first does nothing, because its
	/// DayNotCmplt test fails.
	/// </summary>
	public void Day_4(){
		BTSound ();
		if (PlayerPrefs.GetInt ("DayCmplt") == 4 && PlayerPrefs.GetInt("DayNotCmplt") == 3) {
			OK [3].enabled = true;
			PlayerPrefs.SetInt ("DayNotCmplt", 4);
		}
	}
	
	/// <summary>
	/// Needs DayCmplt 5 and DayNotCmplt 4.
	/// </summary>
	public void Day_5(){
		BTSound ();
		if (PlayerPrefs.GetInt ("DayCmplt") == 5 && PlayerPrefs.GetInt("DayNotCmplt") == 4) {
			OK [4].enabled = true;
			PlayerPrefs.SetInt ("DayNotCmplt", 5);
		}
	}
	
	/// <summary>
	/// Needs DayCmplt 6 and DayNotCmplt 5.
	/// </summary>
	public void Day_6(){
		BTSound ();
		if (PlayerPrefs.GetInt ("DayCmplt") == 6 && PlayerPrefs.GetInt("DayNotCmplt") == 5) {
			OK [5].enabled = true;
			PlayerPrefs.SetInt ("DayNotCmplt", 6);
		}
	}
	
	/// <summary>
	/// The last claim: it moves DayNotCmplt to 7, where Update shows all seven marks. None of the
	/// Day methods raises DayNotCmplt beyond 7.
	/// </summary>
	public void Day_7(){
		BTSound ();
		if (PlayerPrefs.GetInt ("DayCmplt") == 7 && PlayerPrefs.GetInt("DayNotCmplt") == 6) {
			OK [6].enabled = true;
			PlayerPrefs.SetInt ("DayNotCmplt", 7);
		}
	}



	/// <summary>
	/// Looks up the object by name on every call. An active object named "ForSound" with a BGSound
	/// component must exist, or the call throws.
	/// </summary>
	public void BTSound(){
		GameObject bgSound = GameObject.Find ("ForSound");
		BGSound bgsound = bgSound.GetComponent<BGSound> ();
		bgsound.BT_Sound_Effect ();
	}


	///// Carcanvas Money&gems button click mathot ----->
	public void CarMoneyBTClick(){	//// Money button Click
		// Buys the vehicle chosen by carID only if its flag is 0 and Total_Money is strictly
		// greater than the price. With exactly 2500 the green car is not bought; with 2600, 100 is
		// left. Nothing happens if carID is outside 0 to 6 or the vehicle is already owned. These
		// flags are the same ones the arrow handlers read for CarLock.
		if (carID == 0) {	//// For American car
			if (PlayerPrefs.GetInt ("AmericanCar") == 0) {
				if (PlayerPrefs.GetInt ("Total_Money") > 8000) {
					PlayerPrefs.SetInt ("Total_Money", (PlayerPrefs.GetInt ("Total_Money") - 8000));
					PlayerPrefs.SetInt ("AmericanCar", 1);
					
				}
			}
		} else if (carID == 1) {
			if (PlayerPrefs.GetInt ("GreenCar") == 0) {
				if (PlayerPrefs.GetInt ("Total_Money") > 2500) {
					PlayerPrefs.SetInt ("Total_Money", (PlayerPrefs.GetInt ("Total_Money") - 2500));
					PlayerPrefs.SetInt ("GreenCar", 1);
					
				}
			}
		} else if (carID == 2) {
			if (PlayerPrefs.GetInt ("OrangeCar") == 0) {
				if (PlayerPrefs.GetInt ("Total_Money") > 4000) {
					PlayerPrefs.SetInt ("Total_Money", (PlayerPrefs.GetInt ("Total_Money") - 4000));
					PlayerPrefs.SetInt ("OrangeCar", 1);
					
				}
			}
		} else if (carID == 3) {
			if (PlayerPrefs.GetInt ("BlueCar") == 0) {
				if (PlayerPrefs.GetInt ("Total_Money") > 6000) {
					PlayerPrefs.SetInt ("Total_Money", (PlayerPrefs.GetInt ("Total_Money") - 6000));
					PlayerPrefs.SetInt ("BlueCar", 1);
					
				}
			}
		} else if (carID == 4) {	//// For Yellow bike
			if (PlayerPrefs.GetInt ("yellowBike") == 0) {
				if (PlayerPrefs.GetInt ("Total_Money") > 5000) {
					PlayerPrefs.SetInt ("Total_Money", (PlayerPrefs.GetInt ("Total_Money") - 5000));
					PlayerPrefs.SetInt ("yellowBike", 1);
					
				}
			}
		} else if (carID == 5) {	//// For MotuBike
			if (PlayerPrefs.GetInt ("MotuBike") == 0) {
				if (PlayerPrefs.GetInt ("Total_Money") > 3000) {
					PlayerPrefs.SetInt ("Total_Money", (PlayerPrefs.GetInt ("Total_Money") - 3000));
					PlayerPrefs.SetInt ("MotuBike", 1);
				}
			}
		} else if (carID == 6) {
			if (PlayerPrefs.GetInt ("MonoBike") == 0) {
				if (PlayerPrefs.GetInt ("Total_Money") > 6000) {
					PlayerPrefs.SetInt ("Total_Money", (PlayerPrefs.GetInt ("Total_Money") - 6000));
					PlayerPrefs.SetInt ("MonoBike", 1);
				}
			}
		}
	}

	public void CarGemsBTClick(){	//// Gems button Click
		// Works like the money version, with Diamond prices one hundredth of the money prices: 80,
		// 25, 40, 60, 50, 30 and 60 for IDs 0 to 6. It uses the same strict greater-than test.
		if (carID == 0) {	//// For American car
			if (PlayerPrefs.GetInt ("AmericanCar") == 0) { // to check the have car or not
				if (PlayerPrefs.GetInt ("Diamond") > 80) {
					PlayerPrefs.SetInt ("Diamond", (PlayerPrefs.GetInt ("Diamond") - 80));
					PlayerPrefs.SetInt ("AmericanCar", 1);
					
				}
			}
		} else if (carID == 1) {
			if (PlayerPrefs.GetInt ("GreenCar") == 0) {
				if (PlayerPrefs.GetInt ("Diamond") > 25) {
					PlayerPrefs.SetInt ("Diamond", (PlayerPrefs.GetInt ("Diamond") - 25));
					PlayerPrefs.SetInt ("GreenCar", 1);
					
				}
			}
		} else if (carID == 2) {
			if (PlayerPrefs.GetInt ("OrangeCar") == 0) {
				if (PlayerPrefs.GetInt ("Diamond") > 40) {
					PlayerPrefs.SetInt ("Diamond", (PlayerPrefs.GetInt ("Diamond") - 40));
					PlayerPrefs.SetInt ("OrangeCar", 1);
					
				}
			}
		} else if (carID == 3) {
			if (PlayerPrefs.GetInt ("BlueCar") == 0) {
				if (PlayerPrefs.GetInt ("Diamond") > 60) {
					PlayerPrefs.SetInt ("Diamond", (PlayerPrefs.GetInt ("Diamond") - 60));
					PlayerPrefs.SetInt ("BlueCar", 1);
					
				}
			}
		} else if (carID == 4) {	//// For Yellow bike
			if (PlayerPrefs.GetInt ("yellowBike") == 0) {
				if (PlayerPrefs.GetInt ("Diamond") > 50) {
					PlayerPrefs.SetInt ("Diamond", (PlayerPrefs.GetInt ("Diamond") - 50));
					PlayerPrefs.SetInt ("yellowBike", 1);
					
				}
			}
		} else if (carID == 5) {	//// For MotuBike
			if (PlayerPrefs.GetInt ("MotuBike") == 0) {
				if (PlayerPrefs.GetInt ("Diamond") > 30) {
					PlayerPrefs.SetInt ("Diamond", (PlayerPrefs.GetInt ("Diamond") - 30));
					PlayerPrefs.SetInt ("MotuBike", 1);
				}
			}
		} else if (carID == 6) {
			if (PlayerPrefs.GetInt ("MonoBike") == 0) {
				if (PlayerPrefs.GetInt ("Diamond") > 60) {
					PlayerPrefs.SetInt ("Diamond", (PlayerPrefs.GetInt ("Diamond") - 60));
					PlayerPrefs.SetInt ("MonoBike", 1);
				}
			}
		}
	}
	///// Carcanvas Money&gems button click mathot -----<

	//////// Salepack Money dia button mathot ------>
	public void Pack_1MoneyBT(){
		// Returns at once once Pack1 is 1. With more than 8100 money it grants GreenCar, the
		// pistol and shotgun purchase flags, 5 Star, 5 Gems, 50 pistol ammo and 20 shotgun ammo.
		// Ammo and counters are added to whatever is already stored.
		if (PlayerPrefs.GetInt ("Pack1") == 0) {
			if (PlayerPrefs.GetInt ("Total_Money") > 8100) {
			PlayerPrefs.SetInt ("Total_Money", (PlayerPrefs.GetInt ("Total_Money") - 8100));
			PlayerPrefs.SetInt ("GreenCar", 1);
			
			PlayerPrefs.SetInt ("PISTOL_PURCHASE", 1);
			PlayerPrefs.SetInt ("SHOTGUN_PURCHASE", 1);
			
			PlayerPrefs.SetInt ("Star", (PlayerPrefs.GetInt ("Star") + 5));
			PlayerPrefs.SetInt ("Gems", (PlayerPrefs.GetInt ("Gems") + 5));
			
			PlayerPrefs.SetInt ("PISTOL_AMO", (PlayerPrefs.GetInt ("PISTOL_AMO") + 50));
			PlayerPrefs.SetInt ("SHOTGUN_AMO", (PlayerPrefs.GetInt ("SHOTGUN_AMO") + 20));
			
			PlayerPrefs.SetInt("Pack1", 1);
			}
		}
	}

	public void Pack_1GemsBT(){
		// The same contents as Pack_1MoneyBT, paid with more than 81 Diamond. Setting GreenCar
		// here also hides CarLock the next time that vehicle is reached.
		if (PlayerPrefs.GetInt ("Pack1") == 0) {
			if (PlayerPrefs.GetInt ("Diamond") > 81) {
			PlayerPrefs.SetInt ("Diamond", (PlayerPrefs.GetInt ("Diamond") - 81));
			PlayerPrefs.SetInt ("GreenCar", 1);
			
			PlayerPrefs.SetInt ("PISTOL_PURCHASE", 1);
			PlayerPrefs.SetInt ("SHOTGUN_PURCHASE", 1);
			
			PlayerPrefs.SetInt ("Star", (PlayerPrefs.GetInt ("Star") + 5));
			PlayerPrefs.SetInt ("Gems", (PlayerPrefs.GetInt ("Gems") + 5));
			
			PlayerPrefs.SetInt ("PISTOL_AMO", (PlayerPrefs.GetInt ("PISTOL_AMO") + 50));
			PlayerPrefs.SetInt ("SHOTGUN_AMO", (PlayerPrefs.GetInt ("SHOTGUN_AMO") + 20));
			
			PlayerPrefs.SetInt("Pack1", 1);
			}
		}
	}

	public void Pack_2MoneyBT(){
		// With more than 10500 money it grants OrangeCar, the AK_47 and SNIPER purchase flags, 5
		// Star, 5 Gems, 50 AK_47 ammo and 20 sniper ammo.
		if (PlayerPrefs.GetInt ("Pack1") == 0) {
			if (PlayerPrefs.GetInt ("Total_Money") > 10500) {
			PlayerPrefs.SetInt ("Total_Money", (PlayerPrefs.GetInt ("Total_Money") - 10500));
			PlayerPrefs.SetInt ("OrangeCar", 1);
			
			PlayerPrefs.SetInt ("AK_47_PURCHASE", 1);
			PlayerPrefs.SetInt ("SNIPER_PURCHASE", 1);
			
			PlayerPrefs.SetInt ("Star", (PlayerPrefs.GetInt ("Star") + 5));
			PlayerPrefs.SetInt ("Gems", (PlayerPrefs.GetInt ("Gems") + 5));
			
			PlayerPrefs.SetInt ("AK_47_AMO", (PlayerPrefs.GetInt ("AK_47_AMO") + 50));
			PlayerPrefs.SetInt ("SNIPER_AMO", (PlayerPrefs.GetInt ("SNIPER_AMO") + 20));
			
			PlayerPrefs.SetInt("Pack1", 1);
			}
		}
	}

	public void Pack_2GemsBT(){
		// The same contents as Pack_2MoneyBT, for more than 105 Diamond.
		if (PlayerPrefs.GetInt ("Pack1") == 0) {
			if (PlayerPrefs.GetInt ("Diamond") > 105) {
			PlayerPrefs.SetInt ("Diamond", (PlayerPrefs.GetInt ("Diamond") - 105));
			PlayerPrefs.SetInt ("OrangeCar", 1);
			
			PlayerPrefs.SetInt ("AK_47_PURCHASE", 1);
			PlayerPrefs.SetInt ("SNIPER_PURCHASE", 1);
			
			PlayerPrefs.SetInt ("Star", (PlayerPrefs.GetInt ("Star") + 5));
			PlayerPrefs.SetInt ("Gems", (PlayerPrefs.GetInt ("Gems") + 5));
			
			PlayerPrefs.SetInt ("AK_47_AMO", (PlayerPrefs.GetInt ("AK_47_AMO") + 50));
			PlayerPrefs.SetInt ("SNIPER_AMO", (PlayerPrefs.GetInt ("SNIPER_AMO") + 20));
			
			PlayerPrefs.SetInt("Pack1", 1);
			}
		}
	}

	public void Pack_3MoneyBT(){
		// With more than 12500 money it grants BlueCar, the single machine gun and fire gun flags,
		// 5 Blood, 5 Star, 50 machine gun ammo and 2 fire gun ammo.
		if (PlayerPrefs.GetInt ("Pack1") == 0) {
			if (PlayerPrefs.GetInt ("Total_Money") > 12500) {
			PlayerPrefs.SetInt ("Total_Money", (PlayerPrefs.GetInt ("Total_Money") - 12500));
			PlayerPrefs.SetInt ("BlueCar", 1);
			
			PlayerPrefs.SetInt ("SINGLE_MACHINEGUN_PURCHASE", 1);
			PlayerPrefs.SetInt ("FIREGUN_PURCHASE", 1);
			
			PlayerPrefs.SetInt ("Blood", (PlayerPrefs.GetInt ("Blood") + 5));
			PlayerPrefs.SetInt ("Star", (PlayerPrefs.GetInt ("Star") + 5));
			
			PlayerPrefs.SetInt ("SINGLE_MACHINEGUN_AMO", (PlayerPrefs.GetInt ("SINGLE_MACHINEGUN_AMO") + 50));
			PlayerPrefs.SetInt ("FIREGUN_AMO", (PlayerPrefs.GetInt ("FIREGUN_AMO") + 2));
			
			PlayerPrefs.SetInt("Pack1", 1);
			}
		}
	}

	public void Pack_3GemsBT(){
		// The same contents as Pack_3MoneyBT, for more than 125 Diamond.
		if (PlayerPrefs.GetInt ("Pack1") == 0) {
			if (PlayerPrefs.GetInt ("Diamond") > 125) {
			PlayerPrefs.SetInt ("Diamond", (PlayerPrefs.GetInt ("Diamond") - 125));
			PlayerPrefs.SetInt ("BlueCar", 1);
			
			PlayerPrefs.SetInt ("SINGLE_MACHINEGUN_PURCHASE", 1);
			PlayerPrefs.SetInt ("FIREGUN_PURCHASE", 1);
			
			PlayerPrefs.SetInt ("Blood", (PlayerPrefs.GetInt ("Blood") + 5));
			PlayerPrefs.SetInt ("Star", (PlayerPrefs.GetInt ("Star") + 5));
			
			PlayerPrefs.SetInt ("SINGLE_MACHINEGUN_AMO", (PlayerPrefs.GetInt ("SINGLE_MACHINEGUN_AMO") + 50));
			PlayerPrefs.SetInt ("FIREGUN_AMO", (PlayerPrefs.GetInt ("FIREGUN_AMO") + 2));
			
			PlayerPrefs.SetInt("Pack1", 1);
			}
		}
	}

	public void Pack_4MoneyBT(){
		// With more than 15000 money it grants AmericanCar, the double machine gun and RPG flags,
		// 5 Gems, 5 Blood, 500 machine gun ammo and 10 RPG ammo.
		if (PlayerPrefs.GetInt ("Pack1") == 0) {
			if (PlayerPrefs.GetInt ("Total_Money") > 15000) {
			PlayerPrefs.SetInt ("Total_Money", (PlayerPrefs.GetInt ("Total_Money") - 15000));
			PlayerPrefs.SetInt ("AmericanCar", 1);
			
			PlayerPrefs.SetInt ("DOUBLE_MACHINEGUN_PURCHASE", 1);
			PlayerPrefs.SetInt ("RPG_PURCHASE", 1);
			
			PlayerPrefs.SetInt ("Gems", (PlayerPrefs.GetInt ("Gems") + 5));
			PlayerPrefs.SetInt ("Blood", (PlayerPrefs.GetInt ("Blood") + 5));
			
			PlayerPrefs.SetInt ("DOUBLE_MACHINEGUN_AMO", (PlayerPrefs.GetInt ("DOUBLE_MACHINEGUN_AMO") + 500));
			PlayerPrefs.SetInt ("RPG_AMO", (PlayerPrefs.GetInt ("RPG_AMO") + 10));
			
			PlayerPrefs.SetInt("Pack1", 1);
			}
		}
	}

	public void Pack_4GemsBT(){
		// The same contents as Pack_4MoneyBT, for more than 150 Diamond.
		if (PlayerPrefs.GetInt ("Pack1") == 0) {
			if (PlayerPrefs.GetInt ("Diamond") > 150) {
			PlayerPrefs.SetInt ("Diamond", (PlayerPrefs.GetInt ("Diamond") - 150));
			PlayerPrefs.SetInt ("AmericanCar", 1);
			
			PlayerPrefs.SetInt ("DOUBLE_MACHINEGUN_PURCHASE", 1);
			PlayerPrefs.SetInt ("RPG_PURCHASE", 1);
			
			PlayerPrefs.SetInt ("Gems", (PlayerPrefs.GetInt ("Gems") + 5));
			PlayerPrefs.SetInt ("Blood", (PlayerPrefs.GetInt ("Blood") + 5));
			
			PlayerPrefs.SetInt ("DOUBLE_MACHINEGUN_AMO", (PlayerPrefs.GetInt ("DOUBLE_MACHINEGUN_AMO") + 500));
			PlayerPrefs.SetInt ("RPG_AMO", (PlayerPrefs.GetInt ("RPG_AMO") + 10));
			
			PlayerPrefs.SetInt("Pack1", 1);
			}
		}
	}
	//////// Salepack Money dia button mathot -----<


	/////// Item canvas money dia button ------>
	public void HealthMoneyBuyBT(){
		// Has no ownership flag, so it can be bought again on every press while money stays above
		// 2000. Each buy adds 5 to Gems, which hearttext shows.
		if (PlayerPrefs.GetInt ("Total_Money") > 2000) {
			PlayerPrefs.SetInt ("Total_Money", (PlayerPrefs.GetInt ("Total_Money") - 2000));
			PlayerPrefs.SetInt ("Gems", (PlayerPrefs.GetInt ("Gems") + 5));
		}
	}

	public void HealthGemsBuyBT(){
		// The Diamond price is 20, so 21 or more is needed.
		if (PlayerPrefs.GetInt ("Diamond") > 20) {
			PlayerPrefs.SetInt ("Diamond", (PlayerPrefs.GetInt ("Diamond") - 20));
			PlayerPrefs.SetInt ("Gems", (PlayerPrefs.GetInt ("Gems") + 5));
		}
	}

	public void PunchMoneyBuyBT(){
		// Adds 5 to Star, which punchtext shows. Needs more than 2500 money.
		if (PlayerPrefs.GetInt ("Total_Money") > 2500) {
			PlayerPrefs.SetInt ("Total_Money", (PlayerPrefs.GetInt ("Total_Money") - 2500));
			PlayerPrefs.SetInt ("Star", (PlayerPrefs.GetInt ("Star") + 5));
		}
	}
	
	public void PunchGemsBuyBT(){
		// The Diamond price is 25, with the same strict greater-than test.
		if (PlayerPrefs.GetInt ("Diamond") > 25) {
			PlayerPrefs.SetInt ("Diamond", (PlayerPrefs.GetInt ("Diamond") - 25));
			PlayerPrefs.SetInt ("Star", (PlayerPrefs.GetInt ("Star") + 5));
		}
	}

	public void ShieldMoneyBuyBT(){
		// Adds 5 to Blood, which shieldtext shows. Needs more than 1500 money.
		if (PlayerPrefs.GetInt ("Total_Money") > 1500) {
			PlayerPrefs.SetInt ("Total_Money", (PlayerPrefs.GetInt ("Total_Money") - 1500));
			PlayerPrefs.SetInt ("Blood", (PlayerPrefs.GetInt ("Blood") + 5));
		}
	}
	
	public void ShieldGemsBuyBT(){
		// The Diamond price is 15, so 16 or more is needed.
		if (PlayerPrefs.GetInt ("Diamond") > 15) {
			PlayerPrefs.SetInt ("Diamond", (PlayerPrefs.GetInt ("Diamond") - 15));
			PlayerPrefs.SetInt ("Blood", (PlayerPrefs.GetInt ("Blood") + 5));
		}
	}
	/////// Item canvas money dia button -----<

}
