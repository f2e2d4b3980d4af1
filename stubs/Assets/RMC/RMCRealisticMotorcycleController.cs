// Stands in for the motorcycle kit's controller (RMCRealisticMotorcycleController): holds the flying
// flag that DriveMe sets; no vehicle physics.
using UnityEngine;

public class RMCRealisticMotorcycleController : MonoBehaviour {

	public bool isFlying;

}
