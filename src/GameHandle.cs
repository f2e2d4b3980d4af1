/*
 * Runs a short two-box intro dialogue, then fades out and loads the Main scene. Start resets the
 * static KILL_TARGET and, if msgbox is active, switches to msgbox1 with the first message. Each
 * NextClick toggles which box is visible, and textcheck decides whether that click also sets new
 * text. On the final message, Next is swapped for OK, and OKBT starts the fade coroutine.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class GameHandle : MonoBehaviour {


	public Canvas chatCanvas;
	public RawImage characterImg,characterImg1;
	public GameObject msgbox,msgbox1;
	public Text MsgText,MsgText1;
	/// <summary>
	/// textcheck is 1 once Start shows the first message and 2 once the question is shown.
	/// </summary>
	int textcheck,randomLevelCheck;
	public RawImage OkBTIMG,NextBTIMG;
	public static float KILL_TARGET=0; 

	// Use this for initialization
	void Start () {

		OkBTIMG.enabled = false;



		chatCanvas.enabled = false;
		KILL_TARGET = 0f;
		if (msgbox.activeSelf) {
			msgbox.SetActive (false);
			msgbox1.SetActive (true);
			MsgText1.text = "Be alert Andrea. African mafia gang is very active in our city." +
				"It is very difficult for us to survive in this city. We have no contract & no financial support." +
				"some of cops are involved in their gang. Most of our gang members are killed." +
				"Some members are still Alive but I don’t have any idea about their location";
			textcheck = 1;	
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void NextClick(){		
		// After step 2, further clicks only flip the boxes without changing text.
		if (msgbox.activeSelf) {
			msgbox.SetActive (false);
			msgbox1.SetActive (true);
			if (textcheck == 2) {
				MsgText1.text = "By any how you have to collect some money to survive in city." +
					"Do different kind of jobs in city. Take some small crime contract." +
					"Purchase weapons according to contract. One by one kill african mafia gang members." +
					"Day by day we have to improve our reputation in world of crime.";
				NextBTIMG.enabled = false;
				OkBTIMG.enabled = true;
			}
		} else {
			msgbox.SetActive (true);
			msgbox1.SetActive (false);
			// Step 1 writes the question and moves to step 2, so the next click shows the closing
			// message.
			if (textcheck == 1) {
				MsgText.text = "What should we do now ?";
				textcheck = 2;
			}

		}
	}

	public void OKBT()
	{
		chatCanvas.enabled = false;
		StartCoroutine("DelayInLevelOpen");	
	}


	IEnumerator DelayInLevelOpen()        
	{ 
		// Whatever BeginFade returns is used as the wait, in seconds, before Main loads.
		float fadeTime = GameObject.Find ("CITY").GetComponent<Fading> ().BeginFade (1);
		yield return new WaitForSeconds(fadeTime);
		Application.LoadLevel ("Main");
	}

	IEnumerator DelayInGameOverCanvas()        
	{
		yield return new WaitForSeconds(3);
		chatCanvas.enabled = true;	
	}
}
