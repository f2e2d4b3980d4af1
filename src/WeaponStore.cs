/*
 * Runs a store menu that starts on a combined weapon/ammo chooser. Choosing either side plays
 * close animations on both buttons and, 1.3 s later, swaps to that side's canvas. The back buttons
 * restore the chooser or leave for the map scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class WeaponStore : MonoBehaviour {

	public Canvas WeaponCanvas;
	public Canvas AmmoCanvas;
	public Canvas Ammo_Weapon_Canvas;
	
	public Button weaponBT;
	public Button AmmoBT;

	public GameObject Guns;
	public GameObject Ammo;

	void Start () {
		
		WeaponCanvas.enabled = false;
		AmmoCanvas.enabled = false;

	}
	

	public void WeaponBTClick()
	{
		weaponBT.GetComponent<Animation>().Play("weaponClose");
		AmmoBT.GetComponent<Animation>().Play("AmmoClose");
		StartCoroutine("DelayWeaponCanvas");

	}
	
	public void AmmoBTClick()
	{
		AmmoBT.GetComponent<Animation>().Play("AmmoClose");
		weaponBT.GetComponent<Animation>().Play("weaponClose");
		StartCoroutine("DelayAmmoCanvas");
	}
	
	/// <summary>
	/// Canvas swaps wait 1.3 s after the button animations start. Clicking weapon then ammo within
	/// that time runs both coroutines, and the later one wins, leaving the ammo canvas shown.
	/// </summary>
	IEnumerator DelayWeaponCanvas()
	{

		yield return new WaitForSeconds (1.3f);
		WeaponCanvas.enabled = true;
		Ammo_Weapon_Canvas.enabled = false;
		AmmoCanvas.enabled = false;
		Guns.GetComponent<Animation> ().Play("GunsClose");
	}
	
	IEnumerator DelayAmmoCanvas()
	{

		yield return new WaitForSeconds (1.3f);
		AmmoCanvas.enabled = true;
		Ammo_Weapon_Canvas.enabled = false;
		WeaponCanvas.enabled = false;
		Ammo.GetComponent<Animation> ().Play ("GunsClose");
	}

	public void Ammo_Weapon_BackBT()
	{
	
		Application.LoadLevel("Map");
	}
	
	public void Weapon_Canvas_BackBT()
	{
		WeaponCanvas.enabled = false;
		AmmoCanvas.enabled = false;
		Ammo_Weapon_Canvas.enabled =true;
		// Reopens both buttons with their open animations, undoing the close played by either
		// click.
		AmmoBT.GetComponent<Animation>().Play("AmmoOpen");
		weaponBT.GetComponent<Animation>().Play("weaponOpen");
	}
	
	public void Weapon_Canvas_NextBT()
	{
		Application.LoadLevel("Level");
	}



}
