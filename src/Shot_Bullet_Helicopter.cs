/*
 * Fires from a helicopter while the "Player" object is within 70 units. Bullet_1 shots go at the
 * "Target" object every 0.3 seconds, and a "Tank Top Golo" missile with an RPG sound goes every 15
 * seconds. When the car named by PlayAreaUIControl.DriveName is within 70 units, bullets aim at
 * that car and share the same FireTime cooldown. Each shot gets one force of 150 along its facing
 * and is destroyed after three seconds.
 */
using UnityEngine;
using System.Collections;

public class Shot_Bullet_Helicopter : MonoBehaviour {

	public GameObject Bullet_1;
	/// <summary>
	/// FireTime and Missile_Fire_Time are 1 while their coroutine waits, which keeps each weapon to
	/// one shot per interval.
	/// </summary>
	private int FireTime;
	private int Missile_Fire_Time;
	
	private Transform Player;
	private Transform Target ;
	private float PlayerDistance;
	private float CarDistance;
	private GameObject Car_With_Player ;
	private int Speed = 150;
	void Start () {
		
		Player = GameObject.FindWithTag ("Player").transform;
		Target = GameObject.FindWithTag ("Target").transform;
		
	}
	void Update()
	{
		PlayerDistance = Vector3.Distance (Player.position, transform.position);
		if (PlayerDistance < 70f) {
			// StartCoroutine runs GoBullet up to its first yield, so FireTime is already 1 when
			// the car check below runs, and no second bullet fires that frame.
			if(FireTime == 0)
			{
				StartCoroutine("GoBullet");
			}
			if(Missile_Fire_Time == 0)
			{
				StartCoroutine("Fire_Missile");
			}
		}
		// The car is found by name every frame; when nothing matches, car firing is skipped.
		Car_With_Player = GameObject.Find (PlayAreaUIControl.DriveName);
		if (Car_With_Player) {
			CarDistance = Vector3.Distance (Car_With_Player.gameObject.transform.position , transform.position);
			if (CarDistance < 70f && FireTime == 0) {
				
				StartCoroutine("Player_Car_Fire");
			} 
		}//end if condition of Cat_With_Player
		
	}//End Update
	IEnumerator GoBullet()
	{
		GameObject tt = Instantiate (Bullet_1, transform.position, transform.rotation) as GameObject;
		tt.transform.LookAt(Target.transform);
		tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward*Speed);
		Destroy (tt, 3f);
		FireTime = 1;
		yield return new WaitForSeconds (0.3f);
		FireTime = 0 ;
	}//End Coroutine
	IEnumerator Player_Car_Fire()
	{
		GameObject tt = Instantiate (Bullet_1, transform.position, transform.rotation) as GameObject;
		tt.transform.LookAt (Car_With_Player.gameObject.transform);
		tt.GetComponent<Rigidbody> ().AddForce (tt.transform.forward * Speed);
		Destroy (tt, 3f);
		FireTime = 1;
		yield return new WaitForSeconds (0.3f);
		FireTime = 0;
	}
	IEnumerator Fire_Missile()
	{
		GameObject Go = GameObject.Find ("ForSound");
		BGSound Script = Go.GetComponent<BGSound>();
		Script.RPG_Sound_Effect();
		
		// The missile prefab is loaded from Resources by name on every shot and uses the same
		// force of 150 as the bullets.
		GameObject tt = Instantiate (Resources.Load ("Tank Top Golo"), transform.position, transform.rotation) as GameObject;
		tt.transform.LookAt (Target.transform);
		tt.GetComponent<Rigidbody> ().AddForce (tt.transform.forward * Speed);
		Destroy (tt, 3f);
		Missile_Fire_Time = 1;
		yield return new WaitForSeconds (15f);
		Missile_Fire_Time = 0;
	}
}
