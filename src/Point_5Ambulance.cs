/*
 * Shows an ambulance-job prompt when the player enters this trigger; OK stores the ambluance
 * flags, fades out and loads CarLevel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Point_5Ambulance : MonoBehaviour
{
	public Canvas chatCanvas;
	public Text MsgText1;
	private int textcheck;
	private int randomLevelCheck;
	// Use this for initialization
	void Start ()
	{
		MsgText1.text = "Be professional ambulance driver. Save the patient. Follow the direction of Blue arrow & Reach to patient's location.Bring them hospital on time";
		randomLevelCheck = Random.Range(0,3);
		chatCanvas.enabled = false;
	}
	void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			// Point_3 is stored on entry, whether or not OK is pressed.
			PlayerPrefs.SetInt("Point_3",1);
			chatCanvas.enabled = true;
		}
	}
//////////////////// OK button function ///////////////////////
	public void OKBT()
	{
		// Both keys are written before the fade so CarLevel can read them through PlayerPrefs.
		PlayerPrefs.SetInt("ambluance",1);
		PlayerPrefs.SetInt("ambluance1_2",1);
		chatCanvas.enabled = false;
		StartCoroutine ("DelayInLevelOpen");
	}
	IEnumerator DelayInLevelOpen()
	{
		// Needs an object named CITY with a Fading component; the float BeginFade returns is the
		// wait.
		float fadeTime = GameObject.Find("CITY").GetComponent<Fading>().BeginFade(1);
		yield return new WaitForSeconds(fadeTime);
		Application.LoadLevel("CarLevel");
	}
}
