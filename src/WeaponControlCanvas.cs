/*
 * Runs the weapon selection screen. It shows one of five gun models at a time, cycled by the arrow
 * buttons with wrap-around. Each frame it shows a lock image over every weapon whose purchase flag
 * in PlayerPrefs is 0. It switches between the gun and ammo panels with animations, loads other
 * scenes, and grants free coins. Every button handler first plays a click sound through
 * FindSoundObj.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class WeaponControlCanvas : MonoBehaviour {
	public GameObject ammo;
	public GameObject weapon;
	/// <summary>
	/// The array needs at least five entries; index 0 is the model shown on entry and after
	/// WeaponBT.
	/// </summary>
	public GameObject[] gunmodel;
	public Button ammoBT;
	public Button weaponBT;
	public Button FreeBT;

	public RawImage leftarrowBT;
	public RawImage RightArrowBT;

	public RawImage pistollock;
	public RawImage  pistol_1lock;
	public RawImage Rifile_lock;
	public RawImage RPGlock;
	public RawImage machinelock;
	public RawImage sniperlock;

	// Use this for initialization
	void Start () {
	
		gunmodel[0].SetActive(true);

		gunmodel[1].SetActive(false);
		gunmodel[2].SetActive(false);
		gunmodel[3].SetActive(false);
		gunmodel[4].SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
		// An unset PlayerPrefs key reads as 0, so a weapon stays locked until its purchase flag is
		// set nonzero.
		if(PlayerPrefs.GetInt("PISTOL_PURCHASE") == 0)
		{
			pistollock.enabled = true;
		}
		else
		{
			pistollock.enabled = false;
		}

		if(PlayerPrefs.GetInt("SHOTGUN_PURCHASE") == 0)
		{
			pistol_1lock.enabled = true;
		}
		else
		{
			pistol_1lock.enabled = false;
		}

		if(PlayerPrefs.GetInt("AK47_PURCHASE") == 0)
		{
			Rifile_lock.enabled = true;
		}
		else
		{
			Rifile_lock.enabled = false;
		}

		if(PlayerPrefs.GetInt("RPG_PURCHASE") == 0)
		{
			RPGlock.enabled = true;
		}
		else
		{
			RPGlock.enabled = false;
		}

		if(PlayerPrefs.GetInt("MACHINEGUN_PURCHASE") == 0)
		{
			machinelock.enabled = true;
		}
		else
		{
			machinelock.enabled = false;
		}

		if(PlayerPrefs.GetInt("SNIPER_PURCHASE") == 0)
		{
			sniperlock.enabled = true;
		}
		else
		{
			sniperlock.enabled = false;
		}
	
	}

	public void FindSoundObj()
	{
		// Needs a scene object named "ForSound" carrying BGSound on every button press.
		GameObject Sound = GameObject.Find("ForSound");
		BGSound SoundScrpt = Sound.GetComponent<BGSound>();
		SoundScrpt.BT_Sound_Effect();
	}

	/// <summary>
	/// Hides every model and both arrows while the ammo panel is open. Only the weapon button stays
	/// enabled to switch back.
	/// </summary>
	public void AmmoBT()
	{
		FindSoundObj();
		gunmodel[0].SetActive(false);
		
		gunmodel[1].SetActive(false);
		gunmodel[2].SetActive(false);
		gunmodel[3].SetActive(false);
		gunmodel[4].SetActive(false);
		
		leftarrowBT.enabled = false;
		RightArrowBT.enabled = false;

		ammo.GetComponent<Animation>().Play ("AmmoOPEN");
		weapon.GetComponent<Animation>().Play ("GunCLOSE");
		
		ammoBT.enabled = false;
		weaponBT.enabled = true;
	}

	public void WeaponBT()
	{
		FindSoundObj();
		gunmodel[0].SetActive(true);
		
		gunmodel[1].SetActive(false);
		gunmodel[2].SetActive(false);
		gunmodel[3].SetActive(false);
		gunmodel[4].SetActive(false);
		
		leftarrowBT.enabled = true;
		RightArrowBT.enabled = true;

		ammo.GetComponent<Animation>().Play ("AmmoCLOSE");
		weapon.GetComponent<Animation>().Play ("GunOPEN");
		
		ammoBT.enabled = true;
		weaponBT.enabled = false;
	}

	public void BackBT()
	{
		FindSoundObj();
		Application.LoadLevel("Splash");
	}

	public void NextBT()
	{
		FindSoundObj();
		Application.LoadLevel("LevelChoose");
	}

	public void rigtharrow()
	{
		FindSoundObj();
		// Checks models in order 0 to 4 and moves to the next one, with 4 wrapping to 0. If no
		// model is active, nothing changes. The first active model found wins.
		if(gunmodel[0].active)
		{
			gunmodel[0].SetActive(false);
			
			gunmodel[1].SetActive(true);
			gunmodel[2].SetActive(false);
			gunmodel[3].SetActive(false);
			gunmodel[4].SetActive(false);
		}
		else if(gunmodel[1].active)
		{
			gunmodel[0].SetActive(false);
			gunmodel[1].SetActive(false);
			gunmodel[2].SetActive(true);
			gunmodel[3].SetActive(false);
			gunmodel[4].SetActive(false);
		}
		else if(gunmodel[2].active)
		{
			gunmodel[0].SetActive(false);
			
			gunmodel[1].SetActive(false);
			gunmodel[2].SetActive(false);
			gunmodel[3].SetActive(true);
			gunmodel[4].SetActive(false);
		}
		else if(gunmodel[3].active)
		{
			gunmodel[0].SetActive(false);
			
			gunmodel[1].SetActive(false);
			gunmodel[2].SetActive(false);
			gunmodel[3].SetActive(false);
			gunmodel[4].SetActive(true);
		}
		else if(gunmodel[4].active)
		{
			gunmodel[0].SetActive(true);
			
			gunmodel[1].SetActive(false);
			gunmodel[2].SetActive(false);
			gunmodel[3].SetActive(false);
			gunmodel[4].SetActive(false);
		}
		
	}
	
	
	
	public void leftarrow()
	{
		FindSoundObj();
		// Mirror of rigtharrow, checking from 4 down and wrapping 0 to 4.
		if(gunmodel[4].active)
		{
			gunmodel[0].SetActive(false);
			
			gunmodel[1].SetActive(false);
			gunmodel[2].SetActive(false);
			gunmodel[3].SetActive(true);
			gunmodel[4].SetActive(false);
		}
		else if(gunmodel[3].active)
		{
			gunmodel[0].SetActive(false);
			gunmodel[1].SetActive(false);
			gunmodel[2].SetActive(true);
			gunmodel[3].SetActive(false);
			gunmodel[4].SetActive(false);
		}
		else if(gunmodel[2].active)
		{
			gunmodel[0].SetActive(false);
			
			gunmodel[1].SetActive(true);
			gunmodel[2].SetActive(false);
			gunmodel[3].SetActive(false);
			gunmodel[4].SetActive(false);
		}
		else if(gunmodel[1].active)
		{
			gunmodel[0].SetActive(true);
			gunmodel[1].SetActive(false);
			gunmodel[2].SetActive(false);
			gunmodel[3].SetActive(false);
			gunmodel[4].SetActive(false);
		}
		else if(gunmodel[0].active)
		{
			gunmodel[0].SetActive(false);
			
			gunmodel[1].SetActive(false);
			gunmodel[2].SetActive(false);
			gunmodel[3].SetActive(false);
			gunmodel[4].SetActive(true);
		}
	}

	public void FreeCoinsBT()
	{
		FindSoundObj();
		// The coroutine turns off the button at once, and the reward is added after. Rapid presses
		// before the first frame ends can each add 25.
		StartCoroutine("EnableFreecoinsBT");

		PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money") + 25);
	}
	
	IEnumerator EnableFreecoinsBT()
	{
				FreeBT.enabled = false;		
				// After 8 seconds the Button component turns back on, so coins can be claimed at
				// most once per 8 seconds.
				yield return new WaitForSeconds(8f);
				FreeBT.enabled= true;
	}

	IEnumerator checkInternetConnectionFreeApp()
	{
		
		
		WWW www = new WWW("http://google.com");
		yield return www;
		if (www.error == null) {
		}
	}

	public void MoreGames()
	{
		FindSoundObj();
		// Opens a store page in the device's browser or store app.
		Application.OpenURL("https://play.google.com/store/apps/developer?id=DALNEMEX+GAMES");
	}
	
}
