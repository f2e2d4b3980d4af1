/*
 * Makes the level 4 boss run to the object named Sniper Level 4 Boss Point once the static Dummy
 * flag is 1. There it stands and fires at the Player-tagged object every 2 seconds. A Bullet hit
 * stops it and plays the death animation, and after 3 seconds it adds a mafia kill and removes the
 * boss.
 */
using UnityEngine;
using System.Collections;

public class Sniper_Level_4_Boss : MonoBehaviour
{
	private Transform Player;
	public NavMeshAgent Agent;
	public float Speed;
	public Transform Target;
	private float PointDistance;
	public Transform Fire_Pos; 
	private int Fire_Time;
	public int Death_Check;
	/// <summary>
	/// Shared by every instance of this class. Start sets it to 0, so the boss stays idle until
	/// something sets it to 1 after Start.
	/// </summary>
	public static int Dummy = 0;
	public Renderer R1;
	void Start ()
	{
		Dummy = 0;
		Target = GameObject.Find ("Sniper Level 4 Boss Point").transform;
		Player = GameObject.FindWithTag ("Player").transform;
	}

	void Update ()
	{
		if (Dummy == 1) {
			PointDistance = Vector3.Distance (Target.gameObject.transform.position, transform.position);
			// More than 0.1 units away means still travelling. Once within that distance, the boss
			// shoots.
			if (PointDistance > 0.1f) {
				if (Death_Check == 0) {
					gameObject.GetComponent<Animation> ().Play ("run");
					Agent.speed = 2f;
					Agent.SetDestination (Target.position);
				}
			} else if (Fire_Time == 0 && Death_Check == 0) {
				Agent.speed = 0;
				Vector3 v_diff = Player.position;
				// Flattening y to the boss's own height keeps it upright as it turns toward the
				// player.
				v_diff.y = transform.position.y; 
				transform.LookAt (v_diff);
				StartCoroutine ("Terrorist_Fire");
			}
		}
	}
	IEnumerator Terrorist_Fire()
	{
		if (IsVisibleFrom (R1, Camera.main)) {
			GameObject Go = GameObject.Find ("ForSound");
			BGSound Script = Go.GetComponent<BGSound> ();
			Script.Ak_47_Sound_Effect ();
		}
		GetComponent<Animation>().CrossFade("ak47");
		GameObject tt = Instantiate (Resources.Load ("Terrorist_Bullet"), Fire_Pos.position, Fire_Pos.rotation) as GameObject;
		tt.transform.LookAt (Player.transform);
		tt.GetComponent<Rigidbody> ().AddForce (tt.transform.forward * Speed);
		// Set before the yield, so Update cannot start another shot for 2 seconds. A shot at 10 s
		// allows the next one at 12 s.
		Fire_Time = 1;
		yield return new WaitForSeconds (2f);
		Fire_Time = 0;
	}
	void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.tag == "Bullet") 
		{
			Debug.Log("bossDesath");
			// With the collider off, later bullets cannot start the death sequence twice.
			GetComponent<CapsuleCollider>().enabled = false;
			Agent.Stop();
			Death_Check = 1;
			StartCoroutine("Destroy_Mafia");
			Destroy(other.gameObject);
		}
	}
	IEnumerator Destroy_Mafia()
	{
		GameObject Hit = GameObject.Find("ForSound");
		BGSound HitSound = Hit.GetComponent<BGSound>();
		
		HitSound.ManHitPlay();
		
		GetComponent<Animation>().Play("death");
		yield return new WaitForSeconds(3f);
		GameObject Go = GameObject.Find("CITY");
		Sniper_Level_UIControl_Script Script = Go.GetComponent<Sniper_Level_UIControl_Script>();
		Script.Mafia_Kill_Count();
		Destroy(this.gameObject);
	}
	public bool IsVisibleFrom(Renderer renderer, Camera camera)
	{
		// Tests the bounds against the camera frustum, so the AK-47 sound plays only while the
		// boss is on screen, ignoring walls.
		var planes = GeometryUtility.CalculateFrustumPlanes(camera);
		return GeometryUtility.TestPlanesAABB(planes, renderer.bounds);
	}
}
