// The start: does Unity's part for the Splash scene, and no more. It builds the scene's persistent objects
// "ForSound" (BGSound) and "Ads" (the ad script) and the menu's SplashHandle with blank UI, steps the loop,
// taps a few menu buttons and prints what the game did. PlayerPrefs are kept in PlayerPrefs.prefs (or the
// file named as the first argument), so a second start is not a first start.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
	static readonly string[] Keys = { "Total_Money", "Coin", "Health", "Diamond", "CityTruck_Music", "DayCmplt", "PlayedTime" };

	static void Main(string[] args)
	{
		PlayerPrefs.FilePath = args.Length > 0 ? args[0] : "PlayerPrefs.prefs";
		Console.WriteLine(PlayerPrefs.HasKey("Jalrolix") ? "== a later start: PlayerPrefs kept from the last run" : "== first start: no PlayerPrefs yet");
		SceneManager.SetActive("Splash");

		GoogleMobileAdsDemoScript ads = Build<GoogleMobileAdsDemoScript>("Ads");
		SplashHandle splash = Build<SplashHandle>("Splash");
		splash.soundBT = Build<RawImage>("SoundBT");
		splash.SoundOnTex = new Texture { name = "SoundOn" };
		splash.SoundOffTex = new Texture { name = "SoundOff" };
		splash.DaiybonusLock = new RawImage[6];
		for (int i = 0; i < 6; i++) splash.DaiybonusLock[i] = Build<RawImage>("Lock" + i);
		BGSound sound = Build<BGSound>("ForSound");
		foreach (FieldInfo f in typeof(BGSound).GetFields())
			if (f.FieldType == typeof(AudioSource)) f.SetValue(sound, Build<AudioSource>(f.Name));
		foreach (GameObject go in new[] { ads.gameObject, splash.gameObject, sound.gameObject }) go.SetActive(true);

		PlayerLoop.Frames(50, 0.02f);
		Print("after the menu came up");
		Console.WriteLine("music " + (sound.BG_Sound.isPlaying ? "playing" : "stopped") + ", sound button shows " + splash.soundBT.texture.name);

		Console.WriteLine("-- tap FreeCoins");
		splash.FreeCoins();
		Console.WriteLine("-- tap the sound button");
		splash.SoundOn_Off_Click();
		Console.WriteLine("music " + (sound.BG_Sound.isPlaying ? "playing" : "stopped") + ", sound button shows " + splash.soundBT.texture.name);
		Console.WriteLine("-- tap Play");
		splash.PlayBT();
		PlayerLoop.Frames(2, 0.02f);
		Console.WriteLine("scene now: " + SceneManager.GetActiveScene().name + "; ForSound kept: " + (GameObject.Find("ForSound") != null));
		Print("at the end");
		Application.Quit();
	}

	// an inactive object with the component, as a scene holds it before it wakes
	static T Build<T>(string name) where T : Component
	{
		GameObject go = new GameObject(name);
		go.SetActive(typeof(T) != typeof(BGSound) && typeof(T) != typeof(GoogleMobileAdsDemoScript) && typeof(T) != typeof(SplashHandle));
		return go.AddComponent<T>();
	}

	static void Print(string when)
	{
		Console.WriteLine("PlayerPrefs " + when + ":");
		foreach (string k in Keys)
			Console.WriteLine("  " + k + " = " + (PlayerPrefs.GetInt(k, int.MinValue) != int.MinValue ? PlayerPrefs.GetInt(k).ToString() : PlayerPrefs.GetFloat(k).ToString("0.##")));
	}
}
