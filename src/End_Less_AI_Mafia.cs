/*
 * Controls one endless-mode enemy that always paths toward the player and faces them while alive.
 * Within 10 units it stops and fires on a two-second cooldown. Each bullet hit takes a quarter of
 * the health bar and one point off Stand_MachineGun, and reaching 0 kills it. On death it asks the
 * Span spawner to respawn the same variant (WhoI 1 to 5), reports the kill, and destroys itself
 * after three seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class End_Less_AI_Mafia : MonoBehaviour
{
	private Transform Player;
	private float PlayerDistance;
	private Transform Target;
	private float CarDistance;
	public Transform Fire_Pos;
	public GameObject Terrorist_Mozzel_Pos;
	public Material[] materials;
	private int Fire_Time;
	private int Death_Check;
	public NavMeshAgent Agent;
	private float Agent_Speed;
	public Renderer R1;
	private int Speed = 100;
	private int Ani_Check;
	public Image HealthBar;
	public int Stand_MachineGun;
	public AudioClip[] Fire_Sound;
	public AudioClip Death_Sound;
	
	public int WhoI;

	 void Start()
	{
		Player = GameObject.FindWithTag("Player").transform;
		Target = GameObject.FindWithTag("Target").transform;
		// Caches the inspector speed so it can be restored after stopping to shoot.
		Agent_Speed = Agent.speed;
		GetComponentInChildren<Canvas> ().enabled = false;
	}
	
	
	void Update ()
	{
		var A= Vector3.Distance(Player.transform.position, transform.position);
		if (Death_Check == 0) transform.LookAt(Player);
		// Once dead, Death_Check blocks both the restore and firing, so the speed stays 0.
		// SetDestination below still runs every frame.
		if(A < 10)
		{
			Agent.speed = 0;
			if(Fire_Time==0 && Death_Check ==0)
			{
				StartCoroutine("Terrorist_Fire");
			}
		}
		else if(Death_Check == 0)
		{
			Agent.speed = Agent_Speed;
		}
		Agent.SetDestination(Player.transform.position); 
		
	}
	
	IEnumerator Terrorist_Fire()
	{
		if(WhoI==1)
		{
			AudioSource.PlayClipAtPoint(Fire_Sound[0], transform.position);
		}
		else if(WhoI==2)
		{
			AudioSource.PlayClipAtPoint(Fire_Sound[1], transform.position);
		}
		else if(WhoI==3)
		{
			AudioSource.PlayClipAtPoint(Fire_Sound[2], transform.position);
		}
		else if(WhoI==4)
		{
			AudioSource.PlayClipAtPoint(Fire_Sound[3], transform.position);
		}
		else if(WhoI==5)
		{
			AudioSource.PlayClipAtPoint(Fire_Sound[4], transform.position);
		}
		
		GetComponent<Animation>().Play("ak47");
		Quaternion plushRot=Quaternion.Euler(Terrorist_Mozzel_Pos.transform.eulerAngles.x,Terrorist_Mozzel_Pos.transform.eulerAngles.y, Terrorist_Mozzel_Pos.transform.eulerAngles.z+90);
		var newMuzzleFlash= Instantiate(Resources.Load("mozzel/Muzzle"),Terrorist_Mozzel_Pos.transform.position, plushRot) as GameObject;
		// The integer Range makes the index 0 to Length-1.
		var materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));
		newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];
		GameObject iTween = Instantiate(Resources.Load("Terrorist_Bullet"), Fire_Pos.transform.position, Fire_Pos.transform.rotation) as GameObject;
		iTween.transform.LookAt(Target.transform);
		iTween.GetComponent<Rigidbody>().AddForce(iTween.transform.forward * Speed);
		Destroy(iTween, 2);
		Fire_Time=1;
		yield return new WaitForSeconds(2);
		Fire_Time=0;
	}
	
	/// <summary>
	/// Tests the renderer's axis-aligned bounds against the camera's six frustum planes. Objects
	/// behind walls can still count as visible.
	/// </summary>
	public bool IsVisibleFrom(Renderer renderer, Camera camera)
	{
		Plane[] planes = GeometryUtility.CalculateFrustumPlanes(camera);
		return GeometryUtility.TestPlanesAABB(planes, renderer.bounds);
	}
	
	void OnTriggerEnter(Collider other) 
	{
		if (other.gameObject.tag == "Bullet" && Death_Check == 0) {
			GetComponentInChildren<Canvas> ().enabled = true;
				HealthBar.fillAmount -= 0.25f;
				StartCoroutine("Canvas_Disable_Coroutine");
				// With the bar starting full, four hits take it to 0, matching a counter of 4. The
				// counter alone decides death.
				Stand_MachineGun --;
				if(Stand_MachineGun==0)
				{
					// Disabling the collider stops further triggers and car collisions while the
					// death clip plays.
					GetComponent<CapsuleCollider>().enabled=false;
					Death_Check=1;
					Agent.speed=0;
				    GetComponent<Animation>().Play("death");
					AudioSource.PlayClipAtPoint(Death_Sound, transform.position);
					StartCoroutine("Destroy_Terrorist");
					
				}
		}
	}
	
	IEnumerator Destroy_Terrorist()
	{
		if(WhoI==1)
		{
			// Each WhoI maps to the spawner coroutine for the same variant, which keeps the enemy
			// count constant. A WhoI outside 1 to 5 is not replaced.
			GameObject Go=GameObject.Find("Stand_MachineGun_Pos");
			Span Script =Go.GetComponent<Span>();
			Script.StartCoroutine("ReSpan_EndLess_Terrorist_1");
		}
		else if(WhoI==2)
		{
			GameObject Go=GameObject.Find("Stand_MachineGun_Pos");
			Span Script =Go.GetComponent<Span>();
			Script.StartCoroutine("ReSpan_EndLess_Terrorist_2");
		}
		else if(WhoI==3)
		{
			GameObject Go=GameObject.Find("Stand_MachineGun_Pos");
			Span Script =Go.GetComponent<Span>();
			Script.StartCoroutine("ReSpan_EndLess_Terrorist_3");
		}
		else if(WhoI==4)
		{
			GameObject Go=GameObject.Find("Stand_MachineGun_Pos");
			Span Script =Go.GetComponent<Span>();
			Script.StartCoroutine("ReSpan_EndLess_Terrorist_4");
		}
		else if(WhoI==5)
		{
			GameObject Go=GameObject.Find("Stand_MachineGun_Pos");
			Span Script =Go.GetComponent<Span>();
			Script.StartCoroutine("ReSpan_EndLess_Terrorist_5");
		}
		GameObject Go1=GameObject.Find("CITY");
		PlayAreaUIControl Script1 = Go1.GetComponent<PlayAreaUIControl>();
		Script1.EndLess_Terrorist_Kill_Count();
		yield return new WaitForSeconds(3);
		Destroy(gameObject);
	}
	
	public void OnCollisionEnter (Collision col)
	{
		if (col.gameObject.tag == "ENEMY")
		{
			if(PlayAreaUIControl.MeDrive==true && col.gameObject.name==PlayAreaUIControl.DriveName)
			{
				Ani_Check=1;
				GetComponentInChildren<Canvas> ().enabled = true;
				// Car impacts drain the bar but never touch Stand_MachineGun, so they cannot kill.
				HealthBar.fillAmount -= 0.25f;
				GetComponent<Animation>().Play("death");
				StartCoroutine("Canvas_Disable_Coroutine");
			}
		}
	}
	
	IEnumerator Canvas_Disable_Coroutine()
	{
		yield return new WaitForSeconds(2.5f);
		Ani_Check=0;
		GetComponentInChildren<Canvas> ().enabled = false;
	}
}
