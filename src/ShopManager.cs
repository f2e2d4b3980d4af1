/*
 * Runs a weapon shop whose whole state lives in PlayerPrefs: the coin balance under "Total_Money",
 * a 0/1 purchased flag per weapon and a round count per weapon. A weapon button shows that
 * weapon's model and, while its flag is still 0, stores a code in conform and opens the
 * confirmation canvas. YesBT then reads conform to choose which price to charge and which flag to
 * set. Ammo buttons charge and add rounds at once, with no confirmation step. Any failed balance
 * check opens the no-coins canvas, whose free-coins button adds coins and then disables itself for
 * eight seconds through a coroutine.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class ShopManager : MonoBehaviour {

	public Text totalmoney;
	public Canvas conformCanvas;
	public Canvas NoCoinsCanvas;
	public Button FreecoinsBT_NoCoinsCanvas;
	/// <summary>
	/// The click methods index elements 0 to 4 directly, so this array needs at least five entries
	/// or they throw IndexOutOfRangeException.
	/// </summary>
	public GameObject[] GunModel;
	/// <summary>
	/// These labels pair in order with the keys read in Update; pistol_1Ammo displays the
	/// "SHOTGUN_AMO" count.
	/// </summary>
	public Text pistolammo,pistol_1Ammo,rifileammo,machineGunAmmo,rpgammo,sniperAmmo;
	
	/// <summary>
	/// Holds which purchase YesBT will apply: 0 by default, 1 to 5 from the click methods, and
	/// YesBT also has a branch for 6. With 0, YesBT does nothing. The value stays after a purchase
	/// or after NoBT.
	/// </summary>
	private int conform;
	
	/// <summary>
	/// One-time weapon prices in coins, charged only by YesBT.
	/// </summary>
	private int PistolPrize = 2100;
	private int ShotGunPrize = 2500;
	private int Ak47Prize = 3000;
	private int MachinegunPrize = 3500;
	private int RocketlauncharPrize = 4000;
	private int SniperPrize = 5000;
	
	/// <summary>
	/// Per-pack ammo prices in coins; each pack adds a fixed number of rounds set in its own
	/// method.
	/// </summary>
	private int PistolamoPrize =100;
	private int ShotGunamoPrize = 200;
	private int Ak47AmoPrize = 500;
	private int MachigunAmoPrize = 1000;
	private int RpgAmoPrize = 500;
	private int SniperAmoPrize = 200;

	void Start()
	{
		// Both dialogs are hidden by switching Canvas.enabled, so this object and its buttons'
		// handlers stay alive while they are closed.
		conformCanvas.enabled = false;
		NoCoinsCanvas.enabled = false;
	}//start fun
	
	void Update()
	{
		// Reading the counts every frame keeps the labels current after any purchase without an
		// explicit refresh; a key never written reads as 0.
		pistolammo.text = "" + PlayerPrefs.GetInt("PISTOL_AMO");
		pistol_1Ammo.text = "" + PlayerPrefs.GetInt("SHOTGUN_AMO");
		rifileammo.text = "" + PlayerPrefs.GetInt("AK47_AMO");
		machineGunAmmo.text = "" + PlayerPrefs.GetInt("MACHINEGUN_AMO");
		rpgammo.text = "" + PlayerPrefs.GetInt("RPG_AMO");
		sniperAmmo.text = "" + PlayerPrefs.GetInt("SNIPER_AMO");
	}//update fun

	public void FindSoundObj()
	{
		// Looks the object up by name on each call; if no object is named "ForSound", Aa is null
		// and the next line throws NullReferenceException.
		GameObject Aa = GameObject . Find("ForSound") ; 
		BGSound b = Aa.GetComponent<BGSound>();
		b.BT_Sound_Effect();
	}

	
	public void YesBT()
	{
		// Each branch acts only while that weapon's flag is 0, so confirming an owned weapon does
		// nothing, not even the click sound. Example, conform 1 with a balance of 2500: 2500 >=
		// 2100, so the dialog closes, the balance becomes 400 and "PISTOL_PURCHASE" becomes 1.
		// With 2000 the no-coins canvas opens and the confirmation canvas stays enabled beneath
		// it.
		if(conform == 1)
		{
			if (PlayerPrefs.GetInt("PISTOL_PURCHASE") == 0) {
				FindSoundObj();
				
				if (PlayerPrefs.GetInt ("Total_Money") >= PistolPrize) {
					conformCanvas.enabled = false;
					
					// Balance is read, reduced and written back; the check above keeps it from
					// going below zero.
					int tempp = PlayerPrefs.GetInt ("Total_Money");
					tempp = tempp - PistolPrize;
					PlayerPrefs.SetInt ("Total_Money", tempp);
					
					PlayerPrefs.SetInt ("PISTOL_PURCHASE", 1);
				} else 
				{
					NoCoinsCanvas.enabled = true;
				}
			
			}//PISTOL_PURCHASE
		
		}
		else if(conform == 2)
		{
			if (PlayerPrefs.GetInt("SHOTGUN_PURCHASE") == 0) {
				FindSoundObj();
				
				if (PlayerPrefs.GetInt ("Total_Money") >= ShotGunPrize) {
					
					conformCanvas.enabled = false;
					
					int tempp = PlayerPrefs.GetInt ("Total_Money");
					tempp = tempp - ShotGunPrize;
					PlayerPrefs.SetInt ("Total_Money", tempp);
					
					PlayerPrefs.SetInt ("SHOTGUN_PURCHASE", 1);
				} else {
					NoCoinsCanvas.enabled = true;
				}
				
			
			}//SHOTGUN_PURCHASE
		
		}
		else if(conform == 3)
		{
			if (PlayerPrefs.GetInt("AK47_PURCHASE") == 0) {
				FindSoundObj();
				
				if (PlayerPrefs.GetInt ("Total_Money") >= Ak47Prize) {
					
					conformCanvas.enabled = false;
					
					int tempp = PlayerPrefs.GetInt ("Total_Money");
					tempp = tempp - Ak47Prize;
					PlayerPrefs.SetInt ("Total_Money", tempp);
					
					PlayerPrefs.SetInt ("AK47_PURCHASE", 1);
				} else {
					NoCoinsCanvas.enabled = true;
				}
			}//AK47_PURCHASE
		
		}
		else if(conform == 4)
		{
			if (PlayerPrefs.GetInt("MACHINEGUN_PURCHASE") == 0) {
				FindSoundObj();
				
				if (PlayerPrefs.GetInt ("Total_Money") >= MachinegunPrize) {
					conformCanvas.enabled = false;
					
					int tempp = PlayerPrefs.GetInt ("Total_Money");
					tempp = tempp - MachinegunPrize;
					PlayerPrefs.SetInt ("Total_Money", tempp);
					
					PlayerPrefs.SetInt ("MACHINEGUN_PURCHASE", 1);
				} else {
					NoCoinsCanvas.enabled = true;
				}
				
			}//MACHINEGUN_PURCHASE
		
		}
		else if(conform == 5)
		{
			if (PlayerPrefs.GetInt("RPG_PURCHASE") == 0) {
				FindSoundObj();
				
				if (PlayerPrefs.GetInt ("Total_Money") >= RocketlauncharPrize) {
					conformCanvas.enabled = false;
					
					int tempp = PlayerPrefs.GetInt ("Total_Money");
					tempp = tempp - RocketlauncharPrize;
					PlayerPrefs.SetInt ("Total_Money", tempp);
					
					PlayerPrefs.SetInt ("RPG_PURCHASE", 1);
				} else {
					NoCoinsCanvas.enabled = true;
				}
				
			
			}//RPG_PURCHASE
		
		}
		else if(conform == 6)
		{
			// This branch charges 5000 and sets "SNIPER_PURCHASE".
			if (PlayerPrefs.GetInt("SNIPER_PURCHASE") == 0)
			{
				FindSoundObj();

				if (PlayerPrefs.GetInt ("Total_Money") >= SniperPrize) 
				{
					conformCanvas.enabled = false;

					int tempp = PlayerPrefs.GetInt ("Total_Money");
					tempp = tempp - SniperPrize;
					PlayerPrefs.SetInt ("Total_Money", tempp);

					PlayerPrefs.SetInt ("SNIPER_PURCHASE", 1);
				}
				else 
				{
					NoCoinsCanvas.enabled = true;
				}
			
			}//SNIPER_PURCHASE
		
		}
	
	}//YES_BT
	
	public void NoBT()
	{
		// Closes the dialog without clearing conform, so a later YesBT call would still act on the
		// last chosen weapon.
		FindSoundObj();
		conformCanvas.enabled = false;
	}

	///////////////////////////////////////------GUN Button

	public void PistolClick()
	{
		FindSoundObj();

		// Exactly one of the five models is active after each weapon click.
		GunModel[0].SetActive(true);
		GunModel[1].SetActive(false);
		GunModel[2].SetActive(false);
		GunModel[3].SetActive(false);
		GunModel[4].SetActive(false);
		
		// An owned weapon only shows its model; the dialog opens only while the flag is 0.
		if (PlayerPrefs.GetInt("PISTOL_PURCHASE") == 0) {
			conform = 1;
			conformCanvas.enabled = true;
		}
	
	}//pistol

	
	public void ShotGunClick()
	{
		FindSoundObj();

		GunModel[0].SetActive(false);
		GunModel[1].SetActive(true);
		GunModel[2].SetActive(false);
		GunModel[3].SetActive(false);
		GunModel[4].SetActive(false);
		
		if (PlayerPrefs.GetInt("SHOTGUN_PURCHASE") == 0) {
			conform = 2;
			conformCanvas.enabled = true;
		}
	
	}//shootgun
	
	public void AK47Click()
	{
		FindSoundObj();

		GunModel[0].SetActive(false);
		GunModel[1].SetActive(false);
		GunModel[2].SetActive(true);
		GunModel[3].SetActive(false);
		GunModel[4].SetActive(false);
		
		if (PlayerPrefs.GetInt("AK47_PURCHASE") == 0) {
			conform = 3;
			conformCanvas.enabled = true;
		}
	
	}//AK47
	
	public void MachineGunClick()
	{
		FindSoundObj();

		GunModel[0].SetActive(false);
		GunModel[1].SetActive(false);
		GunModel[2].SetActive(false);
		GunModel[3].SetActive(true);
		GunModel[4].SetActive(false);
		
		if (PlayerPrefs.GetInt("MACHINEGUN_PURCHASE") == 0) {
			conform = 4;
			conformCanvas.enabled = true;
		}
	
	}//MachineGunClick
	
	public void RocketLauncherClick()
	{
		FindSoundObj();

		GunModel[0].SetActive(false);
		GunModel[1].SetActive(false);
		GunModel[2].SetActive(false);
		GunModel[3].SetActive(false);
		GunModel[4].SetActive(true);
		
		if (PlayerPrefs.GetInt("RPG_PURCHASE") == 0) {
			conform = 5;
			conformCanvas.enabled = true;
		}
	
	}//RocketLauncherClick
	
	///////////////////////////////////////------AMMO BT
	
	public void PistolAmo()
	{
		// The click sound plays only when the purchase succeeds. Example: balance 150, so 150 >=
		// 100, the balance drops to 50 and "PISTOL_AMO" rises by 200.
		if (PlayerPrefs.GetInt ("Total_Money") >= PistolamoPrize) {
			FindSoundObj();
			
			int k = PlayerPrefs.GetInt("Total_Money");
			k = k - PistolamoPrize;
			
			PlayerPrefs.SetInt("Total_Money",k);
			PlayerPrefs.SetInt("PISTOL_AMO",(PlayerPrefs.GetInt("PISTOL_AMO") + 200));
		
		}
		else 
		{
			NoCoinsCanvas.enabled = true;
		}

	}//PistolAmo
	
	public void ShotGunAmo()
	{
		// 200 coins buy 400 rounds.
		if (PlayerPrefs.GetInt ("Total_Money") >= ShotGunamoPrize) {
			FindSoundObj();
			
			int k = PlayerPrefs.GetInt("Total_Money");
			k = k - ShotGunamoPrize;
			
			PlayerPrefs.SetInt("Total_Money",k);
			PlayerPrefs.SetInt("SHOTGUN_AMO",(PlayerPrefs.GetInt("SHOTGUN_AMO") + 400));
		
		}
		else 
		{
			NoCoinsCanvas.enabled = true;
		}
	
	}//ShotGunAmo
	
	public void AK47Amo()
	{
		// 500 coins buy 500 rounds.
		if (PlayerPrefs.GetInt ("Total_Money") >= Ak47AmoPrize) {
			FindSoundObj();
			
			int k = PlayerPrefs.GetInt("Total_Money");
			k = k - Ak47AmoPrize;
			
			PlayerPrefs.SetInt("Total_Money",k);
			PlayerPrefs.SetInt("AK47_AMO",(PlayerPrefs.GetInt("AK47_AMO") + 500));
		
		}
		else 
		{
			NoCoinsCanvas.enabled = true;
		}
	
	}//AK47Amo
	
	public void MachineGunAmo()
	{
		// 1000 coins buy 1500 rounds.
		if (PlayerPrefs.GetInt ("Total_Money") >= MachigunAmoPrize) {
			FindSoundObj();
			
			int k = PlayerPrefs.GetInt("Total_Money");
			k = k - MachigunAmoPrize;
			
			PlayerPrefs.SetInt("Total_Money",k);
			PlayerPrefs.SetInt("MACHINEGUN_AMO",(PlayerPrefs.GetInt("MACHINEGUN_AMO") + 1500));
		
		}
		else 
		{
			NoCoinsCanvas.enabled = true;
		}

	}//MachineGunAmo
	
	public void RPGAmo()
	{
		// 500 coins buy 10 rounds.
		if (PlayerPrefs.GetInt ("Total_Money") >= RpgAmoPrize) {
			FindSoundObj();
			
			int k = PlayerPrefs.GetInt("Total_Money");
			k = k - RpgAmoPrize;
			
			PlayerPrefs.SetInt("Total_Money",k);
			PlayerPrefs.SetInt("RPG_AMO",(PlayerPrefs.GetInt("RPG_AMO") + 10));
		
		}
		else 
		{
			NoCoinsCanvas.enabled = true;
		}

	}//RPGAmo

	public void SniperAmmo()
	{
		// 200 coins buy 100 rounds.
		if (PlayerPrefs.GetInt ("Total_Money") >= SniperAmoPrize) {
			FindSoundObj();
			
			int k = PlayerPrefs.GetInt("Total_Money");
			k = k - SniperAmoPrize;
			
			PlayerPrefs.SetInt("Total_Money",k);
			PlayerPrefs.SetInt("SNIPER_AMO",(PlayerPrefs.GetInt("SNIPER_AMO") + 100));
		
		}
		else 
		{
			NoCoinsCanvas.enabled = true;
		}

	}

	///////////////////////////////-----FREE COINS
	public void EnableFreeCoinsBT()
	{
		FindSoundObj();
		
		// Adds 25 coins on each press.
		PlayerPrefs.SetInt("Total_Money",(PlayerPrefs.GetInt("Total_Money") + 25));
		
		NoCoinsCanvas.enabled = false;
		
		// The coroutine is started by its string name, so renaming freecoinsDelay silently stops
		// the cooldown.
		StartCoroutine("freecoinsDelay");
	}//EnableFreeCoinsBT
	
	IEnumerator freecoinsDelay()
	{
		// Disabling the Button component, not its GameObject, leaves it visible but not clickable.
		// WaitForSeconds counts scaled time, so the button comes back only while Time.timeScale is
		// above zero.
		FreecoinsBT_NoCoinsCanvas.enabled = false;
		yield return new WaitForSeconds(8);
		FreecoinsBT_NoCoinsCanvas.enabled = true;

	}

	public void CancelBT()
	{
		FindSoundObj();
		// Closes the no-coins dialog without granting coins.
		NoCoinsCanvas.enabled = false;
	}//no bt


}//ShopManager fun
