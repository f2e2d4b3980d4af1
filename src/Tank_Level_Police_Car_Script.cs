/*
 * Keeps AAG hidden until an object tagged "RPG" hits this car, then shows it.
 */
using UnityEngine;

public class Tank_Level_Police_Car_Script : MonoBehaviour
{
	private Transform Player;
	private float PlayerDistance;
	private float First_Car_Speed;
	private float Second_Car_Speed;
	public GameObject Police_Point_1;
	public GameObject Police_Point_2;

	public GameObject	AAG;
	private bool TankFire_Check=true;
	// Use this for initialization
	void Start () {
		AAG.SetActive(false);
		// Every time this object starts, the saved "Final" and "Final_2" keys are reset to zero.
		PlayerPrefs.SetInt("Final",0);
		PlayerPrefs.SetInt("Final_2",0);
	}
	
	void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag=="RPG")
		{
			TankFire_Check=false;
			AAG.SetActive(true);

		}
	}
	
	
	
}
