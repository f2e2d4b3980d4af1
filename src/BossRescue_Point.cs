/*
 * Hides the assigned rescue canvas whenever the OKBT handler runs.
 */
using UnityEngine;

public class BossRescue_Point : MonoBehaviour {

	public Canvas bossrescueCanvas;

	void Start () 
	{
	
	}

	public void OKBT()
	{
		bossrescueCanvas.enabled = false;
	}
}
