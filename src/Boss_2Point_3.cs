/*
 * Offers one of three missions, drawn at Start, when the player enters this trigger.
 * OnTriggerEnter checks the needed purchase flags and opens the chat, NextClick steps through the
 * drawn script by alternating msgbox and msgbox1, and OKBT fades out and loads the mission's
 * scene. NotClickBT instead closes the chat after two seconds and deactivates the object.
 * randomLevelCheck picks the script and scene, and textcheck records the step reached within it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Boss_2Point_3 : MonoBehaviour
{
	public Canvas chatCanvas;
	public Canvas ExtraCanvas;
	public RawImage characterImg,characterImg1;
	public GameObject msgbox,msgbox1;
	public Text MsgText,MsgText1;
	private int textcheck;
	private int randomLevelCheck;
	public RawImage OkBTIMG,NextBTIMG,NotEnoughBT,NotEnoughBTFinal;
	public Texture YesBT,NoBT,OkTex;
	public Text ExtraCanvasText;
	// Use this for initialization
	void Start ()
	{
		NotEnoughBT.enabled = false;
		NotEnoughBTFinal.enabled = false;
		OkBTIMG.enabled = false;
		ExtraCanvas.enabled = false;
		// Integer Random.Range leaves out its upper bound, so this is 0, 1 or 2, mapping to
		// Dockyard, TruckLevel or SniperLevel in DelayInLevelOpen.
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
				// Passes if any one of the five purchase flags is 1; a key never written reads as
				// 0 through GetInt.
				if(PlayerPrefs.GetInt("MACHINEGUN_PURCHASE") == 1 || PlayerPrefs.GetInt("AK_47_PURCHASE") == 1 || PlayerPrefs.GetInt("PISTOL_PURCHASE") == 1 || PlayerPrefs.GetInt("SHOTGUN_PURCHASE") == 1 || PlayerPrefs.GetInt("DOUBLE_MACHINEGUN_PURCHASE") == 1)
				{
					chatCanvas.enabled = true;
					if(msgbox.activeSelf)
					{
						msgbox.SetActive(false);
						msgbox1.SetActive(true);
						MsgText1.text = "I have some Great information for you. American Mafia Gang deliver some smuggling goods to Businessman of other country by ship.You have good chance to earn money.";
						
						textcheck = 1;
					}
				}
				else
				{
					ExtraCanvas.enabled = true;
					ExtraCanvasText.text = "You have not machine gun or RPG.";
					// Shows the notice, then deactivates the object three seconds later so the
					// mission can't be started from here.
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
					MsgText1.text = " Hi Andrea";
					textcheck = 1;
				}
			}
			else if(randomLevelCheck == 2)
			{
				if(PlayerPrefs.GetInt("SNIPER_PURCHASE") == 1)
				{
					chatCanvas.enabled = true;
					// Sniper_Level is stored on entry, before the player accepts.
					PlayerPrefs.SetInt("Sniper_Level",5);
					if(msgbox.activeSelf)
					{
						msgbox.SetActive(false);
						msgbox1.SetActive(true);
						MsgText1.text = "Hey Andrea ! Your boss is in trouble. Some cops are catch your boss. Save your boss before cops kill him.";
						textcheck = 1;
					}
				}
				else
				{
					ExtraCanvas.enabled = true;
					ExtraCanvasText.text = "You have not Sniper for complete this level.";
					StartCoroutine ("DelayInSetActiveFalse");
				}
			}
		}
	}
	IEnumerator DelayInSetActiveFalse()
	{
		yield return new WaitForSeconds(3);
		this.gameObject.SetActive(false);
	}
	public void NextClick()
	{
		if(randomLevelCheck == 0)
		{
			if(msgbox.activeSelf)
			{
				msgbox.SetActive(false);
				msgbox1.SetActive(true);
				if(textcheck == 2)
				{
					MsgText1.text = "10 to 20 Gunner person are there. So be careful.";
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
					MsgText.text = "Great its golden opportunity.";
					textcheck = 2;
				}
			}
		}
		else if(randomLevelCheck == 1)
		{
			// Bargaining script: presses that show msgbox1 move an even step to the next odd one
			// (2→3 up to 10→11), presses that show msgbox move odd to even (1→2 up to 9→10). From
			// step 9 the msgbox press shows NotEnoughBT and OK textured YesBT; the next press
			// writes the $130 offer, and the one after shows NotEnoughBTFinal with OK again. Next
			// stays enabled through these steps, so OK can be taken at either offer.
			if(msgbox.activeSelf)
			{
				msgbox.SetActive(false);
				msgbox1.SetActive(true);
				
				if(textcheck == 2)
				{
					MsgText1.text = "I have new contract for you.";
					textcheck = 3;
				}
				else if(textcheck == 4)
				{
					MsgText1.text = "You have to steal 2 New Branded Royal & Expensive cars from city and deliver to our place.";
					textcheck = 5;
				}
				else if(textcheck == 6)
				{
					MsgText1.text = "You will get good money for this work.";
					textcheck = 7;
				}
				else if(textcheck == 8)
				{
					MsgText1.text = "$100. Is it OK";
					textcheck = 9;
				}
				else if(textcheck == 10)
				{
					MsgText1.text = "$130 it is my last offer. Is it OK or NOT";
					textcheck = 11;
				}
				else if(textcheck == 12)
				{
					MsgText1.text = "Sorry Andres. I can’t give you this contract.";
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
					MsgText.text = "Hi";
					textcheck = 2;
				}
				else if(textcheck == 3)
				{
					MsgText.text = "Which kind of contract ?";
					textcheck = 4;
				}
				else if(textcheck == 5)
				{
					MsgText.text = "Lots of risk in this work.";
					textcheck = 6;
				}
				else if(textcheck == 7)
				{
					MsgText.text = " How much ? ";
					textcheck = 8;
				}
				else if(textcheck == 9)
				{
					// No line is written here; the offer is answered through the NotEnoughBT image
					// and the OK button, now showing the YesBT texture.
					NotEnoughBT.enabled = true;
					OkBTIMG.enabled = true;
					OkBTIMG.texture = YesBT;
					textcheck = 10;
				}
				else if(textcheck == 11)
				{
					NotEnoughBTFinal.enabled = true;
					OkBTIMG.enabled = true;
					OkBTIMG.texture = YesBT;
				}
			}
		}
		else if(randomLevelCheck == 2)
		{
			// No text changes in this script: entry writes its only line, and the first press
			// shows msgbox and swaps Next for OK.
			if(msgbox.activeSelf)
			{
				msgbox.SetActive(false);
				msgbox1.SetActive(true);
			}
			else
			{
				msgbox.SetActive(true);
				msgbox1.SetActive(false);
				NextBTIMG.enabled = false;
				OkBTIMG.enabled = true;
			}
		}
	}
//////////////////// OK button function ///////////////////////
	public void OKBT()
	{
		chatCanvas.enabled = false;
		StartCoroutine ("DelayInLevelOpen");
	}
	
	public void NotClickBT()
	{
		// DelayInDisable then waits two seconds, hides the chat and deactivates the object, so
		// this point can't be used again unless it is re-enabled.
		MsgText1.text = "Sorry Andrea. I can’t give you this contract.";
		StartCoroutine ("DelayInDisable");
	}
	IEnumerator DelayInLevelOpen()
	{
		// Needs an active object named CITY with a Fading component; BeginFade's returned float is
		// the wait before the scene loads.
		float fadeTime = GameObject.Find("CITY").GetComponent<Fading>().BeginFade(1);
		yield return new WaitForSeconds(fadeTime);
		if(randomLevelCheck == 0)
		{
			Application.LoadLevel("Dockyard");
		}
		else if(randomLevelCheck == 1)
		{
			Application.LoadLevel("TruckLevel");
		}
		else if(randomLevelCheck == 2)
		{
			Application.LoadLevel("SniperLevel");
		}
	}
	IEnumerator DelayInDisable()
	{
		yield return new WaitForSeconds(2);
		chatCanvas.enabled = false;
		this.gameObject.SetActive(false);
	}
}
