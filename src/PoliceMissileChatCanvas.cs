/*
 * Runs a scripted dialogue that alternates between two message boxes. Each NextBT call swaps which
 * box is active and uses textcheck to choose the next line. On the final line the Next image is
 * hidden and the OK image is shown. OKBT then closes the chat and turns on the location canvas and
 * camera, and it sets the static CamChange.Location_1. When the PoliceMissile pref is nonzero,
 * Start turns the location camera and canvas on straight away.
 */
using UnityEngine;
using UnityEngine.UI;

public class PoliceMissileChatCanvas : MonoBehaviour {
	public GameObject msgbox;
	public GameObject msgbox1;
	public Text MsgText, MsgText1;
	/// <summary>
	/// Tracks the dialogue step. With msgbox showing, 0, 2 and 4 advance to 1, 3 and 5. With
	/// msgbox1 showing, 1 and 3 advance to 2 and 4. On any other pairing the boxes still swap but
	/// no text changes.
	/// </summary>
	int textcheck=0;
	public RawImage OkBTIMG, NextBTIMG;
	public Canvas ChattingCanvas;
	public GameObject joystick;
	public Camera PlayerCamera, LocationCamera;
	public Canvas LocationChangeCanvas;
	void Start () {
		if (PlayerPrefs.GetInt ("PoliceMissile") == 0) {
			LocationCamera.enabled = false;
			LocationChangeCanvas.enabled = false;
		}
		else {
			LocationCamera.enabled = true;
			LocationChangeCanvas.enabled = true;

		}
		OkBTIMG.enabled = false;

	}
	 
	 public void NextBT () {
	 	if (msgbox.gameObject.activeSelf) {
			msgbox.gameObject.SetActive (false);
			msgbox1.gameObject.SetActive (true);
			if (textcheck == 0) {
				MsgText1.text = "You want to destroy Car in city and Gas station";
				textcheck = 1;
			} else if (textcheck == 2) {
				MsgText1.text = "Don't worry I have solution";
				textcheck = 3;
			} else if (textcheck == 4) {
				MsgText1.text = "We have Smart missile launcher, you can control using mobile tilt";
				textcheck = 5; 
				
			}
		} else {
			msgbox.gameObject.SetActive (true);
			msgbox1.gameObject.SetActive (false);
			if (textcheck == 1) {
				MsgText.text = "How I can destroy, that location is so far";
				textcheck = 2;
			} else if (textcheck == 3) {
				MsgText.text = "which solution?";
				textcheck = 4;
			} else if (textcheck == 5) {
				MsgText.text = "Ok, Let's complte Our Mission";
				// textcheck stays at 5, so any later NextBT call only toggles the boxes.
				NextBTIMG.enabled = false;
				OkBTIMG.enabled = true;
			
			}
		}
	}

	public void OKBT () {
		ChattingCanvas.enabled = false;
		LocationChangeCanvas.enabled = true;
		LocationCamera.enabled = true;
		CamChange.Location_1 = true;
	}
}
