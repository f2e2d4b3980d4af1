/*
 * Drives the girl through three states. She walks to the Lift-tagged target and idles there. Once
 * GirlPoint is 1 she walks to the car's Girl_Drive_Point. Once DummyBulletFire is 1 she runs to a
 * random NavMesh point, picking a new one every wanderTimer seconds. Reaching the car sets
 * CarDrivePointEqual, which the car script reads to accelerate, and removes the girl.
 */
using UnityEngine;

public class Sniper_Level_3_Girl_Script : MonoBehaviour
{
	public NavMeshAgent Agent;
	private Transform Target;
	private float TargetDistance;
	public GameObject CarDrivePoint;
	private float CarDrivePointDistance;
	public static int DummyBulletFire = 0; //For Bullet Check
	public float wanderRadius; //For Random wander
	public float wanderTimer; //For Random wander
	private float timer; //For Random wander
	public static int CarDrivePointEqual;
	private int TargetPointEqual;

	void OnEnable()
	{
		Agent = GetComponent<NavMeshAgent>();//It is for Random wander
		// Starting the timer full makes the first wander point get picked on the first frame of
		// the running state.
		timer = wanderTimer;//It is for Random wander
	}


	void Start ()
	{
		// Statics outlive the scene, so they are reset here, together with the character script's
		// GirlPoint.
		DummyBulletFire = 0;
		CarDrivePointEqual = 0;
		TargetPointEqual = 0;
		Target = GameObject.FindWithTag("Lift").transform;
		CarDrivePoint = GameObject.Find ("Sniper Level 3 Girl Point");
		Sniper_Level_3_Character_Script.GirlPoint = 0;
	}


	void Update ()
	{
		if (DummyBulletFire == 0) {

			if (Sniper_Level_3_Character_Script.GirlPoint == 1) {
				GameObject Car = GameObject.Find ("Sniper Level 3 Car(Clone)/Girl_Drive_Point");
				if (Car) {
					Agent.speed = 0.5f;
					GetComponent<Animation> ().Play ("walk");
					Agent.SetDestination (Car.gameObject.transform.position);
					CarDrivePointDistance = Vector3.Distance (Car.transform.position, transform.position);
					// Arrival means within 0.2 units of the drive point.
					if (CarDrivePointDistance < 0.2) {
						GameObject Go = GameObject.Find ("ForSound");
						BGSound Script = Go.GetComponent<BGSound> ();
						Script.CarStart_Sound_Effect ();
						CarDrivePointEqual = 1;
						Destroy (this.gameObject);
					}
				}
			} else {
			
				// Latches after she arrives within 0.15 units, so she stops pathing, while the
				// rotation below keeps her facing the target.
				if (TargetPointEqual == 0) {
			
					TargetDistance = Vector3.Distance (Target.transform.position, transform.position);
					if (TargetDistance < 0.15) {
						
						Agent.speed = 0;
						
						GetComponent<Animation> ().CrossFade ("idle");
						TargetPointEqual = 1;
					}
					Agent.SetDestination (Target.transform.position);
				}
			
				Vector3 target = Target.transform.position;
				Quaternion rotation = Quaternion.LookRotation (target - transform.position, Vector3.up);
				transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * 2.0f);

			}
		} else if (DummyBulletFire == 1) {
			GetComponent<Animation> ().CrossFade ("run");
			Agent.speed = 3;
			// For example, with wanderTimer 3 she gets a new point every 3 seconds of running,
			// after which the timer returns to 0.
			timer += Time.deltaTime;
			if (timer >= wanderTimer) {
				Vector3 newPos = RandomNavSphere (transform.position, wanderRadius, -1);
				Agent.SetDestination (newPos);
				timer = 0;
			}
		}
	}
	public static Vector3 RandomNavSphere(Vector3 origin, float dist, int layermask) {
		// Picks a random point inside a sphere of radius dist around origin. SamplePosition then
		// looks for the nearest NavMesh point within dist of it, and a layermask of -1 allows all
		// areas.
		Vector3 randDirection = Random.insideUnitSphere * dist;
		
		randDirection += origin;
		
		NavMeshHit navHit;
		
		NavMesh.SamplePosition (randDirection, out navHit, dist, layermask);
		
		return navHit.position;
	}
}
