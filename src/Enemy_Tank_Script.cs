/*
 * Drives an enemy tank that chases the PlayerCar-tagged object, or the Player-tagged object when
 * no car exists. Within 30 units it stops, aims its turret and fires shells on a random cooldown.
 * An RPG hit ends its fighting: it updates the level UI counters, awards money, shows AAG, halts
 * and is destroyed ten seconds later.
 */
using UnityEngine;
using System.Collections;

public class Enemy_Tank_Script : MonoBehaviour {

	private Transform Player;

	private float PlayerDistance;

	/// <summary>
	/// 0 means ready to fire; Tank_Fire sets it to 1 for the cooldown so Update starts only one
	/// firing coroutine at a time.
	/// </summary>
	private int FireTime;

	public Transform Fire_Pos;
	public GameObject Rotate_Object_Part;
	public GameObject AAG;

	private NavMeshAgent Agent;
	
	// Use this for initialization
	void Start () {
		AAG.SetActive (false);

		Agent = GetComponent <NavMeshAgent>();
	}



	
	// Update is called once per frame
	void Update () 
	{
		GameObject checkCar = GameObject.FindGameObjectWithTag ("PlayerCar");
		
		if (checkCar) {

			Player = GameObject.FindWithTag ("PlayerCar").transform;

			PlayerDistance = Vector3.Distance (Player.transform.position, transform.position);
			if (PlayerDistance < 30f)
			{

				if (TankFire_Check) {
				Vector3 targetPosition = Player.transform.position;
				// Flattening the target's height to the tank's keeps the turret rotating only
				// around the vertical axis.
				targetPosition.y = transform.position.y;
				
				Rotate_Object_Part.transform.LookAt (targetPosition);
				}
				
				Agent.speed = 0f;
				
				if (FireTime == 0 && TankFire_Check) {
					StartCoroutine ("Tank_Fire");
				}
				
			} 
			
			else if(TankFire_Check)
			{

				Agent.speed = 2f;

				Agent.SetDestination (Player.transform.position);
			}

		}else {

			Player = GameObject.FindWithTag ("Player").transform;
			
			PlayerDistance = Vector3.Distance (Player.transform.position, transform.position);
			if (PlayerDistance < 30f)
			{

				if (TankFire_Check) {
				Vector3 targetPosition = Player.transform.position;
				targetPosition.y = transform.position.y;
				
				Rotate_Object_Part.transform.LookAt (targetPosition);
				}
				
				Agent.speed = 0f;
				
				if (FireTime == 0 && TankFire_Check) {
					StartCoroutine ("Tank_Fire");
				}
				
			} 
			
			else if(TankFire_Check)
			{
				
				Agent.speed = 2f;
				
				Agent.SetDestination (Player.transform.position);
			}

		}

	}
	private float Speed = 200;
	
	IEnumerator Tank_Fire()
	{
		
		GameObject SpanBullet = Instantiate (Resources.Load ("Enemy Tank Top Golo"), Fire_Pos.transform.position, Fire_Pos.transform.rotation) as GameObject;
		
		SpanBullet.GetComponent<Rigidbody>().AddForce (SpanBullet.transform.forward * Speed);
		
		
		Destroy(SpanBullet, 3f);
		
		
		
		FireTime = 1;
		// The int overload of Random.Range excludes its upper bound, so the cooldown is 5, 6 or 7
		// seconds.
		yield return new WaitForSeconds(Random.Range (5,8));
		
		FireTime = 0;
	}


	/// <summary>
	/// Cleared by the first RPG hit; once false, the tank no longer aims, fires or chases, and
	/// later RPG hits are ignored.
	/// </summary>
	private bool TankFire_Check = true;
	void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.tag == "RPG" && TankFire_Check)
		{

			GameObject Go = GameObject.Find("CITY");
			
			Tank_Level_UI_Control Script = Go.GetComponent <Tank_Level_UI_Control> () ;
			
			Script.Total_Tank_Destroy_Count ();
			
			Tank_Level_UI_Control Script1 = Go.GetComponent <Tank_Level_UI_Control> () ;
			
			Script1.Tank_Clone_Method ();
			// Adds 2 to the persisted Total_Money value, which reads as 0 when the key is absent.
			PlayerPrefs.SetInt("Total_Money",PlayerPrefs.GetInt("Total_Money") + 2);

			TankFire_Check = false;
			AAG.SetActive (true);

			Agent.Stop();

			Destroy (this.gameObject, 10f);
		}
	}
}
