using UnityEngine;
using UnityEngine.UI;

public class SetttingCanvas : MonoBehaviour {

	public Canvas MainMenu;
	public Canvas SetingMenu;

	public RawImage M_on_img;
	public RawImage S_on_img;

	//for BG sound
	private BGSound SoundObject;


	// Use this for initialization
	void Start()
	{
		if(PlayerPrefs.GetInt("jalrolix") == 0)
		{
			PlayerPrefs.SetInt("CityTruck_Music",1);
			PlayerPrefs.SetInt("CityTruck_Sound",1);
			PlayerPrefs.SetInt("jalrolix",100);
		}

		//disable canvas
		SetingMenu.enabled = false;

		//for BG sound
		GameObject Aa = GameObject . Find("ForSound") ; 
		SoundObject = Aa.GetComponent<BGSound>();
		SoundCheck();

	}

	void SoundCheck()
	{
		if(PlayerPrefs.GetInt("CityTruck_Music") == 0)
		{
			M_on_img.enabled = false;//false - off

			//for BG sound
			SoundObject.Stop_BG_Sound();
			SoundObject.Stop_PlayArea_Sound();
		}
		else 
		{
			M_on_img.enabled = true;//true - on

			//for BG sound
			SoundObject.Play_BG_Sound();
			SoundObject.Play_PlayArea_Sound();
		}
		
		if(PlayerPrefs.GetInt("CityTruck_Sound") == 0)
		{
			S_on_img.enabled = false;//false - off
		}
		else 
		{
			S_on_img.enabled = true;//true - on
		}

	}

	public void SettingClick()
	{
		//for BG Sound effect sound
		SoundObject.BT_Sound_Effect();

		MainMenu.enabled = false;
		SetingMenu.enabled = true;
	}//SettingClick

	public void SetingClose()
	{
		//for BG Sound effect sound
		SoundObject.BT_Sound_Effect();

		SetingMenu.enabled = false;
		MainMenu.enabled = true;
	}//SetingClose

	public void MusicOnClick()
	{
		//for BG Sound effect sound
		SoundObject.BT_Sound_Effect();

		if(PlayerPrefs.GetInt("CityTruck_Music") == 0) //off
		{
			M_on_img.enabled = true;
			PlayerPrefs.SetInt("CityTruck_Music",1);

			//for BG sound
			SoundObject.Play_BG_Sound();
		}
		else if(PlayerPrefs.GetInt("CityTruck_Music") == 1) //on
		{
			M_on_img.enabled = false;
			PlayerPrefs.SetInt("CityTruck_Music",0);

			//for BG sound
			SoundObject.Stop_BG_Sound();
		}
	}//on click

	public void SoundOnClick()
	{
		//for BG Sound effect sound
		SoundObject.BT_Sound_Effect();

		if(PlayerPrefs.GetInt("CityTruck_Sound") == 0) //off
		{
			S_on_img.enabled = true;
			PlayerPrefs.SetInt("CityTruck_Sound",1);
		}
		else if(PlayerPrefs.GetInt("CityTruck_Sound") == 1) //on
		{
			S_on_img.enabled = false;
			PlayerPrefs.SetInt("CityTruck_Sound",0);
		}
	}//sound on

}//main
