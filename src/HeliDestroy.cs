/*
 * Counts trigger hits from objects tagged "RPG"; the second hit spawns the "Explosion Rocket"
 * resource and destroys this object.
 */
using UnityEngine;

public class HeliDestroy : MonoBehaviour {

	private int i;
	
	public HeliDestroy()
	{
	}

	public void OnTriggerEnter(Collider col) { 
		
		if (col.gameObject.tag == "RPG") { 
			i +=1;
			if(i==2){
				
				Instantiate(Resources.Load("Explosion Rocket"),transform.position,transform.rotation);
				Destroy(gameObject);
				i = 0;
			}
		}
		
	}

}
