/*
 * Plays the siren clip at the car's position on start, then re-invokes itself after each clip
 * length so the sound loops.
 */
using UnityEngine;

public class Sniper_Level_5_Police_Car : MonoBehaviour {

	public AudioClip Police_Car_Sound;

	// Use this for initialization
	void Start () {
		
		SoundPlay ();
	}
	
	public void SoundPlay() {
		
		float audioLength = Police_Car_Sound.length;
		AudioSource.PlayClipAtPoint(Police_Car_Sound, transform.position, 1f);
		Invoke("SoundPlay", audioLength);
	}
}
