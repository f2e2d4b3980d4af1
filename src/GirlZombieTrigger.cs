/*
 * Drives a girl zombie from a trigger on one of its children, finding the zombie by the path
 * Zombie_Character/ plus the parent's name. While the player stays inside, wandering is switched
 * off and the zombie runs toward the player, stopping to attack within 0.5 units. Leaving the
 * trigger restores wandering at speed 0.2 with the walk animation. The check flag, kept across
 * frames, decides whether the zombie moves.
 */
using UnityEngine;
using System.Collections;

public class GirlZombieTrigger : MonoBehaviour {

	string zombiechar;

	bool check;

	Vector3 tempZombie;



	// Update is called once per frame
	void Update () {
		
	}
	
	public void OnTriggerEnter(Collider col){

		if(col.gameObject.tag == "Player"){

			check = true;

		}
	}

	public void OnTriggerStay(Collider col){

		if (col.gameObject.tag == "Player") {
			
			tempZombie = col.transform.position;

			zombiechar = "Zombie_Character/" + transform.parent.gameObject.name;

			GameObject nameToZombie = GameObject.Find(zombiechar);

			Wander_GirlZombie getParam = nameToZombie.GetComponent<Wander_GirlZombie> ();

			getParam.enabled = false;

			nameToZombie.GetComponent<Animation> ().CrossFade ("run");

			if (check == true) {

				nameToZombie.transform.Translate (Vector3.forward * 0.4f * Time.deltaTime);

				Vector3 tempMaleZombieY = tempZombie;

				// Keeping the zombie's own height makes LookAt turn it only about the vertical
				// axis.
				tempMaleZombieY.y = nameToZombie.transform.position.y;
				
				nameToZombie.transform.LookAt (tempMaleZombieY);

			}


			float vec3Distance =  Vector3.Distance(col.transform.position, nameToZombie.transform.position);
			
			// At exactly 0.5 neither branch runs, so check keeps its last value.
			if(vec3Distance < 0.5f){
				
				check = false;

				nameToZombie.GetComponent<Animation>().Play("attack");
				
			}else if(vec3Distance > 0.5f){
				
				check = true;
			}
		}
	}
	
	IEnumerator DelayPunch(){


		while (true) { 

			zombiechar = "Zombie_Character/" + transform.parent.gameObject.name;

			GameObject z = GameObject.Find (zombiechar);

			z.GetComponent<Animation> ().CrossFade ("attack");

			yield return new WaitForSeconds (2f);

		}


	}
		
	public void OnTriggerExit(Collider col){
		
		if(col.gameObject.tag == "Player"){ 
			
			zombiechar = "Zombie_Character/" + transform.parent.gameObject.name;
			
			GameObject nameToZombie = GameObject.Find(zombiechar);
			
			Wander_GirlZombie getParam = nameToZombie.GetComponent<Wander_GirlZombie> ();
			
			getParam.enabled = true;

			getParam.speed = 0.2f;

			nameToZombie.GetComponent<Animation>().CrossFade("walk");

		}
	}

}
