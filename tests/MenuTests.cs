/*
 * Drives each menu script through its button methods and checks what it leaves in PlayerPrefs, in
 * UI text and enabled flags, and in the Scene value. Each test seeds PlayerPrefs, calls Sound(),
 * creates the script with Make, and only then runs Frames(), so the script's first frame reads the
 * seeded values. Frames and Seconds advance the player loop between button calls so timers and
 * refreshes can run. PlayerLoop.Reset() separates phases that need fresh scene objects.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The menu screens: hub, daily bonus and store, daily task, achievements, weapon shops, level select, power-ups
public class MenuTests : GameTest
{
	// the hub as its scene comes up: the scene named, the script with blank UI
	static Second_Screen_Script Hub()
	{
		SceneManager.SetActive("Second Screen");
		Second_Screen_Script hub = Make<Second_Screen_Script>("Second Screen");
		// One frame lets the script fill its UI from PlayerPrefs before the caller asserts on it.
		Frames();
		return hub;
	}

	[Fact]
	public void HubShowsEnergyAndCountdownAndNextSpendsEnergyUntilNoneIsLeft()
	{
		// With Health 2, icons 0 and 1 are lit and icon 2 is dark, so icon i is lit while i is
		// below Health. No ExitTime is stored yet, so the countdown reads 00:00:00.
		PlayerPrefs.SetInt("Health", 2);
		PlayerPrefs.SetInt("Total_Money", 300);
		PlayerPrefs.SetInt("Diamond", 7);
		Sound();
		Second_Screen_Script hub = Hub();
		Assert.Equal("300", hub.Coin_Text.text);
		Assert.Equal("7", hub.Diamond_Text.text);
		Assert.True(hub.Health[1].enabled);
		Assert.False(hub.Health[2].enabled);
		Assert.Equal("00:00:00", hub.Time_Text.text);

		// Next spends one energy and loads Loading; going from 2 to 1 sets PPP to 1.
		hub.BT_Next_Click();
		Assert.Equal(1, PlayerPrefs.GetInt("Health"));
		Assert.Equal(1, PlayerPrefs.GetInt("PPP"));
		Assert.Equal("Loading", Scene);
		Frames();

		// A fresh hub shows icon 1 dark for Health 1. ExitTime is then set 3:20.5 ago; 15:00 minus
		// that is 11:39.5, and the timer is expected to read 00:11:40.
		hub = Hub();
		Assert.False(hub.Health[1].enabled);
		PlayerPrefs.SetString("ExitTime", Ago(new TimeSpan(0, 0, 3, 20, 500)));
		Frames();
		Assert.Equal("00:11:40", hub.Time_Text.text);
		// Spending the last energy sets PPP to 3 and still loads Loading.
		hub.BT_Next_Click();
		Assert.Equal(0, PlayerPrefs.GetInt("Health"));
		Assert.Equal(3, PlayerPrefs.GetInt("PPP"));
		Assert.Equal("Loading", Scene);
		Frames();

		// At Health 0, Next loads nothing. An ExitTime 1:10:05.5 ago must read 1:49:55, which is
		// 3:00:00 minus the elapsed time, rounded as above. Here the hour is not zero-padded.
		hub = Hub();
		hub.BT_Next_Click();
		Assert.Null(Scene);
		PlayerPrefs.SetString("ExitTime", Ago(new TimeSpan(0, 1, 10, 5, 500)));
		Frames();
		Assert.Equal("1:49:55", hub.Time_Text.text);

		// Both plus buttons lock after a tap and are usable again by 10.1 s, while both balances
		// and the diamond label stay the same.
		hub.BT_Diamond_Plus_Click();
		hub.BT_Money_Plus_Click();
		Assert.False(hub.Diamond_Plus_Button.interactable);
		Seconds(10.1f);
		Assert.True(hub.Diamond_Plus_Button.interactable && hub.Money_Plus_Button.interactable);
		Assert.Equal(7, PlayerPrefs.GetInt("Diamond"));
		Assert.Equal(300, PlayerPrefs.GetInt("Total_Money"));
		Assert.Equal("7", hub.Diamond_Text.text);

		hub.BT_Back();
		Assert.Equal("Splash", Scene);
	}

	[Fact]
	public void HubKeepsTheFirstStampAndBlinksTheFirstEmptySlotUntilEnergyIsFull()
	{
		// The stamp is kept in a local so the test can check later that Next leaves it in place
		// while PPP is already 1.
		string stamp = Ago(TimeSpan.FromMinutes(5));
		PlayerPrefs.SetInt("Health", 5);
		PlayerPrefs.SetInt("PPP", 1);
		PlayerPrefs.SetString("ExitTime", stamp);
		Sound();
		Second_Screen_Script hub = Hub();
		// After 1.1 s the orange marker is on at slot 5, the first slot past Health 5, and filled
		// slot 4 stays dark.
		Seconds(1.1f);
		Assert.True(hub.Enery_Orange_Image[5].enabled);
		Assert.False(hub.Enery_Orange_Image[4].enabled);

		// With PPP already 1, spending lowers Health to 4 and leaves ExitTime and PPP as they
		// were.
		hub.BT_Next_Click();
		Assert.Equal(4, PlayerPrefs.GetInt("Health"));
		Assert.Equal(stamp, PlayerPrefs.GetString("ExitTime"));
		Assert.Equal(1, PlayerPrefs.GetInt("PPP"));
		Frames();

		hub = Hub();
		// At Health 12 the blinking stops: over three seconds no marker lights and nothing is
		// logged. Unity's overloaded == shows the hub was not destroyed.
		PlayerPrefs.SetInt("Health", 12);
		Log.Clear();
		Seconds(3);
		Assert.False(hub == null);
		Assert.DoesNotContain(hub.Enery_Orange_Image, i => i.enabled);
		Assert.Empty(Log);
	}

	[Fact]
	public void DayButtonsRecordTheirDayOnceWhenTheStreakAllowsIt()
	{
		// DayCmplt 1 opens only the first day. Day_2 is refused, Day_1 sets DayNotCmplt to 1, and
		// a second Day_1 does not raise it.
		PlayerPrefs.SetInt("DayCmplt", 1);
		Sound();
		DailyBonus bonus = Make<DailyBonus>("Store", 7);
		Frames();
		bonus.Day_2();
		Assert.Equal(0, PlayerPrefs.GetInt("DayNotCmplt"));
		bonus.Day_1();
		bonus.Day_1();
		Assert.Equal(1, PlayerPrefs.GetInt("DayNotCmplt"));
		// After a frame only day 1's tick shows, and Day_2 is still refused while DayCmplt stays
		// 1.
		Frames();
		Assert.True(bonus.OK[0].enabled);
		Assert.False(bonus.OK[1].enabled);
		bonus.Day_2();
		Assert.Equal(1, PlayerPrefs.GetInt("DayNotCmplt"));

		// a day later the sound object's timer opens the next day
		PlayerPrefs.SetInt("PPPJalrolix", 1);
		// A stamp 25 hours old is past one day. After the reset, the new store's first frame sees
		// DayCmplt at 2, and Day_2 then records 2 and ticks OK[1] only.
		PlayerPrefs.SetString("ExitTimeJalrolix", Ago(TimeSpan.FromHours(25)));
		PlayerLoop.Reset();
		Sound();
		bonus = Make<DailyBonus>("Store", 7);
		Frames();
		Assert.Equal(2, PlayerPrefs.GetInt("DayCmplt"));
		bonus.Day_2();
		Frames();
		Assert.Equal(2, PlayerPrefs.GetInt("DayNotCmplt"));
		Assert.True(bonus.OK[1].enabled);
		Assert.False(bonus.OK[2].enabled);
	}

	[Fact]
	public void StoreSellsPacksVehiclesAndItemsForMoneyOrGems()
	{
		// Pack 1 costs 8100 money here: 9000 leaves 900. It also grants GreenCar, the pistol with
		// 50 rounds and 5 Gems, while Diamond stays 50.
		PlayerPrefs.SetInt("Total_Money", 9000);
		PlayerPrefs.SetInt("Diamond", 50);
		Sound();
		Ads();
		DailyBonus store = Make<DailyBonus>("Store", 7);
		Frames();
		store.packBT();
		store.Pack_1MoneyBT();
		Assert.Equal(900, PlayerPrefs.GetInt("Total_Money"));
		Assert.Equal(1, PlayerPrefs.GetInt("GreenCar"));
		Assert.Equal(1, PlayerPrefs.GetInt("PISTOL_PURCHASE"));
		Assert.Equal(50, PlayerPrefs.GetInt("PISTOL_AMO"));
		Assert.Equal(5, PlayerPrefs.GetInt("Gems"));

		// The first left arrow lands on an unlocked car and the second on a locked one priced 4000
		// or 40 gems. 900 money cannot pay 4000, so only the gem buy goes through: OrangeCar is
		// set and Diamond drops from 50 to 10.
		store.VehicleBt();
		store.CarLeftArrow();
		Assert.False(store.CarLock.enabled);
		store.CarLeftArrow();
		Assert.Equal("4000", store.CarMoneyText.text);
		Assert.Equal("40", store.CarGemsText.text);
		Assert.True(store.CarLock.enabled);
		store.CarMoneyBTClick();
		Assert.Equal(0, PlayerPrefs.GetInt("OrangeCar"));
		store.CarGemsBTClick();
		Assert.Equal(1, PlayerPrefs.GetInt("OrangeCar"));
		Assert.Equal(10, PlayerPrefs.GetInt("Diamond"));

		// With 900 money and 10 diamonds, the health, shield and punch buys all fail and both
		// balances hold. At 3000, the punch money buy costs 2500, leaving 500; punchtext then
		// shows 10 and the third TotalMoney label shows 500.
		store.ItemBT();
		store.HealthMoneyBuyBT();
		store.ShieldGemsBuyBT();
		store.PunchGemsBuyBT();
		Assert.Equal(900, PlayerPrefs.GetInt("Total_Money"));
		Assert.Equal(10, PlayerPrefs.GetInt("Diamond"));
		PlayerPrefs.SetInt("Total_Money", 3000);
		store.PunchMoneyBuyBT();
		Frames();
		Assert.Equal(500, PlayerPrefs.GetInt("Total_Money"));
		Assert.Equal("10", store.punchtext.text);
		Assert.Equal("500", store.TotalMoney[2].text);
		Assert.True(store.itemCanvas.enabled);
		// BackBT swaps the item canvas for the main canvas.
		store.BackBT();
		Assert.True(store.MainCanvas.enabled && !store.itemCanvas.enabled);

		// All four car objects are switched off before the first frame, so only what CarUnlock
		// turns on is up: GreenCar, set by the pack, comes back, and OrangeCar and AmericanCar
		// stay down.
		CarUnlock garage = Make<CarUnlock>("Garage");
		foreach (GameObject car in new[] { garage.AmericanCar, garage.GreenCar, garage.OrangeCar, garage.BlueCar }) car.SetActive(false);
		Frames();
		Assert.True(garage.GreenCar.activeSelf);
		Assert.False(garage.OrangeCar.activeSelf || garage.AmericanCar.activeSelf);
	}

	[Fact]
	public void StoreNeverSellsAnOwnedVehicleOrAPackTwice()
	{
		// With AmericanCar owned and no arrow pressed, neither car buy takes money or diamonds.
		PlayerPrefs.SetInt("Total_Money", 100000);
		PlayerPrefs.SetInt("Diamond", 1000);
		PlayerPrefs.SetInt("AmericanCar", 1);
		Sound();
		DailyBonus store = Make<DailyBonus>("Store", 7);
		Frames();
		store.CarMoneyBTClick();
		store.CarGemsBTClick();
		Assert.Equal(100000, PlayerPrefs.GetInt("Total_Money"));
		Assert.Equal(1000, PlayerPrefs.GetInt("Diamond"));

		// Pack 4 costs 150 gems: 1000 leaves 850, and it grants the RPG and 500 double machine gun
		// rounds. Buying it again, by gems or by money, changes nothing.
		store.Pack_4GemsBT();
		Assert.Equal(850, PlayerPrefs.GetInt("Diamond"));
		Assert.Equal(1, PlayerPrefs.GetInt("RPG_PURCHASE"));
		store.Pack_4GemsBT();
		store.Pack_4MoneyBT();
		Assert.Equal(850, PlayerPrefs.GetInt("Diamond"));
		Assert.Equal(100000, PlayerPrefs.GetInt("Total_Money"));
		Assert.Equal(500, PlayerPrefs.GetInt("DOUBLE_MACHINEGUN_AMO"));
	}

	[Fact]
	public void DailyTaskWritesItsModeKeysAndOkAsksForItsScene()
	{
		Sound();
		// Random is seeded before the task is made, so its first frame picks the same mission on
		// every run.
		UnityEngine.Random.InitState(SeedForMission);
		DailyTask task = Make<DailyTask>("DailyTask");
		Frames();
		// The chosen mission writes its mode key, BusLevel, as soon as the task comes up. The
		// canvas stays hidden until DailyTaskBT, and OkBT loads CarLevel.
		Assert.Contains("City Bus Driver", task.missionText.text);
		Assert.Equal(1, PlayerPrefs.GetInt("BusLevel"));
		Assert.False(task.DailyTaskCanvas.enabled);
		task.DailyTaskBT();
		Assert.True(task.DailyTaskCanvas.enabled);
		task.OkBT();
		Assert.Equal("CarLevel", Scene);
	}
	const int SeedForMission = 0;	// the bus task

	[Fact]
	public void AchievementsShowWholePercentagesAndTheTickOfAReachedTarget()
	{
		// The ticks are switched off before the first frame, so any that come on were turned on by
		// the board. Percentages are whole numbers and may pass 100, as 102% shows; text_14_14
		// reads 0%.
		PlayerPrefs.SetInt("CitizenKill", 175);
		PlayerPrefs.SetInt("PoliceKill", 3);
		PlayerPrefs.SetInt("Coin", 2050);
		PlayerPrefs.SetInt("CarPark", 25);
		PlayerPrefs.SetInt("TaxiCarCitizen", 45);
		Sound();
		Achievement board = Make<Achievement>("Achievements");
		board.check1.enabled = board.check3.enabled = board.check4.enabled = board.check12.enabled = false;
		Frames();
		Assert.False(board.achivementCanvas.enabled);
		board.AchievementBT();
		Assert.True(board.achivementCanvas.enabled);
		Assert.Equal("50%", board.text_1_1.text);
		Assert.Equal("15%", board.text_9_9.text);
		Assert.Equal("102%", board.text_3_3.text);
		Assert.Equal("0%", board.text_14_14.text);
		Assert.True(board.check3.enabled && board.check4.enabled && board.check12.enabled);
		Assert.False(board.check1.enabled);
		board.CloseBT();
		Assert.False(board.achivementCanvas.enabled);
	}

	[Fact]
	public void WeaponShopShowsGunsSellsThemAndTheirAmmoAndSavesTheChoice()
	{
		// Coin_Text shows Total_Money (7000), not the Coin key. The 4000 price and the lock belong
		// to the gun shown on opening.
		PlayerPrefs.SetInt("Total_Money", 7000);
		PlayerPrefs.SetInt("Diamond", 100);
		PlayerPrefs.SetInt("Coin", 5);
		Sound();
		Choose_Gun shop = Make<Choose_Gun>("GunShop");
		Frames();
		Assert.Equal("7000", shop.Coin_Text.text);
		Assert.Equal("4000", shop.Money_To_UnLock_Gun_Price.text);
		Assert.True(shop.Gun_Lock_Image.enabled);

		// The AK-47 is choice 2, its place in the click list below (Pistol 0, ShotGun 1), with a
		// damage fill of 0.7. It costs 6000: 7000 leaves 1000.
		shop.BT_Ak_47_Click();
		Assert.Equal(2, PlayerPrefs.GetInt("MyGun"));
		Assert.Equal(0.7f, shop.Damage.fillAmount);
		Assert.True(shop.Big_Gun_Model[2].enabled && !shop.Big_Gun_Model[0].enabled);
		shop.BT_Money_To_Gun_Buy();
		Assert.Equal(1, PlayerPrefs.GetInt("AK_47_PURCHASE"));
		Assert.False(shop.Gun_Lock_Image.enabled);
		Assert.Equal(1000, PlayerPrefs.GetInt("Total_Money"));
		Assert.Equal("1000", shop.Coin_Text.text);

		// The sniper costs 6500, more than the 1000 left, so only the diamond buy succeeds: 100
		// less 65 leaves 35. Twenty sniper rounds then cost 500 money.
		shop.BT_Sniper_Click();
		Assert.Equal("6500", shop.Money_To_UnLock_Gun_Price.text);
		shop.BT_Money_To_Gun_Buy();
		Assert.Equal(0, PlayerPrefs.GetInt("SNIPER_PURCHASE"));
		shop.BT_Diamond_To_Gun_Buy();
		Assert.Equal(1, PlayerPrefs.GetInt("SNIPER_PURCHASE"));
		Assert.Equal("35", shop.Diamond_Text.text);
		shop.BT_Money_Ammo_Buy_Click();
		Assert.Equal(20, PlayerPrefs.GetInt("SNIPER_AMO"));
		Assert.Equal("20", shop.Purchase_Ammo_Text.text);
		Assert.Equal(500, PlayerPrefs.GetInt("Total_Money"));

		// With 500 money the missile money buy fails. The missile and air-strike diamond buys
		// together take 2 diamonds, 35 to 33, for one missile and an air-strike label of 10.
		shop.BT_Smart_Weapon_Click();
		shop.Money_To_Missile_Ammo_Parchase();
		shop.Diamond_To_Missile_Ammo_Parchase();
		shop.Diamond_To_AirStrick_Ammo_Parchase();
		Assert.Equal(500, PlayerPrefs.GetInt("Total_Money"));
		Assert.Equal(1, PlayerPrefs.GetInt("MISSILE_AMO"));
		Assert.Equal("10", shop.AirStrick_Ammo_Parchase_Text.text);
		Assert.Equal(33, PlayerPrefs.GetInt("Diamond"));

		// After three seconds the second scroll fill is 0.3 to two places, and the saved choice is
		// 3, the Sniper's place in the click list.
		Seconds(3);
		Assert.Equal(0.3f, shop.ScrollImgGhati[1].fillAmount, 2);
		Assert.Equal(3, PlayerPrefs.GetInt("MyGun"));
		shop.BT_Back_Click();
		Assert.Equal("Second Screen", Scene);
	}

	[Fact]
	public void EachGunCostsThePriceItShows()
	{
		Sound();
		Choose_Gun shop = Make<Choose_Gun>("GunShop");
		Frames();
		// Money is reset to 20000 before each click, so every gun is bought from the same balance.
		// The drop must equal the price its label shows, and the label must parse as a plain
		// integer.
		foreach (Action click in new Action[] { shop.BT_Pistol_Click, shop.BT_ShotGun_Click, shop.BT_Ak_47_Click, shop.BT_Sniper_Click,
			shop.BT_Single_MachineGun_Click, shop.BT_FireGun_Click, shop.BT_Double_MachineGun_Click, shop.BT_RPG_Click })
		{
			PlayerPrefs.SetInt("Total_Money", 20000);
			click();
			shop.BT_Money_To_Gun_Buy();
			Assert.False(shop.Gun_Lock_Image.enabled);
			Assert.Equal(20000 - int.Parse(shop.Money_To_UnLock_Gun_Price.text), PlayerPrefs.GetInt("Total_Money"));
		}
	}

	[Fact]
	public void OlderWeaponScreensSellOnTheirKeysShowLocksAndLoadTheirScenes()
	{
		PlayerPrefs.SetInt("Total_Money", 3000);
		Sound();
		ShopManager shop = Make<ShopManager>("Shop", 5);
		WeaponControlCanvas canvas = Make<WeaponControlCanvas>("WeaponCanvas", 5);
		WeaponStore store = Make<WeaponStore>("WeaponStore");
		// Clips are played on these objects (AmmoOPEN below), so each gets an Animation before the
		// first frame.
		foreach (Component c in new Component[] { canvas.ammo.transform, canvas.weapon.transform, store.weaponBT, store.AmmoBT, store.Guns.transform })
			c.gameObject.AddComponent<Animation>();
		Frames();
		Assert.True(canvas.Rifile_lock.enabled);
		// The AK47 costs all 3000 and is saved under AK47_PURCHASE, not Choose_Gun's
		// AK_47_PURCHASE. On its next frame the weapon canvas drops the rifle lock, and the pistol
		// lock stays.
		shop.AK47Click();
		Assert.True(shop.GunModel[2].activeSelf && shop.conformCanvas.enabled);
		shop.YesBT();
		Assert.Equal(0, PlayerPrefs.GetInt("Total_Money"));
		Assert.Equal(1, PlayerPrefs.GetInt("AK47_PURCHASE"));
		Frames();
		Assert.False(canvas.Rifile_lock.enabled);
		Assert.True(canvas.pistollock.enabled);

		// With no money the rocket launcher is refused and the no-coins canvas shows.
		// EnableFreeCoinsBT hides its button, and PistolAmo leaves money at 25 with the no-coins
		// canvas up. Pistol ammo still reads 0 once the button returns after about 8 s.
		shop.RocketLauncherClick();
		shop.YesBT();
		Assert.True(shop.NoCoinsCanvas.enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("RPG_PURCHASE"));
		shop.EnableFreeCoinsBT();
		Assert.False(shop.FreecoinsBT_NoCoinsCanvas.enabled);
		shop.PistolAmo();
		Assert.Equal(25, PlayerPrefs.GetInt("Total_Money"));
		Assert.True(shop.NoCoinsCanvas.enabled);
		Seconds(8.1f);
		Assert.True(shop.FreecoinsBT_NoCoinsCanvas.enabled);
		Assert.Equal("0", shop.pistolammo.text);

		// AmmoBT plays AmmoOPEN and hides the first gun model. WeaponBTClick needs about 1.4 s
		// before its canvas swap is seen.
		canvas.AmmoBT();
		Assert.True(canvas.ammo.GetComponent<Animation>().IsPlaying("AmmoOPEN"));
		Assert.False(canvas.gunmodel[0].activeSelf);
		store.WeaponBTClick();
		Seconds(1.4f);
		Assert.True(store.WeaponCanvas.enabled && !store.Ammo_Weapon_Canvas.enabled);

		store.Ammo_Weapon_BackBT();
		Assert.Equal("Map", Scene);
		store.Weapon_Canvas_NextBT();
		Assert.Equal("Level", Scene);
		canvas.NextBT();
		Assert.Equal("LevelChoose", Scene);
		canvas.BackBT();
		Assert.Equal("Splash", Scene);
	}

	[Fact]
	public void LevelSelectOpensUnlockedLevelsAndGivesFreeCoinsAfterACooldown()
	{
		// With unlockLevel unset only level 1 is open, so Level_2 loads nothing.
		PlayerPrefs.SetInt("Total_Money", 100);
		Sound();
		ChooseLevel levels = Make<ChooseLevel>("LevelChoose", 30);
		MapScene map = Make<MapScene>("Map");
		MapHandleUI modes = Make<MapHandleUI>("Modes");
		Frames();
		Assert.False(levels.locks[0].enabled);
		Assert.True(levels.locks[1].enabled);
		levels.Level_2();
		Assert.Null(Scene);

		// Each free-coins press adds 25 (100 to 125 to 150) and locks its own button; both buttons
		// come back after about 8 s.
		levels.FreeCoinsBT();
		Assert.Equal(125, PlayerPrefs.GetInt("Total_Money"));
		Assert.False(levels.FreeBT.interactable);
		map.FreeCoinsBT();
		Frames();
		Assert.Equal("150", map.totalmoney.text);
		Assert.False(map.FreeBT.enabled);
		Seconds(8.1f);
		Assert.True(levels.FreeBT.interactable && map.FreeBT.enabled);
		// HulkBT only raises the coming-soon alert.
		map.HulkBT();
		Assert.True(map.ComingSoonAlert.enabled);

		// The sniper contract disables the street-theft button and plays R1, and GunChoose loads
		// about 3 s later.
		modes.SniperContractBT_Click();
		Assert.False(modes.StreetTheftBT.enabled);
		Assert.True(modes.sniper_R1.IsPlaying("R1"));
		Seconds(3.1f);
		Assert.Equal("GunChoose", Scene);

		// unlockLevel 3 clears the locks up to index 2. Level 3 goes through Loading, while level
		// 1 loads Agent9 directly and sets GRAND_LEVEL to 1.
		PlayerPrefs.SetInt("unlockLevel", 3);
		levels = Make<ChooseLevel>("LevelChoose", 30);
		map = Make<MapScene>("Map");
		Frames();
		Assert.False(levels.locks[2].enabled);
		levels.Level_3();
		Assert.Equal("Loading", Scene);
		map.DesertBT();
		Assert.Equal("LevelChoose", Scene);
		levels.Level_1();
		Assert.Equal("Agent9", Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("GRAND_LEVEL"));
	}

	[Fact]
	public void PowerUpsSpendGemsStarsAndBloodToRaiseThePowers()
	{
		// HeartPower starts near the top, so two presses leave it at 1, not above. The one gem is
		// spent, punch stays at 0.5, and shield rises to 0.1, shown as 1 in its text and as a 0.1
		// fill.
		PlayerPrefs.SetInt("Gems", 1);
		PlayerPrefs.SetInt("Blood", 2);
		PlayerPrefs.SetFloat("HeartPower", 0.95f);
		PlayerPrefs.SetFloat("PunchPower", 0.5f);
		Sound();
		PowerScript power = Make<PowerScript>("Power");
		Frames();
		Assert.True(power.medicalImage.activeSelf);
		Assert.False(power.heartImage.activeSelf);
		power.Heart_Plus_BT();
		power.Heart_Plus_BT();
		power.Punch_Plus_BT();
		power.Shield_Plus_BT();
		Frames();
		Assert.Equal(1f, PlayerPrefs.GetFloat("HeartPower"));
		Assert.Equal(0, PlayerPrefs.GetInt("Gems"));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("PunchPower"));
		Assert.Equal(0.1f, PlayerPrefs.GetFloat("ShieldPower"), 4);
		Assert.Equal("1", power.shieldtext.text);
		Assert.False(power.medicalImage.activeSelf);
		Assert.Equal(0.1f, power.ShieldScroll.fillAmount, 4);

		// The power canvas pauses the game with timeScale 0; closing it sets timeScale back to 1.
		power.PowerCanvasBT();
		Assert.Equal(0f, Time.timeScale);
		power.PowerCanvas_CloseBT();
		Assert.Equal(1f, Time.timeScale);
	}
}
