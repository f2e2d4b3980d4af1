/*
 * Mission point: a Player entering the trigger shows the mission chat canvas. OKBT then hides it,
 * stores the ambluance PlayerPrefs flags, fades out through the Fading component on CITY and loads
 * CarLevel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Point_5_1Ambulance : MonoBehaviour {

	public Canvas chatCanvas;
	public Text MsgText1;
	
	int textcheck;
	int randomLevelCheck;
	
	void Start () 
	{
		MsgText1.text = "Be professional ambulance driver. Save the patient. Follow the direction of Blue arrow & Reach to patient's location.Bring " +
				"them hospital on time";

		randomLevelCheck = Random.Range(0,3);

		chatCanvas.enabled = false;
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			PlayerPrefs.SetInt("Point_3",1);

			chatCanvas.enabled = true;
		}
		
		
	}

	public void OKBT()
	{
		chatCanvas.enabled = false;
		PlayerPrefs.SetInt("ambluance",1);
		PlayerPrefs.SetInt("ambluance3_4",1);
		StartCoroutine("DelayInLevelOpen");
	}
	IEnumerator DelayInLevelOpen()
	{
		float fadeTime = GameObject.Find("CITY").GetComponent<Fading>().BeginFade(1);
		// Waits for the duration BeginFade returns, so the scene loads only once the fade has
		// finished.
		yield return new WaitForSeconds(fadeTime);
		Application.LoadLevel("CarLevel");
	}
}
