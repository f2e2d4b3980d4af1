/*
 * Moves a boss toward the object named Sniper Level 6 Boss Target, running at speed 2 once the
 * static fire flag is 1. Reaching within 0.2 units while alive fails the mission, only once. A
 * bullet hit stops it, and after three seconds it reports to the level UI and is removed.
 */
using UnityEngine;
using System.Collections;

public class Sniper_Level_6_Boss_Script : MonoBehaviour {

	private Transform Traget;

	private float TargetDistance;

	public NavMeshAgent Agent;

	public int Death_Check;

	/// <summary>
	/// Keeps the mission-fail call from repeating on every later frame the boss stays at the
	/// target.
	/// </summary>
	private bool Mission_Fail_Called = false;

	public static int Sniper_Level_6_DummyBulletFire = 0;

	// Use this for initialization
	void Start () {
		Death_Check = 0;
		// Static, so resetting here clears it for all instances; until something sets it to 1 the
		// agent keeps its own configured speed.
		Sniper_Level_6_DummyBulletFire = 0;

		Traget = GameObject.Find ("Sniper Level 6 Boss Target").transform;
	}
	
	// Update is called once per frame
	void Update () {
		if (Death_Check == 0) {

			Agent.SetDestination (Traget.transform.position);
		}
		
		if (Sniper_Level_6_DummyBulletFire == 1 && Death_Check == 0) {
			Agent.speed = 2f;
			
			GetComponent<Animation>().CrossFade ("run");
		}


		TargetDistance = Vector3.Distance (Traget.transform.position, transform.position);

		if (TargetDistance < 0.2f && Death_Check == 0 && !Mission_Fail_Called) 
		{
			Mission_Fail_Called = true;
			GameObject Go = GameObject.Find("CITY");

			Sniper_Level_UIControl_Script Script = Go.GetComponent <Sniper_Level_UIControl_Script> () ;

			Script.Sniper_Level_6_Mission_Fail_Method ();
		}
	}

	void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.tag == "Bullet") {
			
			GetComponent<CapsuleCollider>().enabled = false;
			Death_Check = 1;

			Agent.speed =0f;
			Agent.Stop();
			
			StartCoroutine("Boss");
			
			Destroy (other.gameObject);
		}
	}
	
	IEnumerator Boss()
	{
		GameObject Hit  = GameObject.Find("ForSound");
		
		BGSound HitSound = Hit.GetComponent <BGSound>();
		
		HitSound.ManHitPlay();
		
		GetComponent<Animation>().Play("death");
		
		yield return new WaitForSeconds (3f);
		
		GameObject Go = GameObject.Find ("CITY");
		
		Sniper_Level_UIControl_Script Script = Go.GetComponent <Sniper_Level_UIControl_Script>();
		
		Script.CellPhone_Boss_Mission ();
		
		
		Destroy (this.gameObject);
	}
}
