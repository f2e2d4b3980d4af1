/*
 * Moves a car forward and speeds it up once either static arrival flag is 1. The first time a
 * girlcitizen enters its trigger, it stops and spawns a character just ahead of it.
 */
using UnityEngine;

public class Sniper_Level_3_Car_Script : MonoBehaviour
{
	public float Speed;
	private int OnlyForOne;
	public int GirlDrive;




	void Start ()
	{

	}

	void Update ()
	{
		if (Sniper_Level_3_Character_Script.MyPositionEqual == 1 || Sniper_Level_3_Girl_Script.CarDrivePointEqual == 1)
		{
			// Adds 0.01 per frame, not per second, capped at 5, so going from 0 to full speed
			// takes 500 frames.
			Speed += 0.01F;
			if (Speed > 5)
			{
				Speed = 5;
			}
		}
		transform.Translate (Vector3.forward * Time.deltaTime * Speed);

	}

	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "girlcitizen") {
			GirlDrive = 1;
			Speed = 0;
			Vector3 pos = new Vector3(this.gameObject.transform.position.x,this.gameObject.transform.position.y,this.gameObject.transform.position.z + 1);
			Quaternion rot = this.gameObject.transform.rotation;
			if (OnlyForOne == 0) {
				OnlyForOne = 1;
				Instantiate (Resources.Load ("Sniper Level 3/Sniper Level 3 Character"), pos, rot);
			}
		}
	}
}
