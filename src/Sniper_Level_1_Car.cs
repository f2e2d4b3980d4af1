/*
 * Keeps a car still until an "Enemy"-tagged trigger enters it. It then destroys that object, shows
 * smoke, sets the static EnemyCarWhile to 1, reports mission failure to the level UI on "CITY",
 * and drives forward.
 */
using UnityEngine;

public class Sniper_Level_1_Car : MonoBehaviour {
	
	private bool EnemyCarDrive ;
	private float Speed ;
	public GameObject Smoke_Partical;
	public static int EnemyCarWhile = 0;
	// Use this for initialization
	void Start () {
		Smoke_Partical.SetActive (false);
		// The static flag is reset on each load, since it would otherwise keep its value from an
		// earlier scene.
		EnemyCarWhile = 0 ;
	}
	
	// Update is called once per frame
	void Update () {
		if (EnemyCarDrive) {
			
			// Speed rises by 0.01 per frame, so from 0 it reaches the cap of 8 after 800 frames.
			Speed = Speed + 0.01f;
			if(Speed > 8)
			{
				Speed = 8;
			}
			transform.Translate (Vector3.forward * Time.deltaTime * Speed);
		}
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Enemy") {
			EnemyCarDrive = true ;
			EnemyCarWhile = 1;
			Smoke_Partical.SetActive(true);
			GameObject GO = GameObject.Find ("CITY");
			Sniper_Level_UIControl_Script Script = GO.GetComponent <Sniper_Level_UIControl_Script>();
			Script.Sniper_Level_1_Mission_Fail_Method();
			Destroy(other.gameObject);
		}
	}
}
