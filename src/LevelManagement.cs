/*
 * When an object tagged "Player" enters this trigger, a level is picked at random and loaded after
 * a fade. Choices whose saved PlayerPrefs conditions fail are rerolled into the later options.
 * Each coroutine begins a fade on the Fading component of the "CITY" object, waits the seconds
 * that call returns, then loads its scene by name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelManagement : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			// Integer Random.Range excludes the upper bound, so number is 0, 1 or 2.
			int number = Random.Range (0,3);
			if (number == 0) {
				if (PlayerPrefs.GetFloat ("PunchPower") <= 0.15f) {
					// Coroutines are started by string name, so renaming a coroutine method breaks
					// its call without a compile error.
					StartCoroutine ("FightingLevel");
				} else {
					// Rerolling lets the checks below still pick a level in this same call, e.g.
					// PunchPower 0.5 with a roll of 0 becomes 1 or 2.
					number = Random.Range (1, 3);
				}
			}

			if(number == 1)
			{
				int number1 = Random.Range (0,3);
				if (number1 == 0) {
					if (PlayerPrefs.GetInt ("PISTOL_PURCHASE") == 1 && PlayerPrefs.GetInt ("PISTOL_AMO") > 0) {
						StartCoroutine ("Terrorist_PoliceMissile");
					} else {
						// The chain falls toward BigGun, which has no condition, so once number is
						// 1 some terrorist level always starts.
						number1 = Random.Range (1, 3);
					}
				}

				if (number1 == 1) {
					// At least one of pistol, AK-47 or RPG must be purchased (value 1) and have
					// ammo above 0.
					if ((PlayerPrefs.GetInt ("PISTOL_PURCHASE") == 1 && PlayerPrefs.GetInt ("PISTOL_AMO") > 0) || (PlayerPrefs.GetInt ("AK_47_PURCHASE") == 1 && PlayerPrefs.GetInt ("AK_47_AMO") > 0) || (PlayerPrefs.GetInt ("RPG_PURCHASE") == 1 && PlayerPrefs.GetInt ("RPG_AMO") > 0)) {
						StartCoroutine ("Terrorist_terrorist");
					} else {
						number1 = Random.Range (2, 3);
					}
				}

				if (number1 == 2) {
					StartCoroutine ("Terrorist_BigGun");
				}
			}

			if(number == 2)
			{
				StartCoroutine ("CarLevel");
			}
		}
		
	}

	IEnumerator FightingLevel()
	{

		// The returned fade duration sets the wait, so the scene loads only after the fade has
		// run.
		float fadeTime = GameObject.Find("CITY").GetComponent<Fading>().BeginFade(1);
		yield return new WaitForSeconds(fadeTime);
         Application.LoadLevel ("Fighter");
	}
	IEnumerator Terrorist_PoliceMissile()
	{

		float fadeTime = GameObject.Find("CITY").GetComponent<Fading>().BeginFade(1);
		yield return new WaitForSeconds(fadeTime);
		Application.LoadLevel ("PoliceMissile");
	}
	IEnumerator Terrorist_BigGun()
	{

		float fadeTime = GameObject.Find("CITY").GetComponent<Fading>().BeginFade(1);
		yield return new WaitForSeconds(fadeTime);
		Application.LoadLevel ("TerroristBigGun");
	}
	IEnumerator Terrorist_terrorist()
	{

		float fadeTime = GameObject.Find("CITY").GetComponent<Fading>().BeginFade(1);
		yield return new WaitForSeconds(fadeTime);
		Application.LoadLevel ("Terrorist");
	}
    IEnumerator CarLevel()
    {

        float fadeTime = GameObject.Find("CITY").GetComponent<Fading>().BeginFade(1);
        yield return new WaitForSeconds(fadeTime);
        Application.LoadLevel("CarLevel");
    }

   IEnumerator SniperLevel()
    {

        float fadeTime = GameObject.Find("CITY").GetComponent<Fading>().BeginFade(1);
        yield return new WaitForSeconds(fadeTime);
        Application.LoadLevel("SniperLevel");
    }
}
