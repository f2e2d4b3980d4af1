/*
 * Walks a character along the child transforms of "Sniper_Level_1_Caracter_Path" in hierarchy
 * order. It turns toward each waypoint on the ground plane and advances to the next once within
 * 0.3 units. When the static Sniper_Level_1_DummyBulletFire is 1 it runs at speed 2. A "Bullet"
 * collision kills it, plays a sound and the death animation, and after three seconds reports
 * mission complete and destroys it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Sniper_Level_1_Terrorist : MonoBehaviour {

	private List<Transform> path;
	public Transform pathGroup;
	public float Speed  = 1f;
	public int Death_Check ;
	
	/// <summary>
	/// GetComponentsInChildren includes the path root itself at index 0, so the first real waypoint
	/// is at index 1.
	/// </summary>
	private int Corrent_Point = 1;
	public static int Sniper_Level_1_DummyBulletFire = 0;
	// Use this for initialization
	void Start () {
		Death_Check = 0 ;
		Sniper_Level_1_DummyBulletFire = 0 ;
		GameObject go = GameObject.Find ("Sniper_Level_1_Caracter_Path");
		pathGroup = go.transform;
		
		Transform[] pathTransforms = pathGroup.GetComponentsInChildren<Transform>();
		path = new List<Transform>();
		
		foreach (Transform path_Transform in pathTransforms) {
			// This check leaves the character's own transform out of the path in case it sits
			// under the path object.
			if(path_Transform != transform)
			{
				path.Add (path_Transform);
			}
		}
		
	}
	void Update()
	{	
		//Jaha se aaye hai waha wapis na ho iss liye yeh option lagaya hai.
		if (Corrent_Point >= path.Count) {
			// Past the last waypoint the index is clamped to the last one, so path indexing never
			// goes out of range and the character stops there.
			Corrent_Point = path.Count -1 ;
			Speed  = 0 ;
			if(Death_Check == 0)
			{
				GetComponent<Animation>().Play("idle");
			}
		}
		// Death takes precedence, so a dead character is never switched back to running.
		if(Death_Check == 1)
		{
			Speed = 0 ;
		}
		else if(Sniper_Level_1_DummyBulletFire == 1)
		{
			Speed = 2 ;
			GetComponent<Animation>().CrossFade("run");
		}
			// The waypoint's y is replaced by the character's own y, so turning stays horizontal.
			Vector3 target = new Vector3(path[Corrent_Point].position.x,transform.position.y,path[Corrent_Point].position.z);
			Quaternion rotation = Quaternion.LookRotation(target - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 3f);
			transform.Translate(Vector3.forward * Time.deltaTime * Speed);


		float Distance = Vector3.Distance (path [Corrent_Point].transform.position, transform.position);

		// At speed 2 and 60 fps one step is about 0.033 units, well under the 0.3 radius, so a
		// waypoint is reached rather than stepped over.
		if (Distance < 0.3f) {
						Corrent_Point++;
				}
		
		
	}
	void OnCollisionEnter(Collision other)
	{ 
		if (other.gameObject.tag == "Bullet") {
			(GetComponent<CapsuleCollider>()).enabled = false;
			Death_Check=1;
			StartCoroutine("Destroy_Terrorist");
			Destroy(other.gameObject);
		}
	}
	IEnumerator Destroy_Terrorist()
	{
		GameObject Go = GameObject.Find ("ForSound");
		BGSound Script = Go.GetComponent<BGSound>();
		Script.ManHitPlay();

		GetComponent<Animation>().Play("death");
		yield return new WaitForSeconds (3);
		// Mission completion is reported only after the three-second death wait.
		GameObject Go1 = GameObject.Find ("CITY");
		Sniper_Level_UIControl_Script Script1 = Go1.GetComponent<Sniper_Level_UIControl_Script>();
		Script1.Sniper_Level_1_Mission_Complet_Method();
		Destroy (gameObject);
	}
	
}
