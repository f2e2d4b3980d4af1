/*
 * Makes a police officer face the Boss-tagged object and attack it with a randomly chosen kick or
 * punch, one at a time. A bullet hit stops this, plays the death sequence and, after three
 * seconds, reports to the level UI before removing the officer.
 */
using UnityEngine;
using System.Collections;
public class Sniper_Level_5_Police_Script : MonoBehaviour 
{

	private Transform Target;
	public int Death_Check;

	// Use this for initialization
	void Start () 
	{
		Target = GameObject.FindWithTag ("Boss").transform;
		Death_Check = 0;
	}
	/// <summary>
	/// 0 when no attack is pending; set to 1 while delayPunch runs so Update starts at most one at
	/// a time.
	/// </summary>
	private int OnlyForOne;
	// Update is called once per frame
	void Update () {
		
		if (Death_Check == 0) {
			Vector3 targetPosition = Target.transform.position;
			targetPosition.y = transform.position.y;
			
			transform.LookAt (targetPosition);
			
			if (GetComponent<Animation>().IsPlaying ("kick_2") || GetComponent<Animation>().IsPlaying("kick") ||  GetComponent<Animation>().
			    IsPlaying("punch_2") ||  GetComponent<Animation>().IsPlaying("punch") ) {
				// No new attack is queued while any attack animation is still playing.
				return;
			}
			
			 if (OnlyForOne == 0) {
				
				OnlyForOne= 1;
				StartCoroutine ("delayPunch");

			}

		}



}

	
	
	
	IEnumerator delayPunch()
	{
		
		GetComponent<Animation>().Stop("kick_2");
		GetComponent<Animation>().Stop("kick");
		GetComponent<Animation>().Stop("punch_2");
		GetComponent<Animation>().Stop("punch");
		
		yield return new WaitForSeconds(1f);
		// The int overload returns 0 to 3, one value per animation.
		int Random_Punch = Random.Range(0, 4);
		// Checked after the one-second wait so an officer shot in between does not start an
		// attack.
		if(Death_Check == 0)
		{
		if(Random_Punch == 0)
		{
			GetComponent<Animation>().CrossFade("kick_2");
		}
		else if(Random_Punch == 1)
		{
			GetComponent<Animation>().CrossFade("kick");
		}
		else if(Random_Punch == 2)
		{
			GetComponent<Animation>().CrossFade("punch_2");
		}
		else if(Random_Punch == 3 || Random_Punch == 4)
		{
			GetComponent<Animation>().CrossFade("punch");
		}
		}
		OnlyForOne = 0;
		


	}




		void OnCollisionEnter(Collision other)
		{
		if (other.gameObject.tag == "Bullet") {
			
			GetComponent<CapsuleCollider>().enabled = false;
			Death_Check = 1;
			StartCoroutine("Destroy_Mafia");
			
			Destroy (other.gameObject);
		}
	}
	
	IEnumerator Destroy_Mafia()
	{
		GameObject Hit  = GameObject.Find("ForSound");
		
		BGSound HitSound = Hit.GetComponent <BGSound>();
		
		HitSound.ManHitPlay();
		
		GetComponent<Animation>().CrossFade("death");
		
		yield return new WaitForSeconds (3f);
		
		GameObject Go = GameObject.Find ("CITY");
		
		Sniper_Level_UIControl_Script Script = Go.GetComponent <Sniper_Level_UIControl_Script>();
		
		Script.Boss_With_Police_Mission ();
		
		Destroy (this.gameObject);
	}
}
