/*
 * Runs the map screen. It shows the Total_Money pref every frame. The desert button loads
 * LevelChoose, while three other destinations only open a coming-soon canvas. The free-coins
 * button adds 25 money and locks itself for 8 seconds. Each button handler plays the shared click
 * sound first.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MapScene : MonoBehaviour {
	public Canvas ComingSoonAlert;
	public Text totalmoney;
	public Button FreeBT;
	// Use this for initialization
	void Start () {
		ComingSoonAlert.enabled = false;
	}
	void Update () {
		// The pref is read every frame, so money added by FreeCoinsBT or by other scripts shows up
		// at once.
		totalmoney.text = "" + PlayerPrefs.GetInt ("Total_Money");
	}
	public void FindSoundObj () {
		GameObject _soundObj = GameObject.Find ("ForSound");
		BGSound _bGSound = _soundObj.GetComponent <BGSound>();
		_bGSound.BT_Sound_Effect ();
	}
	public void DesertBT () {
		FindSoundObj ();
		Application.LoadLevel ("LevelChoose");

	}
	public void HulkBT () {
		FindSoundObj ();
		ComingSoonAlert.enabled = true;
	}
	public void WarBT () {
		FindSoundObj ();
		ComingSoonAlert.enabled = true;
	}
	public void TerroristBT () {
		FindSoundObj ();
		ComingSoonAlert.enabled = true;
	}
	public void ComingSoonOKBT () {
		FindSoundObj ();
		ComingSoonAlert.enabled = false;
	}
	public void backBT () {
		FindSoundObj ();
		Application.LoadLevel ("AmmoChoose");
	}
	public void FreeCoinsBT () {
		FindSoundObj ();
		// A coroutine runs synchronously up to its first yield, so the button is already disabled
		// before the 25 coins are added below.
		StartCoroutine("DelayFreeBT");
		PlayerPrefs.SetInt ("Total_Money", PlayerPrefs.GetInt ("Total_Money") + 25);
	}
	IEnumerator DelayFreeBT () {
		FreeBT.enabled = false;
		// This wait uses scaled time, so the 8-second lockout would not end while Time.timeScale
		// is 0.
		yield return new WaitForSeconds (8.0f);
		FreeBT.enabled = true;
	}
	public void MoreGames () {
		FindSoundObj ();
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

}
