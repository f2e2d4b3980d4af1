/*
 * Manages three powers stored as PlayerPrefs floats from 0 to 1: PunchPower, HeartPower and
 * ShieldPower. They are bought with the Star, Gems and Blood counts, 0.1 per unit. Update copies
 * the counts and fill amounts to the UI every frame and shows a placeholder image for each power
 * at zero. A looping coroutine plays an attention animation for each empty power. PowerCanvasBT
 * mutes audio and freezes time, and the close button restores both.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PowerScript : MonoBehaviour {
	public Canvas PowerCanvas;
	public Image PunchScroll, HeartScroll, ShieldScroll;
	public Animation heartAnim, PunchAnim, ShieldAnim;
	public RawImage PlusImage;
	public GameObject heartImage, punchImage, medicalImage;
	public Text hearttext, punchtext, shieldtext;
	void Start () {
		PowerCanvas.enabled = false;
		StartCoroutine ("DealyAnim");
	}
	void Update () {
		hearttext.text = "" + PlayerPrefs.GetInt ("Gems");
		punchtext.text = "" + PlayerPrefs.GetInt ("Star");
		shieldtext.text = "" + PlayerPrefs.GetInt ("Blood");
		PunchScroll.fillAmount = PlayerPrefs.GetFloat ("PunchPower");
		HeartScroll.fillAmount = PlayerPrefs.GetFloat ("HeartPower");
		ShieldScroll.fillAmount = PlayerPrefs.GetFloat ("ShieldPower");
		// PlusImage is shared by all three powers, and the later checks overwrite the earlier
		// ones. It ends up enabled when any power is above 0. Example: Heart 0.3, Punch 0 and
		// Shield 0 disable it, then Heart > 0 enables it again.
		if (PlayerPrefs.GetFloat ("HeartPower") == 0) {
			heartImage.SetActive (true);
			PlusImage.enabled = false;
		}
		if (PlayerPrefs.GetFloat ("PunchPower") == 0) {
			punchImage.SetActive (true);
			PlusImage.enabled = false;
		}	
		if (PlayerPrefs.GetFloat ("ShieldPower") == 0) {
			medicalImage.SetActive (true);
			PlusImage.enabled = false;
		}
		if (PlayerPrefs.GetFloat ("HeartPower") > 0) {
			heartImage.SetActive (false);
			PlusImage.enabled = true;
		}
		if (PlayerPrefs.GetFloat ("PunchPower") > 0) {
			punchImage.SetActive (false);
			PlusImage.enabled = true;
		}	
		if (PlayerPrefs.GetFloat ("ShieldPower") > 0) {
			medicalImage.SetActive (false);
			PlusImage.enabled = true;
		}
	}
	public void PowerCanvasBT () {
		BTSound ();
		AudioListener.volume = 0.0f;
		PowerCanvas.enabled = true;
		// HeartBT, PunchBT and ShieldBT open the same canvas without muting or freezing, yet
		// closing always sets volume and timeScale to 1.
		Time.timeScale = 0.0f;
	}
	public void PowerCanvas_CloseBT () {
		AudioListener.volume = 1.0f;
		PowerCanvas.enabled = false;
		Time.timeScale = 1.0f;
	}
	public void Punch_Plus_BT () {
		BTSound ();
		if (PlayerPrefs.GetInt ("Star") > 0) {
			// Adding 0.1 as a float can overshoot 1 after about ten purchases, so the value is
			// clamped back to 1.
			PlayerPrefs.SetFloat ("PunchPower", PlayerPrefs.GetFloat ("PunchPower") + 0.1f);
			if (PlayerPrefs.GetFloat ("PunchPower") > 1) {
				PlayerPrefs.SetFloat ("PunchPower", 1);
			}
			PlayerPrefs.SetInt ("Star", PlayerPrefs.GetInt ("Star") - 1);
		}
	}
	public void Heart_Plus_BT () {
		BTSound ();
		if (PlayerPrefs.GetInt ("Gems") > 0) {
			PlayerPrefs.SetFloat ("HeartPower", PlayerPrefs.GetFloat ("HeartPower") + 0.1f);
			if (PlayerPrefs.GetFloat ("HeartPower") > 1) {
				PlayerPrefs.SetFloat ("HeartPower", 1);
			}
			PlayerPrefs.SetInt ("Gems", PlayerPrefs.GetInt ("Gems") - 1);
		}
	}
	public void Shield_Plus_BT () {
		BTSound ();
		if (PlayerPrefs.GetInt ("Blood") > 0) {
			PlayerPrefs.SetFloat ("ShieldPower", PlayerPrefs.GetFloat ("ShieldPower") + 0.1f);
			if (PlayerPrefs.GetFloat ("ShieldPower") > 1){
				PlayerPrefs.SetFloat ("ShieldPower", 1);
			}
			PlayerPrefs.SetInt ("Blood", PlayerPrefs.GetInt ("Blood") - 1);
		}
	}
	public void HeartBT () {
		BTSound ();
		PowerCanvas.enabled = true;
	}
	public void PunchBT () {
		BTSound ();
		PowerCanvas.enabled = true;
	}
	public void ShieldBT () {
		BTSound ();
		PowerCanvas.enabled = true;
	}
	/// <summary>
	/// Each empty power plays its animation and then waits 1 second of scaled time, so these waits
	/// stall while the canvas has frozen time. The final zero-second yield keeps the loop from
	/// spinning within one frame when no power is empty.
	/// </summary>
	IEnumerator DealyAnim () {
		while (true) {
			if (PlayerPrefs.GetFloat ("HeartPower") == 0) {
				heartAnim.Play ("Heart");
				yield return new WaitForSeconds (1.0f);
			}
			if (PlayerPrefs.GetFloat ("PunchPower") == 0) {
				PunchAnim.Play ("Punch");
				yield return new WaitForSeconds (1.0f);
			}
			if (PlayerPrefs.GetFloat ("ShieldPower") == 0) {
				ShieldAnim.Play ("Shield");
				yield return new WaitForSeconds (1.0f);
			}
			yield return new WaitForSeconds (0f);
		}
	}
	/// <summary>
	/// Plays the shared click sound and throws if the "ForSound" object is missing.
	/// </summary>
	public void BTSound () {
		GameObject _soundObj = GameObject.Find ("ForSound");
		BGSound _bGSound = _soundObj.GetComponent <BGSound>();
		_bGSound.BT_Sound_Effect ();
	}
}
