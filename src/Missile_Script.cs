/*
 * Drives a fired missile forward with rising speed and steers it by device tilt. On any collision
 * it spawns a timed explosion, plays a blast sound, freezes and hides itself, lowers Total_Missile
 * on the player's Run_Bullet, and destroys itself two seconds later. Passing a "Location" trigger
 * reports a kill to PlayAreaUIControl on "CITY".
 */
using UnityEngine;

public class Missile_Script : MonoBehaviour {
	public GameObject explosion;
	private float Speed = 1;
	private int BlastCheck;
	// Use this for initialization
	void Start () {
		BlastCheck = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
		// BlastCheck is set to 1 on collision, which stops both movement and steering for the
		// missile's last two seconds.
		if(BlastCheck == 0)
		{
			// Speed grows by 0.5 per frame, not per second, so from 1 it reaches the cap of 10
			// after 18 frames.
			Speed = Speed + 0.5f;
			if(Speed >= 10)
			{
				Speed = 10;
			}		
			transform.Translate (Vector3.forward * Time.deltaTime * Speed); //Ball ko aagey bazney kay liye

			float X_Trem = Input.acceleration.x ;
			float X = X_Trem * 1f;
			float Y_Trem = (Input.acceleration.y );
			float Y = Y_Trem * (-1f);
			// Tilt x turns the missile around its y axis and negated tilt y pitches it, applied as
			// degrees each frame.
			transform.Rotate (Y, X , 0);
			
		}

	}
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Location") {
			GameObject Go = GameObject.Find ("CITY");
			PlayAreaUIControl Script = Go.GetComponent<PlayAreaUIControl> ();
			Script.Vehicle_KIll_Count ();
		}
	}
	void OnCollisionEnter(Collision collision)
	{
		BlastCheck = 1;
		Speed = 0;
		GameObject Blast_Explosion = Instantiate(explosion, transform.position, transform.rotation) as GameObject;;
		Destroy (Blast_Explosion, 3f);
		
		GameObject obj = GameObject.Find ("ForSound");
		
		if (obj)
			obj.GetComponent<BGSound>().RPG_Blast_Sound_Effect();
		
		// Freezing every axis keeps the hidden missile from moving during its remaining two
		// seconds.
		GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
		
		GameObject Go = GameObject.Find ("Main_Player/SpawnPoint");
		Run_Bullet Script = Go.GetComponent<Run_Bullet> ();
		// Each collision callback lowers Total_Missile by one.
		Script.Total_Missile = Script.Total_Missile -1;
		
		gameObject.GetComponent<Renderer> ().enabled = false;
		(gameObject.GetComponent<CapsuleCollider>()).enabled = false;
		
		GameObject Effect = transform.Find("Afterburner").gameObject;
		Effect.SetActive (false);
		Destroy (gameObject, 2f);
	}
}
