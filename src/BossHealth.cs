/*
 * Tracks a boss's health, runs its death and game-over sequence, and makes it walk to the player
 * with its NavMeshAgent once GameHandle.KILL_TARGET reaches 4. BossTakeDamage lowers the health
 * and resizes the bar. Update watches for the health dropping below 4 and then starts a coroutine.
 * The coroutine plays the death clip at half speed, then shows the game-over canvas and pauses the
 * game.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class BossHealth : MonoBehaviour {

	public float BossTotalHealth;

	public Scrollbar BossHealthBar;
	public Canvas gameOverCanvas;
	public NavMeshAgent agent;
	public Camera playercamera;
	public Camera Policeslowmotioncamera;
	public Canvas chatCanvas;

	void Start () {
		Policeslowmotioncamera.enabled = false;
		gameOverCanvas.enabled = false;
	}

	// Update is called once per frame
	void Update () {
		Debug.Log (GameHandle.KILL_TARGET);
		if (BossTotalHealth < 4) {
			playercamera.enabled = false;
			Policeslowmotioncamera.enabled = true;
			StartCoroutine ("DelayGameOverCanvas");
			// Raising health back to 5 right after starting the coroutine lifts it above the
			// threshold, so the death sequence starts only once per drop and not every frame.
			BossTotalHealth = 5.0f;
		}
		if (GameHandle.KILL_TARGET >= 4) {
			var player = GameObject.FindGameObjectWithTag ("Player");
			var dist = Vector3.Distance (player.transform.position, transform.position);
			// Within 1 unit the boss stops, idles and stores the rescue flag. Beyond 1.3 it turns
			// toward the player at its own height and walks. Between 1 and 1.3 nothing changes.
			if (dist < 1) {
				agent.speed=0.0f;
				GetComponent<Animation>().Stop("walk");
				GetComponent<Animation>().Play("idle");
				StartCoroutine ("DelayInChatCanvas");
				PlayerPrefs.SetInt ("BossRescue", 1);
			} else if(dist>1.3) {
				Vector3 newEnemyPos = player.transform.position;
				newEnemyPos.y = transform.position.y;
				transform.LookAt (newEnemyPos);
				agent.SetDestination (player.transform.position);
				agent.SetDestination (player.transform.position);
				GetComponent<Animation>().CrossFade("walk");
			}
		}
	}

	public void BossTakeDamage(float amount){

		BossTotalHealth -= amount;
		// The bar gets health divided by 100, so 75 gives 0.75. The bar is set before the clamp
		// below, so it receives the unclamped value.
		BossHealthBar.size = BossTotalHealth / 100;

		if (BossTotalHealth<0.0f) {
			BossTotalHealth=0.0f;
				} else if (BossTotalHealth>100.0f) {
						BossTotalHealth=100.0f;
				}
	}

	IEnumerator DelayGameOverCanvas(){
		Time.timeScale = 0.5f;
		GetComponent<Animation>().CrossFade("death");
		// WaitForSeconds uses scaled time, so at a time scale of 0.5 these 2 seconds last 4 real
		// seconds.
		yield return new WaitForSeconds(2.0f);
		Time.timeScale=1.0f;
		playercamera.enabled = true;
		GameObject ads  = GameObject.Find ("Ads");
		GoogleMobileAdsDemoScript GMAD = ads.GetComponent<GoogleMobileAdsDemoScript>();
		GMAD.showIV();
		Policeslowmotioncamera.enabled = false;
		gameOverCanvas.enabled = true;
		Time.timeScale=0.0f;
	}
	IEnumerator DelayInChatCanvas(){
		yield return new WaitForSeconds(3.0f);
		chatCanvas.enabled = true;
	}
}
