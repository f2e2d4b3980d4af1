/*
 * Runs one explosion as soon as the object starts. It finds every collider within explosionRadius
 * and pushes any rigidbody outward. By tag, it plays death animations, retags victims, plays hit
 * sounds through the ForSound object, or damages the player. It then briefly emits particles and
 * removes itself, either after the audio clip's length or after explosionTimeout.
 */
using UnityEngine;
using System.Collections;

public class Enemy_Explosion_Script : MonoBehaviour {

	public AudioClip[] explosionSounds;
	public float explosionRadius = 10.0f;
	public float explosionPower = 100000.0f;
	public float explosionDamage = 100.0f;
	public float explosionTimeout = 3.0f;
	public bool destryObject = true;

	IEnumerator Start()
	{		
		
		
		
		Vector3 explosionPosition = transform.position;
		Collider[] colliders = Physics.OverlapSphere(explosionPosition, explosionRadius);
		
		
		
		
		foreach (Collider hit in colliders) {
			Vector3 closestPoint = hit.ClosestPointOnBounds(explosionPosition);
			
			
			
			float distance = Vector3.Distance(closestPoint, explosionPosition);
			
			
			float hitPoints = 1.0f - Mathf.Clamp01(distance / explosionRadius);
			hitPoints *= explosionDamage;
			
		}
		
		
		colliders = Physics.OverlapSphere(explosionPosition, explosionRadius);
		foreach (Collider hit in colliders) {
			
			if (hit.GetComponent<Rigidbody>())
				
			{
				
				// An upwards modifier of 3 shifts the apparent explosion point, so bodies are
				// lifted as well as pushed out, with force fading over explosionRadius.
				hit.GetComponent<Rigidbody>().AddExplosionForce(explosionPower, explosionPosition, explosionRadius, 3.0f);
				
			}
			
			if (hit.gameObject.tag == "girlcitizen") 
			{
				hit.gameObject.GetComponent <Animation>().Play ("death");
				// Clearing the tag means later explosions match none of these branches for this
				// object, so its death animation and sound are not replayed.
				hit.gameObject.transform.tag = "Untagged";
				GameObject sound = GameObject.Find("ForSound");
				if(sound)
				{
					sound.GetComponent <BGSound>().GirlHitPlay();
				}
				
			}
			
			else if (hit.gameObject.tag == "policecitizen") 
			{
				hit.gameObject.GetComponent <Animation>().Play ("death");
				hit.gameObject.transform.tag = "Untagged";
				GameObject sound = GameObject.Find("ForSound");
				if(sound)
				{
					sound.GetComponent <BGSound>().ManHitPlay();
				}
				
			}
			
			else if (hit.gameObject.tag == "herocitizen")	
			{
				hit.gameObject.GetComponent <Animation>().Play ("death");
				hit.gameObject.transform.tag = "Untagged";
				GameObject sound = GameObject.Find("ForSound");
				if(sound)
				{
					sound.GetComponent <BGSound>().ManHitPlay();
				}
				
			}
			
			
			else if (hit.gameObject.tag == "maleredzombie")	
			{
				hit.gameObject.GetComponent <Animation>().Play ("death");
				
				GameObject sound = GameObject.Find("ForSound");
				if(sound)
				{
					sound.GetComponent <BGSound>().ManHitPlay();
				}
				
			}
			
			
			else if (hit.gameObject.tag == "police") 
			{
				hit.gameObject.GetComponent <Animation>().Play ("death");
				hit.gameObject.transform.tag = "Untagged";
				// Sets Death_Check to 1 on the police component, which GetComponent must find on
				// the hit object.
				hit.gameObject.GetComponent<Tank_Level_Police_Script> ().Death_Check =1;
				GameObject sound = GameObject.Find("ForSound");
				if(sound)
				{
					sound.GetComponent <BGSound>().ManHitPlay();
				}
				
			}
			
			else if (hit.gameObject.tag == "AICar") 
			{
				hit.gameObject.transform.tag = "Untagged";
			}
			
			else if (hit.gameObject.tag == "Player") 
			{
				// Damage goes to the object named Main_Player, not necessarily the collider that
				// matched; 10 is applied once per Player-tagged collider in range.
				GameObject Go  = GameObject.Find("Main_Player");
				
				PlayerDamage Script = Go.GetComponent <PlayerDamage> () ;
				
				Script.TakeDamage (10f);
				
				
			}
			
			
		}
		
		
		
		if(GetComponent<ParticleEmitter>())
		{
			
			
			
			GetComponent<ParticleEmitter>().emit = true;
			
			
			
			yield return new WaitForSeconds(0.5f);
			
			GetComponent<ParticleEmitter>().emit = false;
			
			
			
		}
		
		if (GetComponent<AudioSource>() && explosionSounds.Length > 0)
			
		{
			
			
			
			
			
			// With an AudioSource and a non-empty explosionSounds, the wait uses the source's
			// current clip length, and the object is then destroyed regardless of destryObject.
			yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
			
			
			
			Destroy(gameObject);
			
		}
		
		else if (destryObject)
			
		{
			
			
			
			Destroy(gameObject, explosionTimeout);
			
		}
		
		
		
	}
	
	/// <summary>
	/// Waits 0.4 seconds, then applies a unit-magnitude force pointing from this object toward the
	/// body, at this object's position.
	/// </summary>
	public IEnumerator ApplyForce(Rigidbody body)
	{
		yield return new WaitForSeconds(0.4f);
		
		Vector3 direction = body.transform.position - transform.position;
		body.AddForceAtPosition(direction.normalized,
		                        transform.position);
	}
}
