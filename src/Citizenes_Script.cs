/*
 * Moves a NavMesh agent to a new random reachable point every wanderTimer seconds, and sets its
 * speed from the BulletFire flag. When a "Bullet"-tagged trigger enters, it stops the agent, marks
 * it dead, plays a hit sound and the death animation, and removes the object after three seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Citizenes_Script : MonoBehaviour {
	
	public float wanderRadius;
	public float wanderTimer;
	public bool BulletFire = true ;
	private float timer;
	public NavMeshAgent Agent;
	public int Death_Check ;
	
	
	void OnEnable() {
		
		Agent = GetComponent<NavMeshAgent>();
		// Starting the timer at wanderTimer makes the first Update pick a destination at once
		// instead of waiting a full interval.
		timer = wanderTimer;
	}
	void Start()
	{

	}
	void Update ()
	{
		if(BulletFire)
		{
				// Once Death_Check is 1 neither branch changes speed or animation, so a dying
				// agent is never sped up or switched back to running.
				if(Death_Check == 0)
				{
					Agent.speed = 0.5f;
			}
			
				}
		else
		{
			if(Death_Check == 0)
			{
				Agent.speed = 2.0f;
				GetComponent<Animation>().Play("run");
			}
				}
		timer += Time.deltaTime;
		
		// With wanderTimer 5, a new destination is chosen on the first frame where the accumulated
		// time reaches 5, and counting then starts again from zero.
		if (timer >= wanderTimer) {
			Vector3 newPos = RandomNavSphere(transform.position, wanderRadius, -1);
			Agent.SetDestination(newPos);
			timer = 0;
		}
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Bullet") {
			(GetComponent<CapsuleCollider>()).enabled = false;
			Agent.Stop();
			Death_Check = 1;
				StartCoroutine("Destroy_Mafia");
		}
	}
	
	IEnumerator Destroy_Mafia()
	{
		GameObject Hit = GameObject.Find ("ForSound");
		BGSound HitSound = Hit.GetComponent<BGSound>();
		HitSound.ManHitPlay();
		
		GetComponent<Animation>().Play("death");
		yield return new WaitForSeconds (3);
		Destroy (gameObject);
	}
	/// <summary>
	/// Offsets origin by a random point inside a sphere of radius dist, then snaps it to the
	/// nearest NavMesh point within dist on the given area mask; the -1 passed from Update matches
	/// every area.
	/// </summary>
	public static Vector3 RandomNavSphere (Vector3 origin, float dist, int layermask) {
		Vector3 randDirection = Random.insideUnitSphere * dist;
		
		randDirection += origin;
		
		NavMeshHit navHit;
		
		NavMesh.SamplePosition (randDirection, out navHit, dist, layermask);
		
		return navHit.position;
	}
}
