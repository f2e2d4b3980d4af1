/*
 * Controls a single enemy that walks a loop of four named waypoints, freezes and fires at a target
 * whenever the player is closer than 20 units, and is removed after enough bullet hits. Update
 * chooses each frame between the firing branch and the patrol branch. Timed work runs in
 * coroutines: a 2 second pause at each waypoint, a 2 second firing cooldown, a 2.5 second
 * health-canvas hide and a 3 second death. Stop, Fire_Time and Death_Check are the flags these
 * coroutines share. Start has to fill points and cache the agent, Player and Target before Update
 * uses them.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class AI_E_C_13_1 : MonoBehaviour
{
	private Transform Player;
	private float PlayerDistance;
	private float CarDistance;
	private Transform Target;

	/// <summary>
	/// Firing cooldown flag: 1 from the moment a shot starts until 2 seconds later.
	/// </summary>
	private int Fire_Time = 0;
	/// <summary>
	/// Once it is 1, the enemy stops turning, firing and pausing, and OnTriggerEnter ignores
	/// further bullets.
	/// </summary>
	private int Death_Check = 0;
	
	public GameObject Gun_Model;
	public GameObject RPG_Model;
	
	public Transform Gun_To_Fire_Pos;
	public Transform RPG_To_Fire_Pos;
	
	public Material[] materials;
	
	public float MafiaHealth;
	public Image HealthBar;
	
	/// <summary>
	/// Per-weapon hit budgets set in the Inspector; a hit decrements only the counter that matches
	/// MyGun.
	/// </summary>
	public int Pistol;
	public int ShotGun;
	public int Ak_47;
	public int Single_MachineGun;
	public int Double_MachineGun;
	public int FireGun;
	public int RPG;
	public int Sniper;
	public int Stand_MachineGun;
	
	private int Speed = 200;
	public AudioClip Fire_Sound;
	
	/// <summary>
	/// Cleared during a waypoint pause so Update neither starts another pause nor resets the speed
	/// to 0.5.
	/// </summary>
	private bool Stop = true;
	
	/// <summary>
	/// Must hold at least four elements; Start overwrites elements 0 to 3.
	/// </summary>
	public Transform[] points;
	private int destPoint = 0;
	
	private NavMeshAgent Agent;

	
	// Use this for initialization
	void Start ()
	{
		Agent = GetComponent<NavMeshAgent>();
		
		Gun_Model.SetActive(true);
		RPG_Model.SetActive(false);
		
		GetComponentInChildren<Canvas>().enabled = false;
		
		Player = GameObject.FindWithTag("Player").transform;
		Target = GameObject.FindWithTag("Target").transform;
		
		points[0] = GameObject.Find("E C 13-1 Point/E 13-1").transform;
		points[1] = GameObject.Find("E C 13-1 Point/E 13-2").transform;
		points[2] = GameObject.Find("E C 13-1 Point/E 13-3").transform;
		points[3] = GameObject.Find("E C 13-1 Point/E 13-4").transform;
		
		
		// Disabling auto-braking allows for continuous movement
		// between points (ie, the agent doesn't slow down as it
		// approaches a destination point).
		Agent.autoBraking = false;

		// First leg: the destination becomes points[0] and destPoint advances to 1.
		GotoNextPoint();
	}
	
	
	/// <summary>
	/// After points[3] the index wraps to 0, because (3 + 1) % 4 is 0.
	/// </summary>
	void GotoNextPoint()
	{
		// Returns if no points have been set up
		if (points.Length == 0)
			return;

		// Set the agent to go to the currently selected destination.
		Agent.destination = points[destPoint].position;

		// Choose the next point in the array as the destination,
		// cycling to the start if necessary.
		destPoint = (destPoint + 1) % points.Length;
	}
	
	
	void Update ()
	{
		PlayerDistance = Vector3.Distance(Player.transform.position, transform.position);
		
		if(PlayerDistance < 20f)
		{
			Agent.speed = 0f;
			if (Death_Check == 0) transform.LookAt(Player.transform);
			
			// The coroutine sets Fire_Time before its first yield, and that part runs inside
			// StartCoroutine, so later frames see the cooldown straight away.
			if(Fire_Time == 0 && Death_Check == 0)
			{
				StartCoroutine("Gun_To_Fire");
			}

		}
		else
		{
			if(Stop)
			{
				Agent.speed = 0.5f;
			}
			
			
			// The pause triggers when the agent is within 0.1 units of its waypoint, but only
			// while patrolling and alive.
			if(Agent.remainingDistance < 0.1f && Stop && Death_Check == 0)
			{
				Stop = false;
		        StartCoroutine("Stop_walk");
			}
			
		}	
		
		
		
		
	}
	
	/// <summary>
	/// Holds still in idle for 2 seconds, then walks on to the next waypoint and sets Stop again so
	/// the next arrival can be detected.
	/// </summary>
	IEnumerator Stop_walk()
	{
		Agent.speed = 0f;
		
		GetComponent<Animation>().CrossFade("idle");
		yield return new WaitForSeconds(2);
		
		Agent.speed = 0.5f;
		GetComponent<Animation>().Play("walk");
		
		GotoNextPoint();
		
		Stop = true;
	}
	
	IEnumerator Gun_To_Fire()
	{
		AudioSource.PlayClipAtPoint(Fire_Sound, transform.position, 1.0f);
		GetComponent<Animation>().Play("ak47");
		// The flash uses the fire point's rotation plus 90 degrees about z.
		Quaternion plushRot = Quaternion.Euler(Gun_To_Fire_Pos.transform.eulerAngles.x,Gun_To_Fire_Pos.transform.eulerAngles.y,Gun_To_Fire_Pos.transform.eulerAngles.z + 90f);
        GameObject newMuzzleFlash = Instantiate(Resources.Load("mozzel/Muzzle"), Gun_To_Fire_Pos.transform.position, plushRot) as GameObject;
		
        // The integer overload never returns materials.Length, so the index stays in range as long
        // as materials has at least one entry.
        int materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));
        newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];
		
        // The bullet is aimed at the Target-tagged object rather than at Player, pushed with a
        // force of 200 and destroyed after 2 seconds.
        GameObject tt = Instantiate(Resources.Load("Terrorist_Bullet"), Gun_To_Fire_Pos.transform.position, Gun_To_Fire_Pos.transform.rotation) as GameObject;
        tt.transform.LookAt(Target.transform);
        tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * Speed);
        Destroy(tt, 2);
		
		Fire_Time = 1;
		
		yield return new WaitForSeconds(2f);
		Fire_Time = 0;
	}
	
	/// <summary>
	/// The branch follows PlayerPrefs MyGun. Each branch lowers the bar by its weapon's step, shows
	/// the canvas briefly and counts down that weapon's hits. For example, with ShotGun set to 2
	/// and 0.5 per hit, two hits empty the bar and start death. A MyGun of 8, or any other value
	/// without a branch, does nothing.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
	    if (other.gameObject.tag == "Bullet" && Death_Check == 0)
	    {
			if(PlayerPrefs.GetInt("MyGun") == 0)
			{
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount = HealthBar.fillAmount - 0.25f;
				StartCoroutine("Canvas_Disable_Coroutine");
				
				Pistol = Pistol - 1;
				if(Pistol == 0)
				{
					Death_Check = 1;
					StartCoroutine("Destroy_Terrorist");
				}
			}
			else if(PlayerPrefs.GetInt("MyGun") == 1)
			{
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount = HealthBar.fillAmount - 0.5f;
				StartCoroutine("Canvas_Disable_Coroutine");
				
				ShotGun = ShotGun - 1;
				if(ShotGun == 0)
				{
					Death_Check = 1;
					StartCoroutine("Destroy_Terrorist");
				}
			}
			else if(PlayerPrefs.GetInt("MyGun") == 2)
			{
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount = HealthBar.fillAmount - 0.25f;
				StartCoroutine("Canvas_Disable_Coroutine");
				
				Ak_47 = Ak_47 - 1;
				if(Ak_47 == 0)
				{
					Death_Check = 1;
                    StartCoroutine("Destroy_Terrorist");
				}
			}
			else if(PlayerPrefs.GetInt("MyGun") == 3)
			{
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount = HealthBar.fillAmount - 0.5f;
				StartCoroutine("Canvas_Disable_Coroutine");
				
				Sniper = Sniper - 1;
				if(Sniper == 0)
				{
					Death_Check = 1;
					StartCoroutine("Destroy_Terrorist");
				}
			}
			else if(PlayerPrefs.GetInt("MyGun") == 4)
			{
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount = HealthBar.fillAmount - 0.2f;
				StartCoroutine("Canvas_Disable_Coroutine");
				
				Single_MachineGun = Single_MachineGun - 1;
				if(Single_MachineGun == 0)
				{
					Death_Check = 1;
					StartCoroutine("Destroy_Terrorist");
				}
			}
			else if(PlayerPrefs.GetInt("MyGun") == 5)
			{
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount = HealthBar.fillAmount - 0.5f;
				StartCoroutine("Canvas_Disable_Coroutine");
				
				FireGun = FireGun -1;
				if(FireGun == 0)
				{
					Death_Check = 1;
					StartCoroutine("Destroy_Terrorist");
				}
			}
			
			else if(PlayerPrefs.GetInt("MyGun") == 6)
			{
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount = HealthBar.fillAmount - 0.1f;
				StartCoroutine("Canvas_Disable_Coroutine");
				
				Double_MachineGun = Double_MachineGun - 1;
				if(Double_MachineGun == 0)
				{
					Death_Check = 1;
					StartCoroutine("Destroy_Terrorist");
				}
			}
			
			else if(PlayerPrefs.GetInt("MyGun") == 7)
			{
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount = HealthBar.fillAmount - 1f;
				StartCoroutine("Canvas_Disable_Coroutine");
				// RPG is not decremented, so this hit leads to death only when RPG is 0
				// beforehand.
				if(RPG == 0)
				{
					Death_Check = 1;
					StartCoroutine("Destroy_Terrorist");
				}
			}
			else if(PlayerPrefs.GetInt("MyGun") == 9)
			{
				GetComponentInChildren<Canvas>().enabled = true;
				HealthBar.fillAmount = HealthBar.fillAmount - 0.1f;
				StartCoroutine("Canvas_Disable_Coroutine");
				
				Stand_MachineGun = Stand_MachineGun - 1;
				if(Stand_MachineGun == 0)
				{
					Death_Check = 1;
					StartCoroutine("Destroy_Terrorist");
				}
			}
			
	    }
	}
	
	
	/// <summary>
	/// It halts the agent, plays the death animation and a hit sound, reports the kill to
	/// PlayAreaUIControl on CITY, then destroys this enemy 3 seconds later.
	/// </summary>
	IEnumerator Destroy_Terrorist()
    {	
	
		Agent.Stop();
		GetComponent<Animation>().Play("death");
		GameObject Go = GameObject.Find("ForSound");
		BGSound Script = Go.GetComponent<BGSound>();
		Script.ManHitPlay();
		
		GameObject Go1 = GameObject.Find("CITY");
		PlayAreaUIControl Script1 = Go1.GetComponent<PlayAreaUIControl>();
		Script1.Dockyard_Kill_Count();
		
		yield return new WaitForSeconds(3f);
		Destroy(gameObject);
    }
	/// <summary>
	/// A separate copy runs for each hit, so the earliest one hides the canvas 2.5 seconds after
	/// its hit, regardless of later hits.
	/// </summary>
	IEnumerator Canvas_Disable_Coroutine()
    {	
		yield return new WaitForSeconds(2.5f);
		GetComponentInChildren<Canvas>().enabled = false;
    }
	
	
	
	
	
}
