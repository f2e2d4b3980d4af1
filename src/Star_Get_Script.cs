/*
 * Spins a star pickup; when the Player touches it, it adds one to the saved "Star" count, plays a
 * sound through BGSound on "ForSound", and destroys itself.
 */
using UnityEngine;

public class Star_Get_Script : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		transform.Rotate(new Vector3(0,Time.deltaTime*20,0));
	}

	public void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player") {
			PlayerPrefs.SetInt("Star",PlayerPrefs.GetInt("Star")+1);
			GameObject Blood_get_Sound = GameObject.Find ("ForSound");
			BGSound go_get_Sound = Blood_get_Sound.GetComponent<BGSound>();
			go_get_Sound.Blood_Get_Sound_Effect();
			Destroy (gameObject);
		}

	}

}
