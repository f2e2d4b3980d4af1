/*
 * Moves a character along waypoints with a NavMeshAgent. At the last waypoint it stands still,
 * turns toward random Enemy-tagged objects and fires on a cooldown. Police bullets entering its
 * trigger drain a health bar. At zero it plays a death, reports mission failure to the CITY UI
 * controller and destroys itself. Fire_Time and Death_Check are 0/1 flags that Update and the
 * coroutines share to decide whether a new shot may start.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Harry_Script : MonoBehaviour {
	public GameObject Player_Bullet;
	/// <summary>
	/// Starts at 1 because GetComponentsInChildren includes the group's own transform and lists it
	/// first, so index 0 is the group root and not a waypoint.
	/// </summary>
	int Corrent_Point=1;
	public float Speed = 1.0f;
	private List<Transform> path;
	public Transform pathGroup;
	
	public Transform Fire_Pos;
	public Material[] materials;
	private int Fire_Time;
	private int Death_Check;
	public UnityEngine.NavMeshAgent Agent;


	float attackRepeatTime = 2;
	float attackTime;  
	public Image Harry_Blood;
	// Use this for initialization
	void Start () 
	{
		GetComponentInChildren<Canvas>().enabled=false;
		GameObject Go=GameObject.Find("Sniper_Level_2_Harry_Path");
		pathGroup= Go.transform;
		Transform[] pathTransforms = pathGroup.GetComponentsInChildren<Transform>();
		path = new List<Transform>();
		foreach(Transform path_Transform in pathTransforms)
		{
			if(path_Transform != this.transform)
			{
				path.Add(path_Transform);
			}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Past the end, for example with 5 entries and index 5, the index clamps to 4 so that the
		// path lookup below stays in range and the agent keeps holding the last point.
		if(Corrent_Point>=path.Count)
		{
			Corrent_Point=path.Count-1;
			Speed=0;
			if (Fire_Time == 0 && Death_Check==0) 
			{
				StartCoroutine("Harry_Fire");
			}
			
			// Retargets at most once every attackRepeatTime seconds, and only when at least one
			// Enemy exists.
			if(Time.time > attackTime)
			{
				GameObject[] Terrorist = GameObject.FindGameObjectsWithTag("Enemy");
				int findenemynumber = Random.Range(0, Terrorist.Length);
				if(Terrorist.Length>0)
				{
					this.transform.LookAt(Terrorist[findenemynumber].transform);
					
					attackTime = Time.time + attackRepeatTime;         
				}
			}
		}
		
		Agent.SetDestination (path[Corrent_Point].transform.position);
		float dist = Vector3.Distance(path[Corrent_Point].transform.position, transform.position);
		if(dist<0.3f)
		{
			Corrent_Point=Corrent_Point+1;
		}
		
		
		
		
	}
	IEnumerator Harry_Fire()
	{
		GetComponent<Animation>().Play("pistol");
		
		//Massage To Database
		GameObject CTT = GameObject.Find("CITY");
		Sniper_Level_UIControl_Script Script11 = CTT.GetComponent<Sniper_Level_UIControl_Script>();
		// Bullets stop spawning once five police have been killed, though the animation and
		// cooldown still run.
		if (Script11.Police_Kill<5) 
		{
			GameObject tt = (GameObject)Instantiate(Player_Bullet,Fire_Pos.transform.position,Fire_Pos.transform.rotation);
			tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * 25);
			Destroy(tt,2);
		}
		// Keeps Update from starting this coroutine again until the 3-second wait ends.
		Fire_Time = 1;
		yield return new WaitForSeconds(3f);
		Fire_Time = 0;
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="PoliceBullet")
		{
			GetComponentInChildren<Canvas>().enabled=true;
			// Each hit removes 0.05, so a full bar of 1 lasts 20 hits. The health canvas shows for
			// 2 seconds after each hit.
			Harry_Blood.fillAmount -= 0.05f;
			StartCoroutine("Blood_Canvas");
			
			
			if(Harry_Blood.fillAmount==0)
			{
				Death_Check=1;
				Agent.Stop();
				GetComponent<CapsuleCollider>().enabled=false;
				//Animation Call
				StartCoroutine("Harry_Death");
			}
		}	
	}
	IEnumerator Blood_Canvas()
	{
		yield return new WaitForSeconds(2f);
		GetComponentInChildren<Canvas>().enabled=false;
	}
	
	IEnumerator Harry_Death()
	{
		GameObject Go = GameObject.Find("ForSound");
		BGSound Script = Go.GetComponent<BGSound>();
		Script.ManHitPlay();
		GetComponent<Animation>().Play("death");
		yield return new WaitForSeconds(3f);
		//Massage To Database
		GameObject CT = GameObject.Find("CITY");
		Sniper_Level_UIControl_Script Script1=CT.GetComponent<Sniper_Level_UIControl_Script>();
		Script1.Sniper_Level_2_Mission_Fail();
		Destroy(gameObject);
	}
}
