/*
 * Makes a spinning pickup that adds 100 to both Total_Money and Coin when a Player-tagged collider
 * enters it, and destroys itself when that collider leaves.
 */
using UnityEngine;

public class MoneyTrigger : MonoBehaviour {

	void Update () {
		// Turns 2 degrees per frame, so the spin speed follows the frame rate.
		transform.Rotate (0, 2, 0);
	}

	public void OnTriggerEnter (Collider col) {
		if (col.gameObject.tag == "Player") {

			PlayerPrefs.SetInt ("Total_Money", PlayerPrefs.GetInt ("Total_Money") + 100);
			PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") + 100);
		}
	}
	public void OnTriggerExit (Collider col) {
		if (col.gameObject.tag == "Player") {
			Destroy ( gameObject );
		}
	}
}
