/*
 * Sets up endless mode: it forces "MyGun" to 9, removes every "Enemy"-tagged object, hides the
 * joystick and spawns one of each of five enemy prefabs. Spawn points lie on a half circle of
 * radius 25 around this object. Enemies call the matching ReSpan coroutine when they die, which
 * keeps one of each in play.
 */
using UnityEngine;
using System.Collections;

public class Span : MonoBehaviour
{
	public GameObject Joystick;
	public int numObjects = 10;

	 void Start()
	{
		
		PlayerPrefs.SetInt ("MyGun", 9);
		GameObject[] Enemy =GameObject.FindGameObjectsWithTag("Enemy");     
		foreach(GameObject target in Enemy){
			Destroy(target);
		}
		Joystick.SetActive(false);
		StartCoroutine("ReSpan_EndLess_Terrorist_1");
		StartCoroutine("ReSpan_EndLess_Terrorist_2");
		StartCoroutine("ReSpan_EndLess_Terrorist_3");
		StartCoroutine("ReSpan_EndLess_Terrorist_4");
		StartCoroutine("ReSpan_EndLess_Terrorist_5");
		
	}
	
	/// <summary>
	/// The angle runs from -180 to 0 degrees, so the sine is never positive and points fall on the
	/// half circle at or below center.x. For example, -90 gives (center.x-25, center.y, center.z),
	/// and 0 gives (center.x, center.y, center.z+25).
	/// </summary>
	Vector3 RandomCircle ( Vector3 center ,   float   radius  ){
		float ang = Random.value * -180;
		
		Vector3 pos;
		pos.x = center.x + radius * Mathf.Sin(ang * Mathf.Deg2Rad);
		pos.y = center.y;
		pos.z = center.z + radius * Mathf.Cos(ang * Mathf.Deg2Rad);
		
		return  pos;
	}
	
	IEnumerator ReSpan_EndLess_Terrorist_1()
	{
		Vector3 center = transform.position;
		Vector3 pos = RandomCircle(center, 25);
		// The spawned enemy faces the center of the circle.
		Quaternion rot = Quaternion.FromToRotation(Vector3.forward, center - pos);
		Instantiate( Resources.Load("End_Less_Terrorist_1"), pos, rot);
		yield return new WaitForSeconds(0);
	} 
	
	IEnumerator ReSpan_EndLess_Terrorist_2()
	{
		
		Vector3 center = transform.position;
		Vector3 pos = RandomCircle(center, 25);
		Quaternion rot = Quaternion.FromToRotation(Vector3.forward, center - pos);
		Instantiate( Resources.Load("End_Less_Terrorist_2"), pos, rot);
		yield return new WaitForSeconds(0);
	} 
	
	IEnumerator ReSpan_EndLess_Terrorist_3()
	{
		Vector3 center = transform.position;
		Vector3 pos = RandomCircle(center, 25);
		Quaternion rot = Quaternion.FromToRotation(Vector3.forward, center - pos);
		// Variants 3 and 5 instantiate only after the yield, so they appear a frame later than the
		// others.
		yield return new WaitForSeconds(0);
		Instantiate( Resources.Load("End_Less_Terrorist_3"), pos, rot);
	} 
	
	IEnumerator ReSpan_EndLess_Terrorist_4()
	{
		Vector3 center = transform.position;
		Vector3 pos = RandomCircle(center, 25);
		Quaternion rot = Quaternion.FromToRotation(Vector3.forward, center - pos);
		Instantiate( Resources.Load("End_Less_Terrorist_4"), pos, rot);
		yield return new WaitForSeconds(0);
	} 
	
	IEnumerator ReSpan_EndLess_Terrorist_5()
	{
		Vector3 center = transform.position;
		Vector3 pos = RandomCircle(center, 25);
		Quaternion rot = Quaternion.FromToRotation(Vector3.forward, center - pos);
		yield return new WaitForSeconds(0);
		Instantiate( Resources.Load("End_Less_Terrorist_5"), pos, rot);
	} 

	
	/// <summary>
	/// After 180 seconds it spawns the "flying tank" prefab at a fixed world position with no
	/// rotation.
	/// </summary>
	IEnumerator Tank_Span()
	{
		yield return new WaitForSeconds(180);
		
		
		GameObject AA2 =Instantiate(Resources.Load("flying tank"), new Vector3(-339.2833f, -15.92f, -93.6f), Quaternion.identity) as GameObject;
	}
}
