/*
 * Drives the Splash scene's components through PlayerPrefs, frames and simulated time. It checks
 * first-run defaults, saved settings, menu buttons, ad failure logging, the persistent sound
 * object, the health and power timers and the loading-screen redirect. Menu builds the ad script,
 * the splash handler and the sound object in that order, runs two frames, and fills the fields the
 * facts read afterwards.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The Splash scene: SplashHandle, SetttingCanvas, BGSound, the ad script and LoadingScreen
public class StartTests : GameTest
{
	GoogleMobileAdsDemoScript ads;
	BGSound sound;
	SplashHandle splash;

	/// <summary>
	/// Called again after PlayerLoop.Reset to model a second launch; the fields are then reassigned
	/// to the new objects.
	/// </summary>
	void Menu()
	{
		ads = Ads();
		splash = Make<SplashHandle>("Splash", 6);
		sound = Sound();
		Frames(2);
	}

	[Fact]
	public void FirstStartWritesTheFirstRunValuesAndALaterStartKeepsPlay()
	{
		Menu();
		Assert.Equal(1000, PlayerPrefs.GetInt("Total_Money"));
		Assert.Equal(12, PlayerPrefs.GetInt("Health"));
		Assert.Equal(5, PlayerPrefs.GetInt("Diamond"));
		Assert.Equal(1f, PlayerPrefs.GetFloat("PunchPower"));
		Assert.Equal(1, PlayerPrefs.GetInt("SniperLevelAchieve"));
		Assert.NotEqual("", PlayerPrefs.GetString("ExitTimeJalrolix"));
		Assert.True(splash.DaiybonusLock[0].enabled);
		// no ExitTime yet: the health timer waits until the hub stamps one
		PlayerPrefs.SetInt("Health", 11);
		PlayerPrefs.SetInt("PPP", 1);
		// Sixteen minutes since ExitTime with Health at 11 is expected to bring Health back to 12
		// within about a second.
		PlayerPrefs.SetString("ExitTime", Ago(TimeSpan.FromMinutes(16)));
		Seconds(1.1f);
		Assert.Equal(12, PlayerPrefs.GetInt("Health"));
		NoErrorsLogged();

		PlayerPrefs.SetInt("Total_Money", 40);
		// A second start with DayCmplt 3 keeps Total_Money at 40 instead of 1000, clears
		// daily-bonus lock 1 and keeps lock 2 on.
		PlayerPrefs.SetInt("DayCmplt", 3);
		PlayerLoop.Reset();
		Menu();
		Assert.Equal(40, PlayerPrefs.GetInt("Total_Money"));
		Assert.False(splash.DaiybonusLock[1].enabled);
		Assert.True(splash.DaiybonusLock[2].enabled);
	}

	[Fact]
	public void PlayerPrefsKeepTypesApartAndSurviveARestart()
	{
		string file = System.IO.Path.GetTempFileName();
		PlayerPrefs.FilePath = file;
		PlayerPrefs.SetFloat("PunchPower", 0.5f);
		PlayerPrefs.SetString("Name", "a\tb");
		// A float key read as an int gives 0, so values are not converted across types.
		Assert.Equal(0, PlayerPrefs.GetInt("PunchPower"));
		PlayerPrefs.Save();
		// Assigning FilePath again reloads from the saved file, so the float and the tab inside
		// the string must round-trip.
		PlayerPrefs.FilePath = file;
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("PunchPower"));
		Assert.Equal("a\tb", PlayerPrefs.GetString("Name"));
		System.IO.File.Delete(file);
	}

	[Fact]
	public void MusicButtonFlipsTheSettingTextureAndMusic()
	{
		Menu();
		Assert.True(sound.BG_Sound.isPlaying);
		splash.SoundOn_Off_Click();
		// Turning music off stores 0 and swaps the button texture; the settings canvas then starts
		// with its on image hidden.
		Assert.Equal(0, PlayerPrefs.GetInt("CityTruck_Music"));
		Assert.Same(splash.SoundOffTex, splash.soundBT.texture);
		Assert.False(sound.BG_Sound.isPlaying);

		PlayerPrefs.SetInt("jalrolix", 100);
		SetttingCanvas settings = Make<SetttingCanvas>("Settings");
		Frames();
		Assert.False(settings.M_on_img.enabled);
		settings.MusicOnClick();
		Assert.True(settings.M_on_img.enabled);
		Assert.True(sound.BG_Sound.isPlaying);
		splash.SoundOn_Off_Click();
		Assert.Same(splash.SoundOffTex, splash.soundBT.texture);
	}

	[Fact]
	public void MenuButtonsLoadGiveCoinsAndQuit()
	{
		Menu();
		splash.FreeCoins();
		Assert.Equal(26, PlayerPrefs.GetInt("Coin"));
		Assert.True(sound.BT_Sound.isPlaying);
		splash.PlayBT();
		Frames();
		Assert.Equal("Second Screen", Application.loadedLevelName);
		// ForSound and Ads outlive the load while the Splash object does not.
		Assert.True(GameObject.Find("ForSound") != null && GameObject.Find("Ads") != null);
		Assert.Null(GameObject.Find("Splash"));
		new GameObject("menu").AddComponent<SplashHandle>().ExitBT();
		Assert.True(PlayerLoop.QuitRequested);
	}

	[Fact]
	public void AdsFailToLoadAndShowingAsksAgain()
	{
		Menu();
		Assert.Contains(Log, l => l.StartsWith("HandleFailedToReceiveAd"));
		// Menu already tried one banner and two interstitial loads, each failing; the log is
		// cleared so only the two show calls are counted next.
		Assert.Equal(2, Log.FindAll(l => l.StartsWith("HandleInterstitialFailedToLoad")).Count);
		Log.Clear();
		ads.showI();
		ads.showIV();
		Seconds(0.3f);
		Assert.Equal(2, Log.FindAll(l => l == "Interstitial is not ready yet.").Count);
		Assert.Contains(Log, l => l.StartsWith("didFailToLoadInterstitial"));
		Assert.Contains(Log, l => l.StartsWith("didFailToLoadRewardedVideo"));
	}

	[Fact]
	public void SoundSurvivesLoadsOnceAndDrivesTheEngineLayers()
	{
		Menu();
		BGSound second = Sound();
		Frames();
		// A second BGSound made while one exists is destroyed, and the first survives a scene load
		// as BGSound.Instance.
		Assert.True(second == null);
		Application.LoadLevel("Main");
		Frames();
		Assert.Same(sound, BGSound.Instance);
		Assert.True(sound);

		sound.StartCarEngineSound();
		// At speed 15 with the throttle on, LowAcc pitch reads 2.5 and HighDicc volume 0.5;
		// releasing the throttle silences LowAcc.
		sound.CurentSpeed = 15;
		sound.IsACCELARATING = true;
		Frames();
		Assert.Equal(2.5f, sound.LowAcc.pitch);
		Assert.Equal(0.5f, sound.HighDicc.volume);
		sound.IsACCELARATING = false;
		Frames();
		Assert.Equal(0f, sound.LowAcc.volume);
	}

	[Fact]
	public void TimersRestoreHealthDecayPowersAndMoveTheDailyStreak()
	{
		PlayerPrefs.SetInt("Jalrolix", 100);
		PlayerPrefs.SetInt("Health", 5);
		PlayerPrefs.SetInt("PPP", 1);
		// 65 minutes since ExitTime gives one point, 5 to 6; 28 hours since ExitTimeJalrolix
		// lowers PunchPower by 0.0125 per hour, 1 - 0.35 = 0.65, and drops HeartPower from 0.1 to
		// 0.
		PlayerPrefs.SetString("ExitTime", Ago(TimeSpan.FromMinutes(65)));
		PlayerPrefs.SetInt("PPPJalrolix", 1);
		PlayerPrefs.SetString("ExitTimeJalrolix", Ago(TimeSpan.FromHours(28)));
		PlayerPrefs.SetFloat("PunchPower", 1);
		PlayerPrefs.SetFloat("HeartPower", 0.1f);
		PlayerPrefs.SetInt("DayNotCmplt", 2);
		Menu();
		Assert.Equal(6, PlayerPrefs.GetInt("Health"));
		Assert.Equal(1 - 28 * 0.0125f, PlayerPrefs.GetFloat("PunchPower"), 4);
		Assert.Equal(0f, PlayerPrefs.GetFloat("HeartPower"));
		Assert.Equal(3, PlayerPrefs.GetInt("DayCmplt"));

		// At 12 the timer adds nothing and clears PPP.
		PlayerPrefs.SetInt("Health", 12);
		PlayerPrefs.SetString("ExitTime", Ago(TimeSpan.FromMinutes(20)));
		Seconds(1.1f);
		Assert.Equal(12, PlayerPrefs.GetInt("Health"));
		Assert.Equal(0, PlayerPrefs.GetInt("PPP"));
	}

	[Fact]
	public void LoadingScreenSendsToTheRescueStoryUntilItIsDone()
	{
		// Until BossRescue is 1 the loading screen sends to BossRescue; after that it goes to
		// Main.
		Make<LoadingScreen>("Loading");
		Frames();
		Assert.Equal("BossRescue", Application.loadedLevelName);
		PlayerPrefs.SetInt("BossRescue", 1);
		Make<LoadingScreen>("Loading");
		Frames();
		Assert.Equal("Main", Application.loadedLevelName);
	}
}
