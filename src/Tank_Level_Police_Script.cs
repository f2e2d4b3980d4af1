/*
 * Makes a police officer face the player and shoot at them. It targets the "PlayerCar" object
 * within 30 units when one exists, and otherwise the "Player" object within 20 units. Fire_Time
 * acts as a shot flag: Terrorist_Fire sets it and clears it 2 s later. FireTime also clears it
 * every second from 5 s on, so shots can come sooner than that. Death_Check, set here by bullets
 * or by the explosion script, stops both aiming and firing.
 */
using System.Collections;
using UnityEngine;

public class Tank_Level_Police_Script : MonoBehaviour
{
	private Transform Player;
	private float PlayerDistance;
	public Transform Fire_Pos;
	public int Death_Check;
	private int Fire_Time;
	
	private int Speed = 100;

	// Use this for initialization
	void Start ()
	{
		Death_Check = 0;
		// FireTime runs every second from 5 s on, so the first shot waits until then only if
		// Fire_Time has already been set.
		InvokeRepeating("FireTime", 5f, 1f);
	}
	void FireTime()
	{
		Fire_Time=0;
	}
	// Update is called once per frame
	void Update () {
		GameObject PlayerCar= GameObject.FindGameObjectWithTag("PlayerCar");
		
		if(PlayerCar)
		{
			Player = GameObject.FindWithTag("PlayerCar").transform;

			PlayerDistance = Vector3.Distance(Player.position, transform.position);

			if(Death_Check==0)
			{
				Vector3 targetPos = Player.position;
		        // Flattening the height keeps the officer upright while it turns.
		        targetPos.y = transform.position.y;
		        transform.LookAt(targetPos);
			}
			
			if(Fire_Time ==0 && Death_Check ==0 && PlayerDistance <30 && !GetComponent<Animation>().IsPlaying("death") )
			{
				StartCoroutine("Terrorist_Fire");
			}

		}

		else
		{
			Player = GameObject.FindWithTag("Player").transform;

			PlayerDistance = Vector3.Distance(Player.position, transform.position);


          if(PlayerDistance < 20f && Fire_Time ==0 && Death_Check ==0 && !GetComponent<Animation>().IsPlaying("death"))
        {

			StartCoroutine("Terrorist_Fire");

			GetComponent<Animation>().CrossFade("pistol");

			
         }
		
			if(Death_Check==0)
			{
           Vector3 targetPos = Player.position;
           targetPos.y = transform.position.y;
           transform.LookAt(targetPos);
			}
		}
	}
	
		
		 
		 IEnumerator Terrorist_Fire()
    {
		GameObject Go = GameObject.Find("ForSound");
						BGSound Script = Go.GetComponent<BGSound>();
						Script.Pistol_Sound_Effect();
		
		GetComponent<Animation>().CrossFade("pistol");
		
		// The bullet is pushed forward with a force of Speed and removed after 3 s whether it hits
		// anything or not.
		GameObject tt = Instantiate(Resources.Load("Terrorist_Bullet"), Fire_Pos.transform.position, Fire_Pos.transform.rotation) as GameObject;
		
		tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * Speed);
		
		Destroy(tt.gameObject,3);
		Fire_Time = 1;
			yield return new WaitForSeconds(2f);
		Fire_Time=0;

    }
	void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag=="Bullet")
		{
			Death_Check=1;
			StartCoroutine("Destroy_Mafia");
			Destroy(other.gameObject);
		}
		
		if (other.gameObject.tag=="PlayerCar" && Death_Check==0) 
		{
			// This path leaves Death_Check at zero, so the officer goes on aiming after the death
			// animation. The child canvas is shown only for the length of that clip.
			GetComponentInChildren<Canvas>().enabled = true;
			
			GetComponent<Animation>().Play("death");

			StartCoroutine("Canvas_Disable_Coroutine");
		}
	}
	
	IEnumerator Canvas_Disable_Coroutine()
    {
        yield return new WaitForSeconds(GetComponent<Animation>()["death"].clip.length);
		GetComponentInChildren<Canvas>().enabled = false;

    }
	
	IEnumerator  Destroy_Mafia()
    	{
						GameObject Go = GameObject.Find("ForSound");
						BGSound Script = Go.GetComponent<BGSound>();
						Script.ManHitPlay();
			
			GetComponent<Animation>().Play("death");
						// The body is kept for 10 s so the death animation stays visible before
						// the object is removed.
						yield return new WaitForSeconds(10f);
						Destroy(this.gameObject);
		}
}
