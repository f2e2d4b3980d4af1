/*
 * Drives a police car along one of three waypoint paths, chosen by PoliceCar. Start gathers the
 * path's child transforms once. Each frame, Update turns the car toward the current point, moves
 * it forward and advances the index once the car is within 1 unit. At the end of the path the car
 * stops and spawns one police prefab at a fixed spot for its path number.
 */
using UnityEngine;
using System.Collections.Generic;

public class Sniper_Level_2_Police_Car_Script : MonoBehaviour
{
	private Transform Player;
	private float PlayerDistance;
	public float Speed;
	public NavMeshAgent Agent;
	public float Distance;
	List<Transform> path;
	/// <summary>
	/// Starts at 1 because GetComponentsInChildren returns the path group's own transform first, at
	/// index 0, so driving begins at the first child waypoint.
	/// </summary>
	private int Corrent_Point = 1;
	public Transform pathGroup;
	public AudioClip Police_Car_Sound;
	private Transform Harry;
	private float HarryDistance;
	private int OnlyForOne;
	public int PoliceCar;



	void Start ()
	{
		// For PoliceCar values other than 1, 2 or 3, pathGroup must already be set in the
		// Inspector.
		if (PoliceCar == 1) {
			GameObject pg = GameObject.Find("Level_2 Police Car Path 1");
			pathGroup = pg.transform;	
		}
		else if (PoliceCar == 2) {
			GameObject pg = GameObject.Find("Level_2 Police Car Path 2");
			pathGroup = pg.transform;
		}
		else if (PoliceCar == 3) {
			GameObject pg = GameObject.Find("Level_2 Police Car Path 3");
			pathGroup = pg.transform;
		}
		Transform[] pathTransforms = pathGroup.GetComponentsInChildren<Transform>();
		path = new List<Transform>();
		for(int i = 0; i < pathTransforms.Length; i++)
		{
			if(pathTransforms[i] != transform)
			{
				path.Add(pathTransforms[i]);
			}
		}

	}
	/// <summary>
	/// Plays the clip once at the car and schedules itself again after the clip's length, so once
	/// called it repeats back to back.
	/// </summary>
	public void SoundPlay()
	{
		float t = Police_Car_Sound.length;
		AudioSource.PlayClipAtPoint(Police_Car_Sound, transform.position, 1f);
		Invoke("SoundPlay",t);
	}

	void Update ()
	{
		// Past the last point the index is clamped and the car stops. Clearing PoliceCar means
		// later frames that land here again spawn nothing.
		if(Corrent_Point >= path.Count)
		{
			Corrent_Point = path.Count - 1;
			Speed = 0;
			if (this.PoliceCar == 1) {
				this.PoliceCar = 0;
				Instantiate (Resources.Load ("Sniper Level 2/Sniper_Level_2_Car_Police"), new Vector3 (-489.18f, -18.14153f, 286.75f), Quaternion.identity);	
			}
			else if (this.PoliceCar == 2) {
				this.PoliceCar = 0;
				Instantiate (Resources.Load ("Sniper Level 2/Sniper_Level_2_Car_Police"), new Vector3 (-486.51f, -18.14187f, 286.75f), Quaternion.identity);	
			}
			else if (this.PoliceCar == 3) {
				this.PoliceCar = 0;
				Instantiate (Resources.Load ("Sniper Level 2/Sniper_Level_2_Car_Police"), new Vector3 (-484.86f, -18.14034f, 288.98f), Quaternion.identity);	
			}
		}
		// Uses the car's own height so LookRotation turns only around the vertical axis.
		Vector3 target = new Vector3(path[Corrent_Point].position.x, this.transform.position.y, path[Corrent_Point].position.z);
		Quaternion rotation = Quaternion.LookRotation(target - this.transform.position);
		// Turns only part of the way each frame (deltaTime*3, about 5% at 60 fps), giving a smooth
		// turn.
		this.transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 3.0f);
		this.transform.Translate(Vector3.forward * Time.deltaTime * Speed);
		float distance = Vector3.Distance(path[Corrent_Point].transform.position, this.transform.position);
		if(distance < 1f)
		{
			Corrent_Point++;
		}
	}
}
