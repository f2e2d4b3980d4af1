/*
 * Draws white lines in the scene view between consecutive child transforms, in hierarchy order,
 * with a small wire sphere at each point after the first, in both edit and play mode.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class Resetpoints : MonoBehaviour {
	List< Transform > path;
	Color rayColor = Color.white;

	

	void OnDrawGizmos ()
	{

		Gizmos.color = rayColor;
		
		Transform[] path_objs = GetComponentsInChildren<Transform>();
		path = new List< Transform >();
		
		foreach (Transform path_obj in path_objs)
		{
			if(path_obj != this.transform){
				path.Add(path_obj);
			}
		}
		
		// The root transform is excluded above, so the chain starts at the first child.
		for (int i = 0; i < path.Count; i++)
		{
			
			Vector3 pos1 = path[i].position;
			
			if (i > 0)
			{
				Vector3 pos2 = path[i-1].position;
				Gizmos.DrawLine(pos2,pos1);
				Gizmos.DrawWireSphere(pos1 , 0.1f);
			}
 
		}
	}
 
}
