/*
 * Drives a police officer from a trigger zone. While tempPlayerCheck is true, it measures the
 * distance to the Player-tagged object each frame and picks punch, chase or idle. Punching and
 * chasing happen only while PoliceFightControl.policehealth is above 2. The player leaving the
 * trigger, or an ENEMY leaving it while PlayAreaUIControl.MeDrive is set, clears the flag.
 * ContinuePunch reads that flag to take over punching.
 */
using UnityEngine;

public class PoliceTrigger : MonoBehaviour {

	private GameObject TempPlayer;
	public GameObject police;
	public GameObject gun;
	public Animation policeshooting;
	public GameObject bullet;
	public Transform bulletPOS;
	public float dist;
	public bool tempPlayerCheck=true;
	private int FireTime;
	public NavMeshAgent agent;

	// Use this for initialization
	void Start () {
		tempPlayerCheck = true;
		gun.SetActive (false);
		TempPlayer = GameObject.FindGameObjectWithTag ("Player");
	}
	
	// Update is called once per frame
	void Update () {
		if (tempPlayerCheck) {
			dist=Vector3.Distance(TempPlayer.transform.position,transform.position);

			// The distance bands work like this: 0.5 punches, 3 chases, and 8 or more idles.
			// Exactly 0.75 matches neither strict test, so it also idles.
			if (dist < 0.75f && police.GetComponent<PoliceFightControl>().policehealth>2) {
				this.gameObject.GetComponent<Collider>().enabled=false;
				gun.SetActive(false);
				agent.speed=0.0f;
				police.GetComponent<Animation>().Stop("run");
				police.GetComponent<Animation>().CrossFade("punch_2");
			}
			else if (dist > 0.75f && dist < 8 && police.GetComponent<PoliceFightControl>().policehealth>2) {
				agent.speed=1.0f;
				// Chasing turns the trigger collider back on so that an exit can be detected
				// again.
				this.gameObject.GetComponent<Collider>().enabled=true;
				Vector3 newEnemyPos = TempPlayer.transform.position;
				newEnemyPos.y = transform.position.y;
				police.transform.LookAt (newEnemyPos);
				agent.SetDestination (TempPlayer.transform.position);
				police.GetComponent<Animation>().CrossFade("run");
			}
			else {
				agent.speed=0.0f;
				police.GetComponent<Animation>().Stop("run");
				police.GetComponent<Animation>().CrossFade("idle");
			}
		}
	}

	public void OnTriggerExit(Collider col){
		// On any exit, the officer is levelled to the trigger's yaw, which drops the pitch and
		// roll that LookAt may have added.
		police.transform.rotation=Quaternion.Euler(0.0f,this.transform.eulerAngles.y,0.0f);
		if (col.gameObject.tag == "Player" || (col.gameObject.tag == "ENEMY" && PlayAreaUIControl.MeDrive)) {
			tempPlayerCheck=false;
			gun.SetActive(false);
			policeshooting.GetComponent<Animation>().Stop("pistol");
		}
	}
}
