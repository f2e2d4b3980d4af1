/*
 * On any collision, spawns the explosion prefab at this position for three seconds, plays the
 * blast sound through BGSound on "ForSound", and destroys this projectile.
 */
using UnityEngine;

public class Tank_TopGolo_Script : MonoBehaviour {
	private GameObject Car_With_Player ;
	public GameObject explosion;
	void OnCollisionEnter(Collision collision)
	{
		GameObject Blast_Explosion = Instantiate(explosion, transform.position, transform.rotation) as GameObject;;
		Destroy (Blast_Explosion, 3f);
		
		GameObject obj = GameObject.Find ("ForSound");
		BGSound Script = obj.GetComponent<BGSound>();
		Script.RPG_Blast_Sound_Effect();
		Destroy (gameObject);
	}
}
