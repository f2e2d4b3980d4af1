/*
 * Spins one rotor blade about its local Y axis. The helicopter scripts set RotarSpeed in degrees
 * per second from the engine force (80x for the main rotor, 40x for the tail).
 */
using UnityEngine;

public class HeliRotorController : MonoBehaviour {

	public float RotarSpeed;

	void Update () {
		transform.Rotate (0f, RotarSpeed * Time.deltaTime, 0f);
	}
}
