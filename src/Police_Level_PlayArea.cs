/*
 * Runs the police level on the player object. When PoliceMissile is 0 it spawns six police prefabs
 * from Resources. A "Missile" trigger shows an alert whose text depends on the eight gun purchase
 * flags. A "Turrent" trigger destroys every "Enemy"-tagged object, hides the arrow, stores MyGun
 * as 10, and starts a ringtone that reveals a call button after four seconds. CallRecieveBT, the
 * handler for that button, hides the joystick, plays the phone animation and shows the chat
 * canvas.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class Police_Level_PlayArea : MonoBehaviour {

	public GameObject Main_PlayerObj;
	public GameObject Main_PlayerRender ;
	public GameObject Arrow;

	public Canvas Information_Alert_Canvas;
	public Button BT_Ok;
	public Button BT_Cancel;
	public Text Message_Text;

	public AudioClip RingSound;

	public Canvas PoliceChattingCanvas ;
	public RawImage callRecieveBT;
	public GameObject Joystick;
	// Use this for initialization
	void Start () {
		// Both call UI pieces start hidden; Ringtone and then CallRecieveBT switch them on.
		callRecieveBT.enabled = false;
		PoliceChattingCanvas.enabled = false;
		// GetInt returns 0 for a key that was never saved, so a first run also spawns the police.
		if (PlayerPrefs.GetInt ("PoliceMissile") == 0) {
		
				StartCoroutine ("Police_Corotine");
		
				}
	}
	IEnumerator Police_Corotine()
	{
		// A zero-second wait pushes the spawning past the current frame instead of doing it inside
		// Start.
		yield return new WaitForSeconds (0f);
		Instantiate (Resources.Load ("Police_1"), new Vector3 (4f , -1.1f, 75), Quaternion.identity);
		Instantiate (Resources.Load ("Police_2"), new Vector3 (-64, -1.1f, 75), Quaternion.identity);
		Instantiate (Resources.Load ("Police_3"), new Vector3 (-68, -0.8f, 115), Quaternion.identity);
		Instantiate (Resources.Load ("Police_4"), new Vector3 (4f, -1.1f, 115), Quaternion.identity);
		Instantiate (Resources.Load ("Police_5"), new Vector3 (-1.3846f, -1.1f, 90.4499f), Quaternion.identity);
		Instantiate (Resources.Load ("Police_6"), new Vector3 (-43f, -1.1f, 89.7749f), Quaternion.identity);	

	}
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Missile") {
			// One purchased gun is enough for the mission text; when none is purchased, the OK
			// button's image is hidden and the unlock message is shown.
			if (PlayerPrefs.GetInt ("PISTOL_PURCHASE") == 1 || PlayerPrefs.GetInt ("SHOTGUN_PURCHASE") == 1 
			    || PlayerPrefs.GetInt ("AK_47_PURCHASE") == 1 || PlayerPrefs.GetInt ("SNIPER_PURCHASE") == 1
			    || PlayerPrefs.GetInt ("SINGLE_MACHINEGUN_PURCHASE") == 1 || PlayerPrefs.GetInt ("FIREGUN_PURCHASE") == 1
			    || PlayerPrefs.GetInt ("DOUBLE_MACHINEGUN_PURCHASE") == 1 || PlayerPrefs.GetInt ("RPG_PURCHASE") == 1) {

				Information_Alert_Canvas.enabled = true;
				Message_Text.text = "All Police To Kill And Destroy City";
					} 
			else
				{
				
				Information_Alert_Canvas.enabled = true;
				BT_Ok.GetComponent<RawImage>().enabled = false;
				Message_Text.text = "Plz Unlock Any Gun";
				}
		
					
		}//end if other.gameobject is missile
		if(other.gameObject.tag == "Turrent")
		{
			GameObject Main_UI_Object = GameObject.Find ("CITY");
			PlayAreaUIControl Script = Main_UI_Object.GetComponent <PlayAreaUIControl>();
			
			// FindGameObjectsWithTag returns an empty array when nothing carries the tag, and the
			// loop then does nothing.
			GameObject[] Enemy_Ground_Vehicle = GameObject.FindGameObjectsWithTag("Enemy");
			foreach(GameObject TANK in Enemy_Ground_Vehicle)
			{
				Destroy(TANK);
			}
			StartCoroutine("Ringtone");
			Arrow.SetActive(false);
			
			PlayerPrefs.SetInt("MyGun",10);

			
		}//end if other.gameobject is turrent
		
	}
	IEnumerator Ringtone()
	{
		AudioSource.PlayClipAtPoint (RingSound , transform.position);
		// The button appears after a fixed four seconds, whatever the length of the ring clip.
		yield return new WaitForSeconds (4f);
		callRecieveBT.enabled = true;
	}
	public void   CallRecieveBT()
	{
		Joystick.SetActive (false);
		// Stopping first means the phone walk clip blends in with no other clip still playing.
		GetComponent<Animation>().Stop();
		GetComponent<Animation>().CrossFade("cellphone_walk");
		PoliceChattingCanvas.enabled = true;
		callRecieveBT.enabled = false;
	}
}
