/*
 * Loads BossRescue while the BossRescue pref is 0, otherwise loads Main.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour {

	void Start () {

		if (PlayerPrefs.GetInt ("BossRescue") == 0) {
			Application.LoadLevel ("BossRescue");
		}
		else {
			Application.LoadLevel ("Main");
		}
	}
}
