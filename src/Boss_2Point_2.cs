/*
 * Runs a mission-giver conversation when the player walks into this object's trigger, with one of
 * three missions drawn at Start. OnTriggerEnter opens the chat canvas, or, for the sniper mission
 * when no sniper was bought, shows a notice and deactivates the object three seconds later.
 * NextClick moves the drawn script on one line per press, and OKBT fades out and loads that
 * mission's scene. randomLevelCheck picks both the script and the scene, while textcheck records
 * how far the script has got, and msgbox and msgbox1 take turns being visible, one per speaker.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Boss_2Point_2 : MonoBehaviour
{
	public Canvas chatCanvas;
	public Canvas ExtraCanvas;
	public RawImage characterImg,characterImg1;
	public GameObject msgbox,msgbox1;
	public Text MsgText,MsgText1;
	private int textcheck;
	private int randomLevelCheck;
	public RawImage OkBTIMG,NextBTIMG;
	public Text ExtraCanvasText;
	// Use this for initialization
	void Start ()
	{
		OkBTIMG.enabled = false;
		ExtraCanvas.enabled = false;
		// Integer Random.Range leaves out its upper bound, so this is 0, 1 or 2 and stays fixed
		// for this object's life: 0 leads to SniperLevel, 1 to TerroristBigGun, 2 to Tank in
		// DelayInLevelOpen.
		randomLevelCheck = Random.Range(0,3);
		chatCanvas.enabled = false;
	}
	void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			PlayerPrefs.SetInt("BossPoint_1",1);
			if(randomLevelCheck == 0)
			{
				if(PlayerPrefs.GetInt("SNIPER_PURCHASE") == 1)
				{
					chatCanvas.enabled = true;
					// Sniper_Level is stored on entry, before the player accepts, so it is written
					// even if the conversation is never finished.
					PlayerPrefs.SetInt("Sniper_Level",4);
					// The script only starts while msgbox is showing; entering again while msgbox1
					// is up just re-shows the canvas and keeps the current step.
					if(msgbox.activeSelf)
					{
						msgbox.SetActive(false);
						msgbox1.SetActive(true);
						MsgText1.text = " This time I have big sniper contract for you. Italian mafia arrange meeting for gold business.You have to spoil their meeting & kill all of the gang members.";
						textcheck = 1;
					}
				}
				else
				{
					ExtraCanvas.enabled = true;
					ExtraCanvasText.text = "You have not Sniper for complete this level.";
					// Started by name, so the string must match the coroutine method exactly.
					StartCoroutine ("DelayInSetActiveFalse");
				}
			}
			else if(randomLevelCheck == 1)
			{
				chatCanvas.enabled = true;
				if(msgbox.activeSelf)
				{
					msgbox.SetActive(false);
					msgbox1.SetActive(true);
					MsgText1.text = "Recently I Purchased Modern weapon. Now it’s time to use this weapon against our enemy.";
					textcheck = 1;
				}
			}
			else if(randomLevelCheck == 2)
			{
				chatCanvas.enabled = true;
				if(msgbox.activeSelf)
				{
					msgbox.SetActive(false);
					msgbox1.SetActive(true);
					MsgText1.text = "You want to destroy Car in city and Gas station";
					textcheck = 1;
				}
			}
		}
	}
	IEnumerator DelayInSetActiveFalse()
	{
		yield return new WaitForSeconds(3);
		// Deactivating the object stops its trigger from firing again and ends coroutines running
		// on it.
		this.gameObject.SetActive(false);
	}
	public void NextClick()
	{
		// Each press flips which box is visible, and a line is written only when textcheck
		// matches. Trace for 0: entry sets 1, a press shows msgbox with the reply and moves to 2,
		// and the next press shows msgbox1 with the payment line and swaps Next for OK.
		if(randomLevelCheck == 0)
		{
			if(msgbox.activeSelf)
			{
				msgbox.SetActive(false);
				msgbox1.SetActive(true);
				if(textcheck == 2)
				{
					MsgText1.text = "I will pay you $2000 for your risk. You have to be vary careful this time.";
					NextBTIMG.enabled = false;
					OkBTIMG.enabled = true;
				}
			}
			else
			{
				msgbox.SetActive(true);
				msgbox1.SetActive(false);
				if(textcheck == 1)
				{
					MsgText.text = "it is too risky.";
					textcheck = 2;
				}
			}
		}
		else if(randomLevelCheck == 1)
		{
			if(msgbox.activeSelf)
			{
				msgbox.SetActive(false);
				msgbox1.SetActive(true);
				
				if(textcheck == 2)
				{
					MsgText1.text = " I have one job for you. You have to kill atleast 50 members of African Mafia gang.";
					textcheck = 3;
				}
			}
			else
			{
				msgbox.SetActive(true);
				msgbox1.SetActive(false);
				if(textcheck == 1)
				{
					MsgText.text = " I am very exited to use this weapon.";
					textcheck = 2;
				}
				else if(textcheck == 3)
				{
					MsgText.text = "Ok. I am ready for this job.";
					NextBTIMG.enabled = false;
					OkBTIMG.enabled = true;
				}
			}
		}
		else if(randomLevelCheck == 2)
		{
			// Steps alternate between boxes: presses showing msgbox move 1→2, 3→4 and 5 to the OK
			// swap, presses showing msgbox1 move 2→3 and 4→5.
			if(msgbox.activeSelf)
			{
				msgbox.SetActive(false);
				msgbox1.SetActive(true);
				if(textcheck == 2)
				{
					MsgText1.text = "Don't worry I have solution";
					textcheck = 3;
				}
				else if(textcheck == 4)
				{
					MsgText1.text = "We have Smart missile launcher, you can control using mobile tilt";
					textcheck = 5;
				}
			}
			else
			{
				msgbox.SetActive(true);
				msgbox1.SetActive(false);
				if(textcheck == 1)
				{
					MsgText.text = "How I can destroy, that location is so far";
					textcheck = 2;
				}
				else if(textcheck == 3)
				{
					MsgText.text = "which solution?";
					textcheck = 4;
				}
				else if(textcheck == 5)
				{
					MsgText.text = "Ok, Let's complte Our Mission";
					NextBTIMG.enabled = false;
					OkBTIMG.enabled = true;
				}
			}
		}
	}
//////////////////// OK button function ///////////////////////
	public void OKBT()
	{
		chatCanvas.enabled = false;
		StartCoroutine ("DelayInLevelOpen");
	}
	IEnumerator DelayInLevelOpen()
	{
		// Needs an active object named CITY carrying a Fading component; the float BeginFade
		// returns is the wait before the scene loads.
		float fadeTime = GameObject.Find("CITY").GetComponent<Fading>().BeginFade(1);
		yield return new WaitForSeconds(fadeTime);
		if(randomLevelCheck == 0)
		{
			Application.LoadLevel("SniperLevel");
		}
		else if(randomLevelCheck == 1)
		{
			Application.LoadLevel("TerroristBigGun");
		}
		else if(randomLevelCheck == 2)
		{
			Application.LoadLevel("Tank");
		}
	}
}
