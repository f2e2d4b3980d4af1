/*
 * When the player enters this trigger, plays the punch reaction on the entering object and plays
 * two sounds. It then takes 4 health from the PlayerDamage on the object named Main_Player.
 */
using UnityEngine;

public class Zombie_GivePunch : MonoBehaviour {

	GameObject tempplayer;

	public void OnTriggerEnter(Collider col){

		if(col.gameObject.tag == "Player"){

			tempplayer = col.gameObject;

			GameObject hit = GameObject.Find("Main_Player");

			PlayerDamage playerDamage = hit.GetComponent<PlayerDamage> ();

			col.GetComponent<Animation>().Play("receive_punch");

			GameObject sound = GameObject.Find("ForSound");
			BGSound play = sound.GetComponent<BGSound>();
			play.playerpunchPlay ();
			play.PunchPlay ();

			playerDamage.TakeDamage(4.0f);
	
		}

	}

}
