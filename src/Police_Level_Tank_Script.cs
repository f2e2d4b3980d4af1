/*
 * Fires a tank shell prefab at the "Target" object every three seconds while the "Player" object
 * is within 50 units. It does the same when the car named by PlayAreaUIControl.DriveName is within
 * 50 units, and turns to face that car. A collision with an "RPG"-tagged object sets the static
 * TankBlast to 1, which stops firing and shows the fire particle.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Police_Level_Tank_Script : MonoBehaviour {
	
	public Transform TopGolo_Fire_Pos;
	private Transform Player;
	private Transform Target ;
	private float PlayerDistance;
	private float CarDistance;
	private GameObject Car_With_Player ;
	private int Fire_Time ;
	/// <summary>
	/// Because TankBlast is static, it is shared by every tank and read by Rotate_Part. A hit on
	/// one tank stops all of them firing, and each Start resets it to 0.
	/// </summary>
	public static int TankBlast = 0;
	public GameObject Aag_Partical;
	// Use this for initialization
	void Start () {
		TankBlast = 0 ;
		Aag_Partical.SetActive (false);
		Player = GameObject.FindWithTag ("Player").transform;
		Target = GameObject.FindWithTag ("Target").transform;
		
	}
	
	// Update is called once per frame
	void Update () {
		PlayerDistance = Vector3.Distance (Player.position, transform.position);
		// Fire_Time is 1 during the three-second wait, so only one shot is fired per window even
		// though Update runs every frame.
		if (PlayerDistance < 50f && Fire_Time == 0 && TankBlast == 0) {
			
				StartCoroutine("Tank_Fire_TopGolo");
		} 
		// The car is looked up by name every frame; when DriveName matches nothing, the car branch
		// is skipped.
		Car_With_Player = GameObject.Find (PlayAreaUIControl.DriveName);
		if (Car_With_Player) {
			CarDistance = Vector3.Distance (Car_With_Player.gameObject.transform.position, transform.position);
			if (CarDistance < 50f) {
				transform.LookAt (Car_With_Player.gameObject.transform);
				if (Fire_Time == 0 && TankBlast == 0) {
					
					StartCoroutine ("Tank_Fire_TopGolo");
				}
			} 
		}//end if condition of Cat_With_Player
	}//End Update
	IEnumerator Tank_Fire_TopGolo()
	{
		GameObject tt = Instantiate (Resources.Load ("Tank Top Golo"), TopGolo_Fire_Pos.transform.position, TopGolo_Fire_Pos.transform.rotation) as GameObject;
		tt.transform.LookAt(Target.transform);
		// A single force of 200 is applied at spawn in the default force mode.
		tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * 200f);
		Fire_Time = 1;
		yield return new WaitForSeconds (3f);
		Fire_Time = 0;
	}//End Coroutine
	void OnCollisionEnter(Collision Col)
	{
		if (Col.gameObject.tag == "RPG") {
			TankBlast = 1;
			Aag_Partical.SetActive (true);
		}
	}
}
