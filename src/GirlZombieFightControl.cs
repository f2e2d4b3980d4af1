/*
 * Holds a girl zombie's health and mirrors it on a scrollbar whose size is health as a fraction of
 * 100.
 */
using UnityEngine;
using UnityEngine.UI;

public class GirlZombieFightControl : MonoBehaviour {

	public Scrollbar girlZombieHealthBar;

	string girlZombie;
	private string MyName;

	public float GirlZombieHealth = 100.0f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	

	}


	public void GirlZombieTakeDamage(float amount){
		GirlZombieHealth -= amount;
		// The bar is set before clamping; 100 minus 30 gives size 0.7.
		girlZombieHealthBar.size = GirlZombieHealth / 100;
		if(GirlZombieHealth < 0){
			GirlZombieHealth = 0;
		}else if(GirlZombieHealth > 100){
			GirlZombieHealth = 100;
		}
	}

}
