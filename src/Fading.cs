/*
 * Screen fade on the CITY object. alpha is the cover over the screen, 1 black and 0 clear; Update
 * moves it by fadeDir at fadeSpeed per second and keeps it within 0..1. A scene starts black and
 * fades in. BeginFade(1) starts a fade out and returns the seconds it takes, which the mission
 * scripts wait before loading the next scene.
 */
using UnityEngine;

public class Fading : MonoBehaviour {

	public float fadeSpeed = 0.8f;

	public float alpha = 1.0f;
	/// <summary>
	/// -1 fades in, 1 fades out.
	/// </summary>
	public int fadeDir = -1;

	void Update () {
		alpha += fadeDir * fadeSpeed * Time.deltaTime;
		alpha = Mathf.Clamp01 (alpha);
	}

	public float BeginFade (int direction) {
		fadeDir = direction;
		// A full fade covers alpha 0..1 at fadeSpeed per second.
		return 1.0f / fadeSpeed;
	}
}
