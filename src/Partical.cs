/*
 * Spawns the metal hit effect wherever a metal or PlayerCar-tagged collider enters this trigger,
 * and destroys the effect two seconds later.
 */
using UnityEngine;

public class Partical : MonoBehaviour {

	public GameObject Dust_Effect;
	public GameObject Khada_Effect;
	public GameObject Metal_Effect;
	public GameObject Wood_Effect;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	
	void OnTriggerEnter(Collider col)
	{
		
		
		if (col.transform.tag == "metal" || col.transform.tag == "PlayerCar") {
			
			// Placed at the other object's pivot, not at the contact point.
			GameObject Partical = Instantiate(Metal_Effect,col.transform.position, Quaternion.identity) as GameObject;
			
			Destroy(Partical, 2f);
		}
		
		
		
		
	}
	
	
}
