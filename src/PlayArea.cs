/*
 * Cycles a four-step gear selector on each click, moving the gear image by its pivot and copying
 * the step number into Cardriving.reverse on the "Player"-tagged car.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayArea : MonoBehaviour {

	public RawImage GearMiddle;
	int GB;


	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	

	
	}
	
	public void GearClick()
	{

		// Steps go 0→1→2→3→0, with pivot y at -0.5, 0.5, 1.5 and 0.5 after each click. Because y
		// shifts by whole heights, the image moves one height per step. A missing car or a missing
		// Cardriving only skips the hand-off; the gear still advances.
		if (GB == 0) {
						GearMiddle.rectTransform.pivot = new Vector2 (0.5f, -0.5f);
						GB = 1;
			GameObject car2 = GameObject.FindWithTag ("Player");
			if (car2) {
				Cardriving SubScript = car2.GetComponent<Cardriving> ();
				if (SubScript) {
					SubScript.reverse = GB;
				}
			}
				} else if (GB == 1) {
						GearMiddle.rectTransform.pivot = new Vector2 (0.5f, 0.5f);
						GB = 2;

			GameObject car2 = GameObject.FindWithTag ("Player");
			if (car2) {
				Cardriving SubScript = car2.GetComponent<Cardriving>();
				if(SubScript)
				{
					SubScript.reverse = GB;
				}
			}

				} else if (GB == 2) {
						GearMiddle.rectTransform.pivot = new Vector2 (0.5f, 1.5f);
						GB = 3;

			GameObject car2 = GameObject.FindWithTag ("Player");
			if (car2) {
				Cardriving SubScript = car2.GetComponent<Cardriving>();
				if(SubScript)
				{
					SubScript.reverse = GB;
				}
			}

				} else if (GB == 3) {
						GearMiddle.rectTransform.pivot = new Vector2 (0.5f, 0.5f);
						GB = 0;

			GameObject car2 = GameObject.FindWithTag ("Player");
			if (car2) {
				Cardriving SubScript = car2.GetComponent<Cardriving>();
				if(SubScript)
				{
					SubScript.reverse = GB;
				}
			}
				}

	}
	
	
	
}
