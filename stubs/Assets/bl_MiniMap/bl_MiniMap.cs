// Stands in for the minimap kit's main component (bl_MiniMap): holds the Target that bl_MMCompass borrows.
using UnityEngine;

public class bl_MiniMap : MonoBehaviour {

	public Transform Target;

}
