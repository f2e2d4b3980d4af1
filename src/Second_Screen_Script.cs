/*
 * Drives the level-select menu from PlayerPrefs values. Start fills the diamond and coin labels
 * and starts the blink coroutine, while Update redraws the twelve energy slots and the refill
 * countdown every frame. Spending energy in BT_Next_Click stores the time in "ExitTime" and sets
 * "PPP" to 1 (first point spent) or 3 (energy empty), which selects the countdown Update shows.
 * The bonus buttons award only after a web request succeeds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

using UnityEngine;

public class Second_Screen_Script : MonoBehaviour
{
	public Text Diamond_Text, Coin_Text;
	public string time;
	public Text Time_Text;
	public RawImage[] Health;
	public Button Diamond_Plus_Button, Money_Plus_Button;
	public RawImage[] Enery_Orange_Image;
	void Start()
	{
		foreach (RawImage Go in Enery_Orange_Image) {
			Go.enabled = false;
		}
		if (PlayerPrefs.GetInt ("Health") < 12) {
			// Started by name so that Update can stop it by the same name once energy is full.
			StartCoroutine ("Orange");
		}
		Diamond_Text.text = PlayerPrefs.GetInt ("Diamond").ToString ();
		Coin_Text.text = PlayerPrefs.GetInt ("Total_Money").ToString ();

	}
	// Update is called once per frame
	void Update()
	{
		Energy_Bar ();

		if (PlayerPrefs.GetInt ("PPP") == 1) {

			DateTime currentTime = DateTime.Now;
			long temp = Convert.ToInt64(PlayerPrefs.GetString("ExitTime"));
			DateTime oldTime = DateTime.FromBinary(temp);
			TimeSpan difference = currentTime.Subtract(oldTime);
			int min2=difference.Minutes;
			int Sec2 = difference.Seconds;
			// Counts down from 15 minutes using only the minutes and seconds of the gap; 3 min 20
			// s elapsed shows "00:11:40".
			Time_Text.text ="00:"+(14-min2) + ":" + (60-Sec2); 
		} else if (PlayerPrefs.GetInt ("PPP") == 3) {
			
			DateTime currentTime = DateTime.Now;
			long temp = Convert.ToInt64(PlayerPrefs.GetString("ExitTime"));
			DateTime oldTime = DateTime.FromBinary(temp);
			TimeSpan difference = currentTime.Subtract(oldTime);
			// TotalHours is truncated and counts down from three hours; 1 h 10 min 5 s elapsed
			// shows "1:49:55".
			int hrs2 = (int)difference.TotalHours;
			int min2=difference.Minutes;
			int Sec2 = difference.Seconds;
			Time_Text.text =""+(2-hrs2)+":"+(59-min2)+":"+(60-Sec2);



		} else {
			Time_Text.text = ("00:00:00");
		}

		if (PlayerPrefs.GetInt ("Health") >= 12) {
			StopCoroutine ("Orange");
		}

	}

	/// <summary>
	/// Blinks the slot at index Health, the first empty one, each second. The index is read again
	/// each time, so the blink follows energy changes.
	/// </summary>
	IEnumerator Orange()
	{
		for (;;) {
			foreach (RawImage Go in Enery_Orange_Image) {
				Go.enabled = false;
			}
			yield return new WaitForSeconds (1f);
			Enery_Orange_Image [PlayerPrefs.GetInt ("Health")].enabled = true;
			yield return new WaitForSeconds (1f);
			Enery_Orange_Image [PlayerPrefs.GetInt ("Health")].enabled = false;
		}
	}


	public void BT_Back()
	{
		GameObject forSound = GameObject.Find ("ForSound");
		BGSound backgroundSound = forSound.GetComponent<BGSound>();
		backgroundSound.BT_Sound_Effect ();

		Application.LoadLevel("Splash");
	}

	public void Energy_Bar()
	{
		int i = PlayerPrefs.GetInt ("Health");
		// Health 5 lights slots 0 to 4 and hides slots 5 to 11.
		for (int j = 0; j < 12; j++) {
			if (j < i) {
				Health [j].enabled = true;
			} else {
				Health [j].enabled = false;
			}
		}
	}

	public void BT_Next_Click()
	{
		GameObject forSound = GameObject.Find ("ForSound");
		BGSound backgroundSound = forSound.GetComponent<BGSound>();
		backgroundSound.BT_Sound_Effect ();

		if(PlayerPrefs.GetInt("Health")>0){
			PlayerPrefs.SetInt ("Health", PlayerPrefs.GetInt ("Health") - 1);

			// Stores the time only when no countdown is running, so later spends keep the first
			// timestamp.
			if(PlayerPrefs.GetInt("PPP")==0){
				PlayerPrefs.SetString("ExitTime", DateTime.Now.ToBinary().ToString());
				PlayerPrefs.SetInt ("PPP", 1);
			}
			// Runs after the check above, so spending the last point always switches to the
			// three-hour countdown and restarts its clock.
			if(PlayerPrefs.GetInt("Health")==0){
				PlayerPrefs.SetString("ExitTime", DateTime.Now.ToBinary().ToString());
				PlayerPrefs.SetInt ("PPP", 3);
			}

			Application.LoadLevel ("Loading");
		}
	}

	public void BT_Diamond_Plus_Click()
	{
		GameObject forSound = GameObject.Find ("ForSound");
		BGSound backgroundSound = forSound.GetComponent<BGSound>();
		backgroundSound.BT_Sound_Effect ();

		StartCoroutine ("Diamond_Plus");
	}

	IEnumerator Diamond_Plus()
	{
		Diamond_Plus_Button.interactable= false;
		// The re-enable timer runs on its own, so the button returns after ten seconds whether the
		// request succeeded, failed or is still pending.
		StartCoroutine ("BT_Diamond_True");
		yield return new WaitForSeconds (0f);
		WWW www = new WWW("http://google.com");
		yield return www;
		// A request with no error counts as being online. A failure gives nothing and shows no
		// message.
		if (www.error == null) {
			PlayerPrefs.SetInt ("Diamond", (PlayerPrefs.GetInt ("Diamond") + 1));
			Diamond_Text.text = (PlayerPrefs.GetInt ("Diamond").ToString ());
		}
	}

	IEnumerator BT_Diamond_True()
	{
		yield return new WaitForSeconds(10f);
		Diamond_Plus_Button.interactable= true;

	}

	public void BT_Money_Plus_Click()
	{
		StartCoroutine ("Money_Plus");
	}

	IEnumerator Money_Plus()
	{
		Money_Plus_Button.interactable= false;
		StartCoroutine ("BT_Money_True");
		yield return new WaitForSeconds (0f);
		WWW www = new WWW("http://google.com");
		yield return www;
		if (www.error == null) {
			// Each successful click adds 10 coins, where the diamond button adds 1.
			PlayerPrefs.SetInt ("Total_Money", (PlayerPrefs.GetInt ("Total_Money") + 10));
			Coin_Text.text = (PlayerPrefs.GetInt ("Total_Money").ToString ());
		}
	}

	IEnumerator BT_Money_True()
	{
		yield return new WaitForSeconds(10f);
		Money_Plus_Button.interactable= true;
	}

	public void MoregamesBT()
	{
		GameObject forSound = GameObject.Find ("ForSound");
		BGSound backgroundSound = forSound.GetComponent<BGSound>();
		backgroundSound.BT_Sound_Effect ();

		Application.OpenURL ("https://play.google.com/store/apps/developer?id=DALNEMEX+GAMES");
	}

	public void rateUsBT()
	{
		GameObject forSound = GameObject.Find ("ForSound");
		BGSound backgroundSound = forSound.GetComponent<BGSound>();
		backgroundSound.BT_Sound_Effect ();

		Application.OpenURL("https://play.google.com/store/apps/details?id=com.gamaxgamesidc.clashofcrimemafiagang");
	}
}
