/*
 * Populates the dockyard with enemy prefabs loaded from Resources. Start spawns fourteen E C
 * prefabs and three E C Smuggling prefabs at fixed world positions, and each public method spawns
 * one more prefab on request. Spawned objects are not tracked, so repeated calls add more copies.
 */
using UnityEngine;

public class Span_Dockyard_Character : MonoBehaviour {
	void Start () {		
		// Paths are relative to a Resources folder; a missing prefab makes Resources.Load return
		// null and Instantiate throw, which stops the remaining spawns.
		Instantiate(Resources.Load("Dockyard/E C 10-1"), new Vector3( -472f,-18.18475f,398f), Quaternion.identity);
		Instantiate(Resources.Load("Dockyard/E C 11-1"), new Vector3( -491f,-18.18473f,398f), Quaternion.identity);
		Instantiate(Resources.Load("Dockyard/E C 12-1"), new Vector3( -495f,-16.08445f,407f), Quaternion.identity);
		Instantiate(Resources.Load("Dockyard/E C 13-1"), new Vector3( -462f,-16.08445f,415f), Quaternion.identity);
		Instantiate(Resources.Load("Dockyard/E C 14-1"), new Vector3( -452f,-16.08445f,400f), Quaternion.identity);
		Instantiate(Resources.Load("Dockyard/E C 2-1"), new Vector3( -523f,-14f,420f), Quaternion.identity);
		Instantiate(Resources.Load("Dockyard/E C 5-1"), new Vector3( -547f,-18.18473f,411f), Quaternion.identity);
		Instantiate(Resources.Load("Dockyard/E C 6-1"), new Vector3( -512f,-18.18474f,423f), Quaternion.identity);
		Instantiate(Resources.Load("Dockyard/E C 17-1"), new Vector3( -517f,-18.18472f,399f), Quaternion.identity);
		Instantiate(Resources.Load("Dockyard/E C 19-1"), new Vector3( -569f,-18.1847f,399f), Quaternion.identity);
		Instantiate(Resources.Load("Dockyard/E C 21-1"), new Vector3( -494f,-18.18473f,409f), Quaternion.identity);
		Instantiate(Resources.Load("Dockyard/E C 22-1"), new Vector3( -548f,-18.18471f,410f), Quaternion.identity);
		Instantiate(Resources.Load("Dockyard/E C 23-1"), new Vector3( -459.95f,-18.18476f,417.87f), Quaternion.identity);
		Instantiate(Resources.Load("Dockyard/E C 24-1"), new Vector3( -449f,-18.18477f,400f), Quaternion.identity);

		// The smuggling prefabs spawn unrotated and are then turned about their own y axis by 90,
		// -180 and -45 degrees; their positions lie within about one unit of each other.
		GameObject Warehouse_3 =  Instantiate(Resources.Load("Dockyard/E C Smuggling 1"), new Vector3(-574.6794f,-18.18469f,418.74f), Quaternion.identity) as GameObject;
		Warehouse_3.transform.Rotate (0f, 90f, 0f);
		GameObject Warehouse_8 = Instantiate(Resources.Load("Dockyard/E C Smuggling 2"), new Vector3(-574.13f,-18.18469f,419.3455f), Quaternion.identity) as GameObject;
		Warehouse_8.transform.Rotate (0f, -180f, 0f);
		GameObject Warehouse_12 = Instantiate(Resources.Load("Dockyard/E C Smuggling 3"), new Vector3(-573.73f,-18.1847f,418.53f), Quaternion.identity) as GameObject;
		Warehouse_12.transform.Rotate (0f, -45f, 0f);

	}

	/// <summary>
	/// Each method spawns a single prefab at a fixed point with identity rotation and keeps no
	/// reference to it.
	/// </summary>
	public void E_C_1_1(){
		Instantiate(Resources.Load("Dockyard/E C 1-1"), new Vector3( -515f,-13.953f,422f), Quaternion.identity);
	}
	public void E_C_3_1(){
		Instantiate(Resources.Load("Dockyard/E C 3-1"), new Vector3( -534f,-13.95f,423f), Quaternion.identity);
	}
	public void E_C_4_1(){
		Instantiate(Resources.Load("Dockyard/E C 4-1"), new Vector3( -545f,-13.95f,402f), Quaternion.identity);
	}
	/// <summary>
	/// E C 5-1, 6-1, 19-1, 21-1 and 22-1 are also spawned in Start at these same positions, so
	/// calling their methods places a second copy on top of the first.
	/// </summary>
	public void E_C_5_1(){
		Instantiate(Resources.Load("Dockyard/E C 5-1"), new Vector3( -547f,-18.18473f,411f), Quaternion.identity);
	}
	public void E_C_6_1(){
		Instantiate(Resources.Load("Dockyard/E C 6-1"), new Vector3( -512f,-18.18474f,423f), Quaternion.identity);
	}
	public void E_C_7_1(){
		Instantiate(Resources.Load("Dockyard/E C 7-1"), new Vector3( -514f,-16.072f,421f), Quaternion.identity);
	}
	public void E_C_8_1(){
		Instantiate(Resources.Load("Dockyard/E C 8-1"), new Vector3( -543.4f,-15.146f,408.319f), Quaternion.identity);
	}
	public void E_C_15_1(){
		Instantiate(Resources.Load("Dockyard/E C 15-1"), new Vector3( -512.3126f,-7.808974f,377.33f), Quaternion.identity);
	}
	public void E_C_16_1(){
		Instantiate(Resources.Load("Dockyard/E C 16-1"), new Vector3( -532.8897f,-7.808974f,379.7676f), Quaternion.identity);
	}
	public void E_C_18_1(){
		Instantiate(Resources.Load("Dockyard/E C 18-1"), new Vector3( -522f,-18.18472f,399f), Quaternion.identity);
	}
	public void E_C_19_1(){
		Instantiate(Resources.Load("Dockyard/E C 19-1"), new Vector3( -569f,-18.1847f,399f), Quaternion.identity);
	}
	public void E_C_20_1(){
		Instantiate(Resources.Load("Dockyard/E C 20-1"), new Vector3( -575f,-18.18469f,399f), Quaternion.identity);
	}
	public void E_C_21_1(){
		Instantiate(Resources.Load("Dockyard/E C 21-1"), new Vector3( -494f,-18.18473f,409f), Quaternion.identity);
	}
	public void E_C_22_1(){
		Instantiate(Resources.Load("Dockyard/E C 22-1"), new Vector3( -548f,-18.18471f,410f), Quaternion.identity);
	}
	/// <summary>
	/// The car spawns near z 170, well away from the other points, which sit around z 400.
	/// </summary>
	public void AI_E_Car(){
		Instantiate(Resources.Load("Dockyard/AI_E_Car"), new Vector3( -480f,-17.74473f,170f), Quaternion.identity);
	}
}
