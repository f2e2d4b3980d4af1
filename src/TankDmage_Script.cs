/*
 * Counts down 300 seconds, shown as mm:ss, and lowers health when enemy bullets or RPGs hit,
 * updating the health bar. At health 1 or below, the loss canvas appears after five seconds and
 * the game pauses. If the countdown reaches zero while the loss canvas is hidden, the CITY
 * object's win alert runs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TankDmage_Script : MonoBehaviour {
	public Canvas youLossCanvas;/*당신이 졌습니다 캠버스*/
	public float health;
	public GameObject AAG;
	public Text timer;
	public bool timeron;
	public int seconds;
	public int minutes;
	public int fraction;

	/// <summary>
	/// Remaining seconds; GoTimer decrements it once per second.
	/// </summary>
	int i = 300;
	bool lossStarted = false;
	void Start ()
	{
		youLossCanvas.enabled = false;
		AAG.SetActive(false);
		StartCoroutine("GoTimer");
	}
	void Update ()
	{
		minutes = i / 60;
		seconds = i % 60;
		fraction = (int)(i * 100) % 100;
		timer.text = minutes.ToString("00")+":"+ seconds.ToString("00");

		if (health <= 1)
		{
			// Raising health above the threshold stops this branch from starting the loss
			// coroutine again on every later frame.
			health = 2f;
			lossStarted = true;
			StartCoroutine("DelayInYouLossCanvas");
		}
	}

	IEnumerator GoTimer()
	{
		while (true) {
			yield return new WaitForSeconds (1f);
			i--;



			if (i == 0) 
			{
				StopCoroutine ("GoTimer");

				if(health>=1f && youLossCanvas.enabled == false && !lossStarted)
				{
					GameObject Go = GameObject.Find ("CITY");
					Tank_Level_UI_Control Script = Go.GetComponent<Tank_Level_UI_Control> ();
					Script.Tank_Level_Great_Job_Alert ();
				}
			} 
		}
	}

	IEnumerator DelayInYouLossCanvas()
	{
		AAG.SetActive(true);
		yield return new WaitForSeconds(5f);
		youLossCanvas.enabled = true;
		Time.timeScale = 0f;
	}

	private void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == ("AI_Bullet"))
		{
			TakeDamage(0.5f);
		}
	}


	private void OnCollisionEnter(Collision other)
	{

		if(other.gameObject.tag == ("Enemy_RPG"))
		{
			TakeDamage(5f);
		}

	}
	public void TakeDamage(float amount)
	{
		health -= amount;
        GameObject obj = GameObject.Find("MainCanvas/PlyaerHealth/Stamina");
		// The fill assumes a 0–100 scale: health 95 gives 0.95.
		obj.GetComponent<Image>().fillAmount = health / 100;
	}
}
