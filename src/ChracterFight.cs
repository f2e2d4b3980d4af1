/*
 * Makes a fighter walk up to the player and attack. The component sits below the fighter in the
 * hierarchy and finds the fighter and its hand and foot bones by path from its parent's name.
 * While check is set, Update and OnTriggerStay walk the fighter toward the player. Inside 0.45
 * units, OnTriggerStay starts DelayPunch once; it enables the hit colliders and replays a random
 * attack every 4 s until the player leaves the trigger.
 */
using UnityEngine;
using System.Collections;

public class ChracterFight : MonoBehaviour {
	string Fightchar;
	string RightHand;
	string LeftHand;
	string RightLeg;


	GameObject R_Hand;
	GameObject L_Hand;
	GameObject R_Leg;
	bool check;
	public string[] FightAnimation;
	string random;
	int delay;
	GameObject player;
	Vector3 TempFighter;
	int slowmotion = 0;
	/// <summary>
	/// The three sphere colliders are the hit volumes; they stay off until DelayPunch turns them
	/// on.
	/// </summary>
	void Start () {
		player = GameObject.FindGameObjectWithTag ("Player");
		
		RightHand = "Fighter_Character/" + (transform.parent.gameObject.name) + 
			"/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_RightShoulder/Bind_RightArm/Bind_RightForeArm/Bind_RightHand";
		R_Hand = GameObject.Find (RightHand);
		LeftHand = "Fighter_Character/" + (transform.parent.gameObject.name) + 
			"/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_LeftShoulder/Bind_LeftArm/Bind_LeftForeArm/Bind_LeftHand";
		L_Hand = GameObject.Find (LeftHand);

		RightLeg = "Fighter_Character/" + (transform.parent.gameObject.name) + 
			"/Bind_Hips/Bind_RightUpLeg/Bind_RightLeg/Bind_RightFoot";
		R_Leg = GameObject.Find (RightLeg);

		R_Hand.GetComponent<SphereCollider> ().enabled = false;
		L_Hand.GetComponent<SphereCollider> ().enabled = false;
		R_Leg.GetComponent<SphereCollider> ().enabled = false;

	}
	// Update is called once per frame
	void Update () {
		Fightchar = "Fighter_Character/" + (transform.parent.gameObject.name);
		GameObject fight_Char = GameObject.Find (Fightchar);

		// Walks 0.4 units per second forward, facing a target whose y is set to the fighter's own,
		// so it turns without tilting.
		if (check) {
			fight_Char.transform.Translate (Vector3.forward * 0.4f * Time.deltaTime);
			Vector3 temp = player.transform.position;
			temp.y = fight_Char.transform.position.y;
			fight_Char.transform.LookAt (temp);
		}

		float distance = Vector3.Distance (player.transform.position, fight_Char.transform.position);

		// Between 0.47 and 2 units the fighter chases with its hit volumes off; under 0.45 it
		// stops. From 0.45 to 0.47, check keeps its last value, so the fighter does not flip
		// between walking and stopping at the edge.
		if (distance > 0.47f && distance < 2) {
			check = true;
			R_Hand.GetComponent<SphereCollider> ().enabled = false;
			L_Hand.GetComponent<SphereCollider> ().enabled = false;
			R_Leg.GetComponent<SphereCollider> ().enabled = false;

		}
		if (distance < 0.45f) {
			check = false;
		}

	}
	void OnTriggerEnter(Collider col){

		if (col.gameObject.tag == "Player") {
			delay = 0;
			check = true;
			// Random.Range with ints excludes 5, so only the first five FightAnimation entries are
			// used and the array needs at least five.
			random = FightAnimation [Random.Range (0, 5)];
		}
	}

	void OnTriggerStay(Collider col){

		if (col.gameObject.tag == "Player") {
			TempFighter = col.gameObject.transform.position;
			Fightchar = "Fighter_Character/" + (transform.parent.gameObject.name);
			GameObject fight_Char = GameObject.Find (Fightchar);
			if (check) {
				fight_Char.transform.Translate (Vector3.forward * 0.4f * Time.deltaTime);
				Vector3 temp = TempFighter;
				temp.y = fight_Char.transform.position.y;
				fight_Char.transform.LookAt (temp);
			}

			float distance = Vector3.Distance (col.gameObject.transform.position, fight_Char.transform.position);
			if (distance < 0.45f) {
				check = false;
				// delay keeps the punch loop from starting again on every stay event;
				// OnTriggerEnter resets it.
				if (delay == 0) {
					StartCoroutine ("DelayPunch");
					delay = 1;
				}
			}

		}
	}
	IEnumerator DelayPunch(){
		
		// Loops until OnTriggerExit stops it by name. The colliders stay on between strikes unless
		// Update turns them off while the player is 0.47 to 2 units away.
		while (true) {
			Fightchar = "Fighter_Character/" + (transform.parent.gameObject.name);
			GameObject fight_Char = GameObject.Find (Fightchar);
			slowmotion++;
			
			R_Hand.GetComponent<SphereCollider> ().enabled = true;
			L_Hand.GetComponent<SphereCollider> ().enabled = true;
			R_Leg.GetComponent<SphereCollider> ().enabled = true;
			fight_Char.GetComponent<Animation> ().CrossFade ("" + random);
			yield return new WaitForSeconds (4f);
		}
	}
	IEnumerator StopSlowMotion(){
		slowmotion = 0;
		Time.timeScale = 0.2f;
		yield return new WaitForSeconds (2f);
		Time.timeScale = 1f;
	}

	void OnTriggerExit(Collider col){

		if (col.gameObject.tag == "Player") {
			// Ends the punch loop and returns the fighter to idle2.
			StopCoroutine ("DelayPunch");
			Fightchar = "Fighter_Character/" + (transform.parent.gameObject.name);
			GameObject fight_Char = GameObject.Find (Fightchar);

			fight_Char.GetComponent<Animation> ().Play ("idle2");
		}

	}

}
