/*
 * Drives the start screen. On first run, when "Jalrolix" reads 0, it seeds PlayerPrefs with
 * starting values and sets that marker to 100 so the seeding happens once. It then matches the
 * sound button texture and the "ForSound" BGSound player to the stored "CityTruck_Music" flag, and
 * calls showB on the component of the "Ads" object. Update works out every frame which daily bonus
 * lock images to show from "DayCmplt". Every button handler plays the click sound first, then
 * loads a scene, quits, adds coins or toggles music.
 */
using UnityEngine;
using UnityEngine.UI;

public class SplashHandle : MonoBehaviour {

	public RawImage soundBT;
	public Texture SoundOffTex;
	public Texture SoundOnTex;

	public RawImage[] DaiybonusLock;

	void Start ()
	{
		if(PlayerPrefs.GetInt("Jalrolix") == 0)
		{
			// The time is stored as the string of DateTime.ToBinary, so reading it back needs
			// long.Parse followed by DateTime.FromBinary.
			PlayerPrefs.SetString("ExitTimeJalrolix", System.DateTime.Now.ToBinary().ToString());
			PlayerPrefs.SetInt ("PPPJalrolix" ,1);
			PlayerPrefs.SetInt("Health",12);
			PlayerPrefs.SetInt("Total_Money",1000);
			PlayerPrefs.SetInt("Diamond",5);
			PlayerPrefs.SetInt("Star",5);
			PlayerPrefs.SetInt("Blood",5);
			PlayerPrefs.SetFloat("PunchPower",1.0f);
			PlayerPrefs.SetFloat("HeartPower",1.0f);
			PlayerPrefs.SetFloat("ShieldPower",1.0f);
			PlayerPrefs.SetInt("CityTruck_Music",1);
			// Writing the marker here stops this block from running again on later launches.
			PlayerPrefs.SetInt ("Jalrolix" ,100);
			PlayerPrefs.SetInt("DayCmplt",1);

			PlayerPrefs.SetInt ("CitizenKill" ,1);
			PlayerPrefs.SetInt ("FighterKill" ,1);
			PlayerPrefs.SetInt ("Coin" ,1);
			PlayerPrefs.SetInt ("PoliceKill" ,1);
			PlayerPrefs.SetInt ("CarPark" ,1);
			PlayerPrefs.SetInt ("BikeStunt" ,1);
			PlayerPrefs.SetInt ("BikeCheckPoint" ,1);
			PlayerPrefs.SetInt ("BikeGF" ,1);
			PlayerPrefs.SetInt ("CarStunt" ,1);
			PlayerPrefs.SetInt ("DriveMonoBike" ,1);
			PlayerPrefs.SetInt ("SniperLevelAchieve" ,1);

			PlayerPrefs.SetInt ("TaxiCarCitizen" ,1);
			PlayerPrefs.SetInt ("AmbulanceCitizen" ,1);
			PlayerPrefs.SetInt ("AmericanBusCitizen" ,1);
		}

		// Only the values 1 and 0 are handled; any other stored value leaves the texture and audio
		// as they are.
		if(PlayerPrefs.GetInt("CityTruck_Music") == 1)
		{
			soundBT.texture = SoundOnTex;
			
			GameObject GG = GameObject.Find("ForSound");
			BGSound bb = GG.GetComponent<BGSound>();
			bb.Play_BG_Sound();
			// The play-area sound is stopped in both branches, whatever the music setting.
			bb.Stop_PlayArea_Sound();
		}
		else if(PlayerPrefs.GetInt("CityTruck_Music") == 0)
		{
			soundBT.texture = SoundOffTex;
			
			GameObject GG = GameObject.Find("ForSound");
			BGSound bb = GG.GetComponent<BGSound>();
			bb.Stop_BG_Sound();
			bb.Stop_PlayArea_Sound();
			
		}

		GameObject Aa = GameObject . Find("Ads") ; 
		// If no object is named "Ads", Aa is null and this line throws NullReferenceException.
		GoogleMobileAdsDemoScript Ga = Aa.GetComponent<GoogleMobileAdsDemoScript>();
		Ga.showB();

	}//fun 


	public void BTSound()
	{
		GameObject GG = GameObject.Find("ForSound");
		BGSound bb = GG.GetComponent<BGSound>();
		bb.BT_Sound_Effect();
	}

	void Update()
	{
		int day = PlayerPrefs.GetInt("DayCmplt");

		// A "DayCmplt" value n from 2 to 7 hides the first n - 1 locks, and 1 shows all six.
		// Example: 4 hides locks 0 to 2 and shows 3 to 5. Values outside 1 to 7 change nothing,
		// and the array needs six entries.
		switch(day)
		{
		case 1:
			DaiybonusLock[0].enabled = true;
			DaiybonusLock[1].enabled = true;
			DaiybonusLock[2].enabled = true;
			DaiybonusLock[3].enabled = true;
			DaiybonusLock[4].enabled = true;
			DaiybonusLock[5].enabled = true;
			break;
			
		case 2:
			DaiybonusLock[0].enabled = false;//1
			DaiybonusLock[1].enabled = true;
			DaiybonusLock[2].enabled = true;
			DaiybonusLock[3].enabled = true;
			DaiybonusLock[4].enabled = true;
			DaiybonusLock[5].enabled = true;
			break;

		case 3:
			DaiybonusLock[0].enabled = false;//1
			DaiybonusLock[1].enabled = false;//2
			DaiybonusLock[2].enabled = true;
			DaiybonusLock[3].enabled = true;
			DaiybonusLock[4].enabled = true;
			DaiybonusLock[5].enabled = true;
			break;

		case 4:
			DaiybonusLock[0].enabled = false;//1
			DaiybonusLock[1].enabled = false;//2
			DaiybonusLock[2].enabled = false;//3
			DaiybonusLock[3].enabled = true;
			DaiybonusLock[4].enabled = true;
			DaiybonusLock[5].enabled = true;
			break;

		case 5:
			DaiybonusLock[0].enabled = false;//1
			DaiybonusLock[1].enabled = false;//2
			DaiybonusLock[2].enabled = false;//3
			DaiybonusLock[3].enabled = false;//4
			DaiybonusLock[4].enabled = true;
			DaiybonusLock[5].enabled = true;
			break;

		case 6:
			DaiybonusLock[0].enabled = false;//1
			DaiybonusLock[1].enabled = false;//2
			DaiybonusLock[2].enabled = false;//3
			DaiybonusLock[3].enabled = false;//4
			DaiybonusLock[4].enabled = false;//5
			DaiybonusLock[5].enabled = true;
			break;

		case 7:
			DaiybonusLock[0].enabled = false;//1
			DaiybonusLock[1].enabled = false;//2
			DaiybonusLock[2].enabled = false;//3
			DaiybonusLock[3].enabled = false;//4
			DaiybonusLock[4].enabled = false;//5
			DaiybonusLock[5].enabled = false;
			break;

		}
	}

	public void PlayBT()
	{
		BTSound();
		// The scene is loaded by name, so "Second Screen" must be in the build's scene list.
		Application.LoadLevel("Second Screen");
	}

	public void FreeCoins()
	{
		BTSound();
		// Adds to "Coin", a key separate from the "Total_Money" balance spent in the shop. The
		// coroutine is started by its string name.
		PlayerPrefs.SetInt("Coin",(PlayerPrefs.GetInt("Coin")+25));
		StartCoroutine("DelayinFreeCoins");
	}

	public void RateUs()
	{
		BTSound();
	}

	public void MoreGames()
	{
		BTSound();
	}

	public void ExitBT()
	{
		BTSound();
		Application.Quit();
	}

	public void SoundOn_Off_Click()
	{
		BTSound();

		// Unlike Start, this toggle only plays or stops the background sound; the play-area sound
		// is left untouched.
		if(PlayerPrefs.GetInt("CityTruck_Music") == 0)
		{
			PlayerPrefs.SetInt("CityTruck_Music",1);
			soundBT.texture = SoundOnTex;

			GameObject GG = GameObject.Find("ForSound");
			BGSound bb = GG.GetComponent<BGSound>();
			bb.Play_BG_Sound();

		}
		else if(PlayerPrefs.GetInt("CityTruck_Music") == 1)
		{
			PlayerPrefs.SetInt("CityTruck_Music",0);
			
			GameObject GG = GameObject.Find("ForSound");
			BGSound bb = GG.GetComponent<BGSound>();
			bb.Stop_BG_Sound();
			
			soundBT.texture = SoundOffTex;
		}

	}//sound
}
