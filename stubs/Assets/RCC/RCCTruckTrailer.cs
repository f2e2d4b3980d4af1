// Stands in for the car kit's truck trailer (RCCTruckTrailer). AttechTrailer parents the trailer under
// the truck itself and then calls StratM, which has nothing left to do here.
using UnityEngine;

public class RCCTruckTrailer : MonoBehaviour {

	public void StratM () {
	}

}
