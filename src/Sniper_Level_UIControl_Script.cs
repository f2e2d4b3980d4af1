/*
 * Tracks kill counts and ends missions. Each success path adds one to the SniperLevelAchieve
 * preference and shows the mission complete canvas, and each failure path shows the MissionFailed
 * canvas. Most of them then freeze the game by setting Time.timeScale to 0. The counter methods
 * end a mission only when their count reaches its target.
 */
using UnityEngine;
using System.Collections;

public class Sniper_Level_UIControl_Script : MonoBehaviour {
	public int Police_Kill;
	public int Boss_With_Police;
	public int Mafia_Kill;
	// Use this for initialization
	void Start () {
		Police_Kill=0;
		Boss_With_Police=0;
		// Hides the completion canvas at load, so it appears only when a success path enables it.
		GameObject Go = GameObject.Find("Mission Complet Canvas");
		Go.GetComponent<Canvas>().enabled=false;
	}
	
	// Update is called once per frame
	void Update () {
	}
	private void Achieve_Level()
	{
		// An unset preference reads as 0, so the first call stores 1.
		PlayerPrefs.SetInt("SniperLevelAchieve",PlayerPrefs.GetInt("SniperLevelAchieve")+1);
	}
	public void Sniper_Level_1_Mission_Complet_Method()
	{
		StartCoroutine("Sniper_Level_1_Mission_Complet");
	}
	IEnumerator Sniper_Level_1_Mission_Complet()
	{
		// After 2 seconds this shows the completion screen, requests an interstitial ad from the
		// Ads object and freezes the game.
		yield return new WaitForSeconds(2.0f);
		Achieve_Level();
		GameObject Go = GameObject.Find("Mission Complet Canvas");
		Go.GetComponent<Canvas>().enabled=true;
		GameObject ads = GameObject.Find ("Ads");
		GoogleMobileAdsDemoScript GMAD=ads.GetComponent<GoogleMobileAdsDemoScript>();
		GMAD.showIV();

		Time.timeScale=0;
	}
	public void Sniper_Level_1_Mission_Fail_Method()
	{
		StartCoroutine("Sniper_Level_1_Mission_Fail");

	}
	IEnumerator Sniper_Level_1_Mission_Fail()
	{
		yield return new WaitForSeconds(5.0f);
		GameObject Go = GameObject.Find("MissionFailed");
		Go.GetComponent<Canvas>().enabled=true;
		GameObject ads = GameObject.Find ("Ads");
		GoogleMobileAdsDemoScript GMAD=ads.GetComponent<GoogleMobileAdsDemoScript>();
		GMAD.showIV();
		Time.timeScale=0;
	}
	public void Police_Kill_Count()
	{
		Police_Kill=Police_Kill+1;
		// Six police deaths complete the mission. The equality test means completion starts only
		// once, because the count passes 6 only once.
		if (Police_Kill==6) 
		{
			StartCoroutine("Mission_Complet");
		}
	}
	IEnumerator Mission_Complet()
	{
		// Progress is saved before the 5-second wait, so it is kept even if the scene is left
		// during the wait.
		Achieve_Level();
		yield return new WaitForSeconds(5.0f);
		GameObject Go = GameObject.Find("Mission Complet Canvas");
		Go.GetComponent<Canvas>().enabled=true;
		Time.timeScale=0;
	}
	public void Sniper_Level_2_Mission_Fail()
	{
		GameObject Go = GameObject.Find("MissionFailed");
		Go.GetComponent<Canvas>().enabled=true;
		Time.timeScale=0;
	}
	public void Mafia_Mission()
	{
		Achieve_Level();
		GameObject Go = GameObject.Find("Mission Complet Canvas");
		Go.GetComponent<Canvas>().enabled=true;
		Time.timeScale=0;
	}
	public void Sniper_Level_3_Mission_Fail()
	{
		GameObject Go = GameObject.Find("MissionFailed");
		Go.GetComponent<Canvas>().enabled=true;
		Time.timeScale=0;
	}
	public void Mafia_Kill_Count()
	{
		Mafia_Kill=Mafia_Kill+1;
		// The fourth kill completes the mission, with the same once-only equality check.
		if(Mafia_Kill==4)
		{
			StartCoroutine("Boss_Mission_Complate");
		}
	}
	IEnumerator Boss_Mission_Complate()
	{
		Achieve_Level();
		yield return new WaitForSeconds(5.0f);
		GameObject Go = GameObject.Find("Mission Complet Canvas");
		Go.GetComponent<Canvas>().enabled=true;
		Time.timeScale=0;
	}
	public void Boss_Mission()
	{
		Achieve_Level();
		GameObject Go = GameObject.Find("Mission Complet Canvas");
		Go.GetComponent<Canvas>().enabled=true;
		Time.timeScale=0;
	}
	public void Sniper_Level_4_Mission_Fail()
	{
		GameObject Go = GameObject.Find("MissionFailed");
		Go.GetComponent<Canvas>().enabled=true;
		Time.timeScale=0;
	}
	public void Boss_With_Police_Mission()
	{
		Boss_With_Police=Boss_With_Police+1;
		// The third call completes the mission immediately, with no delay.
		if (Boss_With_Police==3) 
		{
			Achieve_Level();
			GameObject Go = GameObject.Find("Mission Complet Canvas");
			Go.GetComponent<Canvas>().enabled=true;
			Time.timeScale=0;
		}
	}
	public void CellPhone_Boss_Mission()
	{
		Achieve_Level();
		GameObject Go = GameObject.Find("Mission Complet Canvas");
		Go.GetComponent<Canvas>().enabled=true;
		Time.timeScale=0;
	}
	public void Sniper_Level_6_Mission_Fail_Method()
	{
		GameObject Go = GameObject.Find("MissionFailed");
		Go.GetComponent<Canvas>().enabled=true;
		Time.timeScale=0;
	}
	public void Boss_And_Girl_Mission()
	{
		Achieve_Level();
		GameObject Go = GameObject.Find("Mission Complet Canvas");
		Go.GetComponent<Canvas>().enabled=true;
	}
}
