/*
 * Makes a police officer chase the object tagged Harry with a NavMeshAgent, stop within 8 units
 * and shoot at it. A single Bullet hit kills it, and so does the fifth HarryBullet hit. Update
 * starts the Police_Fire coroutine, whose Fire_Time flag spaces shots 2 seconds apart.
 * OnCollisionEnter sets Death_Check, which stops further firing and running, and starts
 * Police_Death.
 */
using UnityEngine;
using System.Collections;

public class Sniper_Level_2_Police_Script : MonoBehaviour 
{
	public NavMeshAgent Agent;
	private Transform Harry;
	private float HarryDistance;
	public Transform Fire_Pos;
	private int Speed = 100;
	public Material[] materials;
	private int Fire_Time;
	/// <summary>
	/// HarryBullet hits left before death.
	/// </summary>
	private int BulletCount = 5;
	private int Death_Check;
	public Renderer R1;

	void Start ()
	{
		Harry = GameObject.FindWithTag("Harry").transform;
	}
	

	void Update () 
	{
		HarryDistance = Vector3.Distance(Harry.transform.position,transform.position);
		if(HarryDistance < 8)
		{
			Agent.speed = 0;
			if(Fire_Time == 0 && Death_Check == 0)
			{
				this.transform.LookAt(Harry);
				// The coroutine runs up to its first yield at once, so Fire_Time is already 1 on
				// the next Update and only one shot starts per 2-second window.
				StartCoroutine("Police_Fire");
			}
		}
		else
		{
			if (Death_Check == 0) {
				Agent.speed = 1;
				GetComponent<Animation>().Play("run");
			}
		}
		Agent.SetDestination(Harry.transform.position);
	}
	IEnumerator Police_Fire()
	{
		// The pistol sound plays only while R1's bounds fall inside the main camera's view.
		if(IsVisibleFrom(R1, Camera.main))
		{
			GameObject Go = GameObject.Find("ForSound");
			BGSound Script = Go.GetComponent<BGSound>();
			Script.Pistol_Sound_Effect();
		}
		
		GetComponent<Animation>().Play("pistol");
		
		Quaternion plushRot = Quaternion.Euler(Fire_Pos.transform.eulerAngles.x,Fire_Pos.transform.eulerAngles.y,Fire_Pos.transform.eulerAngles.z + 90);
		GameObject newMuzzleFlash = Instantiate(Resources.Load("mozzel/Muzzle"),Fire_Pos.transform.position,plushRot) as GameObject;
		// Integer Random.Range excludes the upper bound, so the index runs from 0 to Length-1, and
		// materials must not be empty.
		int materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));
		newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];
		
		// The bullet is aimed at Harry, pushed with force 100 and removed after 3 seconds.
		GameObject tt = Instantiate(Resources.Load("Police_Bullet"), Fire_Pos.position,Fire_Pos.rotation) as GameObject;
		tt.transform.LookAt(Harry.transform);
		tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward*Speed);
		Destroy(tt,3f);
		Fire_Time = 1;
		yield return new WaitForSeconds(2f);
		Fire_Time = 0;
	}
	void OnCollisionEnter(Collision other)	
	{
		
		// A Bullet kills at once. HarryBullet hits are only counted, and just the fifth one is
		// destroyed here.
		if (other.gameObject.tag == "Bullet") {
			Death_Check = 1;
			Agent.Stop ();
			// Turning off the collider keeps later hits from starting Police_Death again.
			GetComponent<CapsuleCollider> ().enabled = false;
			StartCoroutine ("Police_Death");
			Destroy (other.gameObject);
		} 
		else if (other.gameObject.tag == "HarryBullet") {
			BulletCount--;
			if (BulletCount == 0) {
				Death_Check = 1;
				Agent.Stop ();
				GetComponent<CapsuleCollider> ().enabled = false;
				StartCoroutine ("Police_Death");
				Destroy (other.gameObject);
			}
		}
	}
	IEnumerator Police_Death()
	{
		GameObject Go = GameObject.Find("ForSound");
		BGSound Script = Go.GetComponent<BGSound>();
		Script.ManHitPlay();
		GetComponent<Animation> ().Play ("death");
		GameObject Go1 = GameObject.Find("CITY");
		Sniper_Level_UIControl_Script Script1 = Go1.GetComponent<Sniper_Level_UIControl_Script>();
		Script1.Police_Kill_Count();
		// The wait lets the death animation play before the object is removed.
		yield return new WaitForSeconds (3f);
		Destroy(this.gameObject);
	}
	public bool IsVisibleFrom(Renderer renderer, Camera camera)
	{
		// Tests the bounds against the camera frustum only, so objects behind walls still count as
		// visible.
		var planes = GeometryUtility.CalculateFrustumPlanes(camera);
		return GeometryUtility.TestPlanesAABB(planes, renderer.bounds);
	}
}
