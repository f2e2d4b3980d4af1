/*
 * Moves the car along its local forward at Speed units per second.
 */
using UnityEngine;

public class Sniper_Level_4_Car_Script : MonoBehaviour
{
	public int Speed;


	void Start ()
	{
	
	}
	

	void Update ()
	{
		transform.Translate (Vector3.forward * Time.deltaTime * Speed);
	}
}
