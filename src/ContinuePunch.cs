/*
 * Makes a police officer face Target and punch again about one second after each punch_2 clip.
 * This runs only while tempPlayerCheck on the policeTrigger child is false, which PoliceTrigger
 * sets when the player leaves it.
 */
using UnityEngine;
using System.Collections;

 public class ContinuePunch : MonoBehaviour {

	public Transform Target;

	private bool punchPending;

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		var col = GameObject.Find (this.gameObject.transform.gameObject.name + "/policeTrigger");
		PoliceTrigger PT = col.GetComponent<PoliceTrigger> ();
		if (!PT.tempPlayerCheck) {
			transform.LookAt(Target.transform.position);
			// While punch_2 plays or a delay is pending, no new coroutine starts. Otherwise delayPunch
			// is started once and waits before the clip replays.
			if (GetComponent<Animation> ().IsPlaying ("punch_2") || punchPending) {
				return;
			}
			punchPending = true;
			StartCoroutine ("delayPunch");
		} 
		else
		{
			StopCoroutine("delayPunch");
			punchPending = false;
		}
	}

	void OnDisable () {
		StopCoroutine("delayPunch");
		punchPending = false;
	}

	IEnumerator delayPunch(){
		GetComponent<Animation>().Stop("punch_2");
		yield return new WaitForSeconds(1.0f);
		GetComponent<Animation>().Play("punch_2");
		punchPending = false;
	}
}
