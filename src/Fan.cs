/*
 * Breaks once when hit: it marks the main fan on its DriveMe, spawns a wing piece removed after 5
 * s, and hides itself.
 */
using UnityEngine;

public class Fan : MonoBehaviour {
	public DriveMe DM;
	public int Imain;
	public int Check=0;
	public GameObject Wings;
	public void ItsMe(){
	
		if (Check == 0) {
			Check = 1;
			if (Imain == 1)

				DM.IsMainFan = true;
			GameObject G=Instantiate (Wings, transform.position, transform.rotation) as GameObject;
			Destroy (G, 5f);
			gameObject.SetActive (false);
		}
	}
}
