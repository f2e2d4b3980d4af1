/*
 * Blasts everything within explosionRadius as soon as the object spawns. Rigidbodies get pushed,
 * and tagged pedestrians, police and cars are killed or counted through the Tank_Level_UI_Control
 * on the "CITY" object. Each counted hit also adds 2 to the saved "Total_Money" and plays a hit
 * sound through the BGSound on "ForSound". After that it runs the particle burst and destroys
 * itself, either after the audio clip or after explosionTimeout.
 */
using UnityEngine;
using System.Collections;

public class Tank_Level_Explosion_Script : MonoBehaviour {

	
	public AudioClip[] explosionSounds;
	public float explosionRadius = 10f;
	public float explosionPower = 100000f;
	public float explosionDamage = 100f;
	public float explosionTimeout  = 3f;
	public bool destryObject = true;
	
	IEnumerator Start  () 
	{
		Vector3 explosionPosition = transform.position;
		Collider[] colliders = Physics.OverlapSphere(explosionPosition, explosionRadius);
		foreach (Collider hit in colliders)
		{
			Vector3 closestPoint = hit.ClosestPointOnBounds(explosionPosition);
			float distance = Vector3.Distance(closestPoint, explosionPosition);
			float hitPoints = 1f - Mathf.Clamp01(distance/ explosionRadius);
			hitPoints *= explosionDamage;
			
		}
		// recalc force field objects....
		colliders = Physics.OverlapSphere(explosionPosition, explosionRadius);
		foreach (Collider hit in colliders)
		{
			if (hit.GetComponent<Rigidbody>())
			{
				// The final argument of 3 is the upwards modifier, so objects are lifted as well
				// as pushed out, with less force the farther they are from the centre.
				hit.GetComponent<Rigidbody>().AddExplosionForce(explosionPower, explosionPosition, explosionRadius, 3.0F);
			}
			//Hit Girl Citizen
			if(hit.gameObject.tag == "girlcitizen")
			{
				hit.gameObject.GetComponent<Animation>().Play("death");
				// Retagging stops a later overlapping explosion from matching this body again, so
				// it is counted and paid for only once.
				hit.gameObject.transform.tag = "Untagged";
				GameObject Go= GameObject.Find("CITY");
				Tank_Level_UI_Control Script = Go.GetComponent<Tank_Level_UI_Control>();
				Script.Total_Citizen_Kill_Count();
					PlayerPrefs.SetInt ("Total_Money",PlayerPrefs.GetInt ("Total_Money")+2);
					
					GameObject sound= GameObject.Find("ForSound");
					BGSound bs = sound.GetComponent<BGSound>();
					bs.GirlHitPlay();
			}
			//Hit Police Citizen
			else if(hit.gameObject.tag == "policecitizen")
			{
				hit.gameObject.GetComponent<Animation>().Play("death");
				hit.gameObject.transform.tag = "Untagged";
				GameObject Go= GameObject.Find("CITY");
				Tank_Level_UI_Control Script = Go.GetComponent<Tank_Level_UI_Control>();
				Script.Total_Citizen_Kill_Count();
					PlayerPrefs.SetInt ("Total_Money",PlayerPrefs.GetInt ("Total_Money")+2);
					
					GameObject sound= GameObject.Find("ForSound");
					BGSound bs = sound.GetComponent<BGSound>();
					bs.ManHitPlay();
			}
			//Hit Man Citizen
			else if(hit.gameObject.tag == "herocitizen")
			{
				hit.gameObject.GetComponent<Animation>().Play("death");
				hit.gameObject.transform.tag = "Untagged";
				GameObject Go= GameObject.Find("CITY");
				Tank_Level_UI_Control Script = Go.GetComponent<Tank_Level_UI_Control>();
				Script.Total_Citizen_Kill_Count();
					PlayerPrefs.SetInt ("Total_Money",PlayerPrefs.GetInt ("Total_Money")+2);
					
					GameObject sound= GameObject.Find("ForSound");
					BGSound bs = sound.GetComponent<BGSound>();
					bs.ManHitPlay();
			}
			//Zombie Hit Sound Play
			else if(hit.gameObject.tag == "maleredzombie")
			{
				// Zombies keep their tag and add no count or money, so each explosion that reaches
				// them replays the death animation and sound.
				hit.gameObject.GetComponent<Animation>().Play("death");	
					GameObject sound= GameObject.Find("ForSound");
					BGSound bs = sound.GetComponent<BGSound>();
					bs.ManHitPlay();
			}
			//Police Death Check
			else if(hit.gameObject.tag == "police")
			{
				hit.gameObject.GetComponent<Animation>().Play("death");
				hit.gameObject.transform.tag = "Untagged";
				GameObject Go= GameObject.Find("CITY");
				Tank_Level_UI_Control Script = Go.GetComponent<Tank_Level_UI_Control>();
				Script.Total_Citizen_Kill_Count();
					PlayerPrefs.SetInt ("Total_Money",PlayerPrefs.GetInt ("Total_Money")+2);
					// Setting Death_Check stops the police script from turning toward the player
					// and firing.
					hit.gameObject.GetComponent<Tank_Level_Police_Script>().Death_Check=1;
					
					GameObject sound= GameObject.Find("ForSound");
					BGSound bs = sound.GetComponent<BGSound>();
					bs.ManHitPlay();
			}
			//Damage AI Players
			else if(hit.gameObject.tag == "AICar")
			{
				// Cars get no animation or sound; retagging again keeps one car from being counted
				// twice.
				hit.gameObject.transform.tag = "Untagged";
					PlayerPrefs.SetInt ("Total_Money",PlayerPrefs.GetInt ("Total_Money")+2);
					GameObject Go= GameObject.Find("CITY");
				Tank_Level_UI_Control Script = Go.GetComponent<Tank_Level_UI_Control>();
				Script.Total_Car_Destroy_Count();
			}
		}

		if (GetComponent<ParticleEmitter>()) 
		{
			// The emitter runs for half a second and is then switched off, so the burst has a
			// fixed length.
			GetComponent<ParticleEmitter>().emit = true;

			yield return new WaitForSeconds(0.5f);

			GetComponent<ParticleEmitter>().emit = false;
		}

		// When a sound applies, the object stays until the AudioSource's current clip has played
		// through and is then destroyed, whatever destryObject says.
		if (GetComponent<AudioSource>()&& explosionSounds.Length > 0)
		{
			yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);

			Destroy(gameObject);
		}
		else if(destryObject)
		{
			Destroy(gameObject, explosionTimeout);
		}
		
	}
		
	/// <summary>
	/// Waits 0.4 s, then applies a unit-length push directed from the explosion toward the body, at
	/// the explosion's position.
	/// </summary>
	public IEnumerator ApplyForce(Rigidbody body)
	{
		yield return new WaitForSeconds(0.4f);
		Vector3 direction = body.transform.position - transform.position;
		body.AddForceAtPosition(direction.normalized, transform.position);
	}
}
