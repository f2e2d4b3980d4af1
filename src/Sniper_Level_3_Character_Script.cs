/*
 * Moves a character that follows the girlcitizen until the static DummyBulletFire is 1, then runs
 * to the Level 3 car's Mafia_Drive_Point. Reaching it sets MyPositionEqual, which the car script
 * reads to start accelerating. Being shot instead sets GirlPoint, sending the girl to the car, and
 * reports the mission after 10 seconds.
 */
using UnityEngine;
using System.Collections;

public class Sniper_Level_3_Character_Script : MonoBehaviour
{
	public NavMeshAgent Agent;
	private float GirlDistance;
	public Transform Girl;
	public int Death_Check;
	public Vector3 Myposition;
	private float MyDistance;
	/// <summary>
	/// Statics keep their values across scene loads, which is why Start resets both.
	/// </summary>
	public static int MyPositionEqual;
	public static int GirlPoint = 0;

	void Start ()
	{
		GirlPoint = 0;
		Death_Check = 0;
		Girl = GameObject.FindWithTag("girlcitizen").transform;
		Myposition = transform.position;
		MyPositionEqual = 0;
	}
	

	void Update ()
	{
		if (Sniper_Level_3_Girl_Script.DummyBulletFire == 0) {
			GirlDistance = Vector3.Distance (Girl.transform.position, transform.position);
			// Within 1 unit it stops and idles, while SetDestination below still runs every frame.
			if (GirlDistance < 1 && Death_Check == 0) {
				Agent.speed = 0;
				GetComponent<Animation> ().CrossFade ("idle");
			} 
			Agent.SetDestination (Girl.transform.position);
		} 
		else if (Sniper_Level_3_Girl_Script.DummyBulletFire == 1 && Death_Check == 0) {
			// Found by path under the spawned car clone; until that car exists, this branch does
			// nothing.
			GameObject Mafia_Car = GameObject.Find ("Sniper Level 3 Car(Clone)/Mafia_Drive_Point");
			if (Mafia_Car) {
				Agent.speed = 2;
				GetComponent<Animation> ().CrossFade ("run");
				Agent.SetDestination (Mafia_Car.transform.position);
				MyDistance = Vector3.Distance (Mafia_Car.transform.position, transform.position);
				// Within half a unit it counts as seated: it sets the flag the car reads and
				// removes itself.
				if (MyDistance < 0.5) {
					GameObject Go = GameObject.Find ("ForSound");
					BGSound Script = Go.GetComponent<BGSound> ();
					Script.CarStart_Sound_Effect ();
					MyPositionEqual = 1;
					Destroy (this.gameObject);
				}
			}
		}
	}

	void OnCollisionEnter(Collision other)	
	{
		if (other.gameObject.tag == "Bullet") 
		{
			Agent.speed = 0;
			Agent.Stop();
			Death_Check = 1;
			StartCoroutine("Destroy_Mafia");
			Destroy(other.gameObject);
		}
	}
	IEnumerator Destroy_Mafia()
	{
		GameObject Go = GameObject.Find("ForSound");
		BGSound Script = Go.GetComponent<BGSound>();
		Script.ManHitPlay();
		GetComponent<Animation>().Play("death");
		
		// Set before the wait, so the girl starts toward the car while the 10-second delay runs.
		GirlPoint = 1;
		yield return new WaitForSeconds(10f);
		GameObject Go1 = GameObject.Find("CITY");
		Sniper_Level_UIControl_Script Script1 = Go1.GetComponent<Sniper_Level_UIControl_Script>();
		Script1.Mafia_Mission();
		Destroy(this.gameObject);
	}
}
