/*
 * Spawns Bullet_1 at this object every 0.3 seconds while the player is within 70 units, aiming at
 * the object tagged Heli_Target_2. It also fires at the car named PlayAreaUIControl.DriveName
 * while that car is within 70 units. Each bullet gets one force of 70 and is destroyed after 3
 * seconds.
 */
using UnityEngine;
using System.Collections;

public class Heli_1 : MonoBehaviour {

	public GameObject Bullet_1;
	private Transform Player;
	private Transform Heli_Target_1;
	private float PlayerDistance;
	private float CarDistance;
	private GameObject Car_With_Player;
	private int FireTime;
	private int Speed = 70;


	void Start () {
		Player = GameObject.FindWithTag ("Player").transform;
		Heli_Target_1 = GameObject.FindWithTag ("Heli_Target_2").transform;
	}

	void Update () {
		PlayerDistance = Vector3.Distance (Player.transform.position, transform.position);
		if (PlayerDistance < 70) {
			if(FireTime==0){
				StartCoroutine("GoBullet");
			}

		}
		// Both coroutines share FireTime, and StartCoroutine runs GoBullet up to its yield at
		// once; when the player is in range FireTime is already 1 here, so the car shot waits for
		// the next cycle.
		Car_With_Player = GameObject.Find (PlayAreaUIControl.DriveName);
		if (Car_With_Player) {
			CarDistance = Vector3.Distance (Car_With_Player.gameObject.transform.position, transform.position);
			if (CarDistance < 70) {
				if(FireTime==0){
					StartCoroutine("Player_Car_Fire");
				}
			} 
		} 
	}
	IEnumerator GoBullet ()
	{
		GameObject tt = Instantiate (Bullet_1, transform.position, transform.rotation)as GameObject;
		tt.transform.LookAt (Heli_Target_1.transform);
		tt.GetComponent<Rigidbody> ().AddForce (tt.transform.forward * Speed);
		Destroy (tt, 3f);
		FireTime = 1;
		yield return new WaitForSeconds (0.3f);
		FireTime = 0;
	}
	IEnumerator Player_Car_Fire ()
	{
		GameObject tt = Instantiate (Bullet_1, transform.position, transform.rotation)as GameObject;
		tt.transform.LookAt (Car_With_Player.gameObject.transform);
		tt.GetComponent<Rigidbody> ().AddForce (tt.transform.forward * Speed);
		Destroy (tt, 3f);
		FireTime = 1;
		yield return new WaitForSeconds (0.3f);
		FireTime = 0;
	}
}
