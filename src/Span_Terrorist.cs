/*
 * Fills the map at scene start by instantiating five terrorist prefabs and six meeting-character
 * prefabs from Resources at fixed world positions. Each terrorist type also has a respawn
 * coroutine with its own counter that spawns one more copy per run until the cap is reached. Start
 * resets all counters to zero before spawning, so each scene load begins with a full respawn
 * allowance.
 */
using UnityEngine;
using System.Collections;

public class Span_Terrorist : MonoBehaviour {
	private int ReSpan_1;
	private int ReSpan_2;
	private int ReSpan_3;
	private int ReSpan_4;
	private int ReSpan_5;

	// Use this for initialization
	void Start () {
		ReSpan_1 = 0;
		ReSpan_2 = 0;
		ReSpan_3 = 0;
		ReSpan_4 = 0;
		ReSpan_5 = 0;
		Object.Instantiate (Resources.Load("Terrorist_1"), new Vector3(-286.8800f, -11.04400f, -85.01000f), Quaternion.identity);
		Object.Instantiate (Resources.Load("Terrorist_2"), new Vector3(-327.0590f, -18.12900f, -108.1400f), Quaternion.identity);
		Object.Instantiate (Resources.Load("Terrorist_3"), new Vector3(-305.5350f, -18.14900f, -71.51600f), Quaternion.identity);
		Object.Instantiate (Resources.Load("Terrorist_4"), new Vector3(-241.8340f, -18.16000f, -63.16400f), Quaternion.identity);
		Object.Instantiate (Resources.Load("Terrorist_5"), new Vector3(-252.7300f, -18.16000f, -99.81000f), Quaternion.identity);
		// The as-cast to GameObject gives access to transform, so each character can get its own
		// fixed yaw right after spawning.
		GameObject people1 = Instantiate (Resources.Load("meeting Character_1"), new Vector3(-258.38100f, -18.22844f, -77.41000f), Quaternion.identity) as GameObject;
		people1.transform.Rotate(0.00f,-50f,0f);
		GameObject people2 = Instantiate (Resources.Load("meeting Character_2"), new Vector3(-258.25000f, -18.22841f, -76.81000f), Quaternion.identity) as GameObject;
		people2.transform.Rotate(0.0f,280,0);
		GameObject people3 = Instantiate (Resources.Load("meeting Character_3"), new Vector3(-258.81000f, -18.22850f, -76.31000f), Quaternion.identity) as GameObject;
		people3.transform.Rotate(0.0f,180,0);
		GameObject people4 = Instantiate (Resources.Load("meeting Character_4"), new Vector3(-259.60000f, -18.22855f, -76.53000f), Quaternion.identity) as GameObject;
		people4.transform.Rotate(0.0f,120,0);
		GameObject people5 = Instantiate (Resources.Load("meeting Character_5"), new Vector3(-259.63000f, -18.22857f, -77.21722f), Quaternion.identity) as GameObject;
		people5.transform.Rotate(0.0f,60,0);
		GameObject people6 = Instantiate (Resources.Load("meeting Character_6"), new Vector3(-259.02480f, -18.22853f, -77.65400f), Quaternion.identity) as GameObject;
		people6.transform.Rotate(0.0f,0,0);

	}
	IEnumerator ReSpan_Terrorist_1()
	{
		// The check comes before the increment, so runs at counts 0 through 5 each spawn one copy
		// (six respawns) and the seventh run does nothing.
		if (ReSpan_1 <= 5) 
		{
			ReSpan_1 +=1;
			// A zero-second wait still yields, so the spawn happens on a later frame rather than
			// immediately.
			yield return new WaitForSeconds (0.0f);
			Object.Instantiate (Resources.Load("Terrorist_1"), new Vector3(-286.8800f, -11.04400f, -85.01000f), Quaternion.identity);

		}
			
	}
	IEnumerator ReSpan_Terrorist_2()
	{
		if (ReSpan_2 <= 5) 
		{
			ReSpan_2 +=1;
			yield return new WaitForSeconds (0.0f);
			// Respawn points for types 2 to 5 differ from their Start positions; only Terrorist_1
			// reuses its starting spot.
			Object.Instantiate (Resources.Load("Terrorist_2"), new Vector3(-237.0072f, -18.21135f, -67.21178f), Quaternion.identity);

		}
	}
	IEnumerator ReSpan_Terrorist_3()
	{
		if (ReSpan_3 <= 5) 
		{
			ReSpan_3 +=1;
			yield return new WaitForSeconds (0.0f);
			Object.Instantiate (Resources.Load("Terrorist_3"), new Vector3(-288.3071f, -18.21502f, -110.8427f), Quaternion.identity);

		}
	}
	IEnumerator ReSpan_Terrorist_4()
	{
		if (ReSpan_4 <= 5) 
		{
			ReSpan_4 += 1;
			yield return new WaitForSeconds (0.0f);
			Object.Instantiate (Resources.Load("Terrorist_4"), new Vector3(-283.0977f, -18.22224f, -54.8079f), Quaternion.identity);

		}
	}
	IEnumerator ReSpan_Terrorist_5()
	{
		if (ReSpan_5 <= 5) 
		{
			ReSpan_5 +=1;
			yield return new WaitForSeconds (0f);
			Object.Instantiate (Resources.Load("Terrorist_5"), new Vector3(-321.8060f, -18.23424f, -85.14347f), Quaternion.identity);

		}
	}
}
