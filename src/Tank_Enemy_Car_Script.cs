/*
 * Keeps AAG hidden until something tagged "RPG" collides with this object, then shows it.
 */
using UnityEngine;

public class Tank_Enemy_Car_Script : MonoBehaviour {

	public GameObject	AAG;
	private bool TankFire_Check=true;
	// Use this for initialization
	void Start () {
	
		AAG.SetActive(false);
	}
	
	void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag=="RPG")
		{
			TankFire_Check=false;
			AAG.SetActive(true);

		}
	}
}
