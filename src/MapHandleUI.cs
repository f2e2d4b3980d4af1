/*
 * Drives a mission map of six buttons, each paired with two animations whose clips are named R1
 * and R2. A click disables the other five buttons, plays the clicked mission's pair, stops every
 * other pair and starts a 3-second coroutine. When the coroutine ends it calls NextBT, which loads
 * GunChoose whichever mission was clicked. Start enables all six buttons, and the click handlers
 * are the only code here that disables them. The clicked button itself stays enabled, so each
 * further click starts one more delay coroutine.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MapHandleUI : MonoBehaviour {

	/// <summary>
	/// One button per mission. Each click handler below disables the five buttons other than its
	/// own.
	/// </summary>
	public Button StreetTheftBT, PrisonEscapeBT, SniperContractBT, MafiaRevengeBT, DrivetoCrimeBT;
	public Button TheftChallangeBT;

	/// <summary>
	/// Two animations per mission, each expected to hold clips named "R1" and "R2".
	/// </summary>
	public Animation street_R1, street_R2,prison_R1, prison_R2, sniper_R1, sniper_R2, mafia_R1, mafia_R2;
	public Animation drive_R1, drive_R2,theft_R1, theft_R2;

	void Start () {
		// The doubled semicolons are empty statements and have no effect.
		StreetTheftBT.enabled = true;;
		PrisonEscapeBT.enabled = true;;
		SniperContractBT.enabled = true;;
		MafiaRevengeBT.enabled = true;;
		DrivetoCrimeBT.enabled = true;;
		TheftChallangeBT.enabled = true;;
	}
	
	public void NextBT () {
		Application.LoadLevel("GunChoose");
	}

	public void BackBT () {
		Application.LoadLevel ("Splash");
	}

	/// <summary>
	/// Every click handler has this same shape. It disables the other buttons, plays its own R1/R2
	/// pair, stops the remaining pairs and starts the delay.
	/// </summary>
	public void StreetTheftBT_Click () {
		PrisonEscapeBT.enabled = false;
		SniperContractBT.enabled = false;
		MafiaRevengeBT.enabled = false;
		DrivetoCrimeBT.enabled = false;
		TheftChallangeBT.enabled = false;
		street_R1.Play ("R1");
		street_R2.Play ("R2");
		prison_R1.Stop ("R1");
		prison_R2.Stop ("R2");
		sniper_R1.Stop ("R1");
		sniper_R2.Stop ("R2");
		mafia_R1.Stop ("R1");
		mafia_R2.Stop ("R2");
		drive_R1.Stop ("R1");
		drive_R2.Stop ("R2");
		theft_R1.Stop ("R1");
		theft_R2.Stop ("R2");
		StartCoroutine (delayscene ());
	}
	/// <summary>
	/// Same pattern as StreetTheftBT_Click, with the prison pair playing.
	/// </summary>
	public void PrisonEscapeBT_Click () {
		StreetTheftBT.enabled = false;
		SniperContractBT.enabled = false;
		MafiaRevengeBT.enabled = false;
		DrivetoCrimeBT.enabled = false;
		TheftChallangeBT.enabled = false;
		street_R1.Stop ("R1");
		street_R2.Stop ("R2");
		prison_R1.Play ("R1");
		prison_R2.Play ("R2");
		sniper_R1.Stop ("R1");
		sniper_R2.Stop ("R2");
		mafia_R1.Stop ("R1");
		mafia_R2.Stop ("R2");
		drive_R1.Stop ("R1");
		drive_R2.Stop ("R2");
		theft_R1.Stop ("R1");
		theft_R2.Stop ("R2");
		StartCoroutine (delayscene ());
	}
	/// <summary>
	/// Same pattern, with the sniper pair playing.
	/// </summary>
	public void SniperContractBT_Click () {
		StreetTheftBT.enabled = false;
		PrisonEscapeBT.enabled = false;
		MafiaRevengeBT.enabled = false;
		DrivetoCrimeBT.enabled = false;
		TheftChallangeBT.enabled = false;
		street_R1.Stop ("R1");
		street_R2.Stop ("R2");
		prison_R1.Stop ("R1");
		prison_R2.Stop ("R2");
		sniper_R1.Play ("R1");
		sniper_R2.Play ("R2");
		mafia_R1.Stop ("R1");
		mafia_R2.Stop ("R2");
		drive_R1.Stop ("R1");
		drive_R2.Stop ("R2");
		theft_R1.Stop ("R1");
		theft_R2.Stop ("R2");
		StartCoroutine (delayscene ());
	}
	/// <summary>
	/// Same pattern, with the mafia pair playing.
	/// </summary>
	public void MafiaRevengeBT_Click () {
		StreetTheftBT.enabled = false;
		PrisonEscapeBT.enabled = false;
		SniperContractBT.enabled = false;
		DrivetoCrimeBT.enabled = false;
		TheftChallangeBT.enabled = false;
		street_R1.Stop ("R1");
		street_R2.Stop ("R2");
		prison_R1.Stop ("R1");
		prison_R2.Stop ("R2");
		sniper_R1.Stop ("R1");
		sniper_R2.Stop ("R2");
		mafia_R1.Play ("R1");
		mafia_R2.Play ("R2");
		drive_R1.Stop ("R1");
		drive_R2.Stop ("R2");
		theft_R1.Stop ("R1");
		theft_R2.Stop ("R2");
		StartCoroutine (delayscene ());
	}
	/// <summary>
	/// Same pattern, with the drive pair playing.
	/// </summary>
	public void DrivetoCrimeBT_Click () {
		StreetTheftBT.enabled = false;
		PrisonEscapeBT.enabled = false;
		SniperContractBT.enabled = false;
		MafiaRevengeBT.enabled = false;
		TheftChallangeBT.enabled = false;
		street_R1.Stop ("R1");
		street_R2.Stop ("R2");
		prison_R1.Stop ("R1");
		prison_R2.Stop ("R2");
		sniper_R1.Stop ("R1");
		sniper_R2.Stop ("R2");
		mafia_R1.Stop ("R1");
		mafia_R2.Stop ("R2");
		drive_R1.Play ("R1");
		drive_R2.Play ("R2");
		theft_R1.Stop ("R1");
		theft_R2.Stop ("R2");
		StartCoroutine (delayscene ());
	}
	/// <summary>
	/// Same pattern, with the theft pair playing.
	/// </summary>
	public void TheftChallangeBT_Click () {
		StreetTheftBT.enabled = false;
		PrisonEscapeBT.enabled = false;
		SniperContractBT.enabled = false;
		MafiaRevengeBT.enabled = false;
		DrivetoCrimeBT.enabled = false;
		street_R1.Stop ("R1");
		street_R2.Stop ("R2");
		prison_R1.Stop ("R1");
		prison_R2.Stop ("R2");
		sniper_R1.Stop ("R1");
		sniper_R2.Stop ("R2");
		mafia_R1.Stop ("R1");
		mafia_R2.Stop ("R2");
		drive_R1.Stop ("R1");
		drive_R2.Stop ("R2");
		theft_R1.Play ("R1");
		theft_R2.Play ("R2");
		StartCoroutine (delayscene ());
	}

	/// <summary>
	/// WaitForSeconds uses scaled time, so this wait only finishes while Time.timeScale is above 0.
	/// The animations get 3 seconds before the scene changes.
	/// </summary>
	IEnumerator delayscene () {
		yield return new WaitForSeconds (3.0f);
		NextBT ();
	}
}
