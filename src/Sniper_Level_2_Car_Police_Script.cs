/*
 * Drives a police unit that turns toward the Harry-tagged object whenever it is within 8 units and
 * fires pistol shots on a 2-second cooldown, with a muzzle flash each time and a sound when it is
 * inside the main camera's view. A Bullet hit kills it at once, and five HarryBullet hits kill it
 * too. Death reports to the CITY UI controller's police kill count and destroys the object 3
 * seconds later.
 */
using UnityEngine;
using System.Collections;

public class Sniper_Level_2_Car_Police_Script : MonoBehaviour {

	
	private int Speed = 100;
	public UnityEngine.NavMeshAgent Agent;
	private Transform Harry;
	private float HarryDistance;
	
	int BulletCount=5;
	
	public Transform Fire_Pos;
	public Material[] materials;
	private int Fire_Time;
	private int Death_Check;
	public Renderer R1;
	// Use this for initialization
	void Start () 
	{
		Harry = GameObject.FindWithTag("Harry").transform;
	}
	
	// Update is called once per frame
	void Update () 
	{
		float dist = Vector3.Distance(Harry.transform.position, transform.position);
		if(dist<8f)
		{
			transform.LookAt(Harry);
			if (Fire_Time == 0 && Death_Check==0) 
			{
				StartCoroutine("Police_Fire");
			}
		}
	}
	IEnumerator Police_Fire()
	{
		if (IsVisibleFrom(R1, Camera.main)) 
		{
			//For_Sound
			GameObject Go = GameObject.Find("ForSound");
			BGSound Script = Go.GetComponent<BGSound>();
			Script.Pistol_Sound_Effect();
		}
		// Fire pistol
		GetComponent<Animation>().Play("pistol");
		//Gun Fire
		Quaternion plushRot = Quaternion.Euler(Fire_Pos.transform.eulerAngles.x, Fire_Pos.transform.eulerAngles.y, Fire_Pos.transform.eulerAngles.z+90);
		GameObject newMuzzleFlash = (GameObject)Instantiate(Resources.Load("mozzel/Muzzle"),Fire_Pos.transform.position,plushRot);
		// Integer Random.Range excludes its maximum, so the index stays between 0 and Length-1.
		int materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));
		newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];
		
		//barrel direction
		GameObject tt = (GameObject)Instantiate(Resources.Load("Terrorist_Bullet"),Fire_Pos.transform.position,Fire_Pos.transform.rotation);
		tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * Speed);
		Destroy(tt,2);
		// Blocks Update from starting another shot until the wait below ends.
		Fire_Time = 1;
		yield return new WaitForSeconds(2f);
		Fire_Time = 0;
	}
	
	void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag=="Bullet")
		{
			// Set first so Update starts no more shots. Disabling the collider stops further hits
			// from counting again.
			Death_Check=1;
			GetComponent<CapsuleCollider>().enabled=false;
			StartCoroutine("Police_Death");
			Destroy(other.gameObject);
		}
		else if(other.gameObject.tag=="HarryBullet")
		{
			// Counts down from 5, so the fifth HarryBullet hit is the fatal one.
			BulletCount=BulletCount-1;
			if(BulletCount==0)
			{
				Death_Check=1;
				GetComponent<CapsuleCollider>().enabled=false;
				StartCoroutine("Police_Death");
				
				Destroy(other.gameObject);
			}
			
		}
	}
	IEnumerator Police_Death()
	{
		//For_Sound
		GameObject Go = GameObject.Find("ForSound");
		BGSound Script = Go.GetComponent<BGSound>();
		Script.ManHitPlay();
		GetComponent<Animation>().Play("death");

		//Massage To Database
		GameObject Go1 = GameObject.Find("CITY");
		Sniper_Level_UIControl_Script Script1 = Go1.GetComponent<Sniper_Level_UIControl_Script>();
		// Counted before the 3-second wait, so the kill registers while the death animation is
		// still playing.
		Script1.Police_Kill_Count();
		yield return new WaitForSeconds(3f);
		
		Destroy(gameObject);
	}

	public bool IsVisibleFrom(Renderer renderer, Camera camera)
	{
		
		Plane[] planes = GeometryUtility.CalculateFrustumPlanes(camera);
		
		// True when the bounds box touches the camera frustum. Objects hidden behind other
		// geometry still count as visible.
		return GeometryUtility.TestPlanesAABB(planes, renderer.bounds);
	}
}
