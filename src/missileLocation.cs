/*
 * Chooses one of three location pairs at random. When PoliceMissile is at least 1, it activates
 * that pair and sets the matching first CamChange flag. Start disables the turret camera and
 * enables "Camera". LocationChangeBT then steps through the pair: the first press moves the flags
 * from location one to two, and the second hides the location canvas and switches to the turret
 * camera.
 */
using UnityEngine;
using UnityEngine.UI;

public class missileLocation : MonoBehaviour {


	public GameObject Location_2;
	public GameObject Location_3;
	
	public GameObject Location_5;
	public GameObject Location_6;
	
	public GameObject Location_7;
	public GameObject Location_8;
	public Canvas LocationCanvas ;
	private int randomcheck;
	public Text Location_Text;
	// Use this for initialization
	void Start () {
		Location_Text.text = "Location : 1";
		GameObject go = GameObject.Find ("Turrent/polySurface45/polySurface21/polySurface24/polySurface23/Camera");
		// Find returns null when the path matches nothing, so each camera is toggled only if it is
		// found.
		if (go) {
			go.GetComponent<Camera>().enabled = false;
		}
		GameObject go1 = GameObject.Find ("Camera");
		if (go1) {
			go1.GetComponent<Camera> ().enabled = true;
		}
		// Random.Range with int bounds excludes the maximum, so randomcheck is 0, 1 or 2, one
		// value per switch case.
		randomcheck =  Random.Range (0, 3);
		// With PoliceMissile below 1, no location pair is activated and no CamChange flag is set
		// here.
		if (PlayerPrefs.GetInt ("PoliceMissile") >= 1) {
						
						switch (randomcheck) {
						case 0:
				CamChange.Location_2 = true;
								Location_2.SetActive (true);
								Location_3.SetActive (true);
								break;
						case 1:
								CamChange.Location_5 = true;
								Location_5.SetActive (true);
								Location_6.SetActive (true);
								break;
						case 2:
				CamChange.Location_7 = true;
								Location_7.SetActive (true);
								Location_8.SetActive (true);
								break;
						}					
				}
	}
	public void LocationChangeBT()
	{
		if (randomcheck == 0) {
			
						// Each branch is a two-step state: a press with the first flag true clears
						// it and sets the second, and a press with the second flag true hands the
						// view to the turret camera.
						if (CamChange.Location_2) {
								Location_Text.text = "Location : 2";
								CamChange.Location_2 = false;
								CamChange.Location_3 = true;
						} else if (CamChange.Location_3) {
								LocationCanvas.enabled = false;
								GameObject go = GameObject.Find ("Turrent/polySurface45/polySurface21/polySurface24/polySurface23/Camera");
								go.GetComponent<Camera>().enabled = true;
								GameObject go1 = GameObject.Find ("Camera");
								go1.GetComponent<Camera>().enabled = false;
						}
				} else if (randomcheck == 1) {
			
						if (CamChange.Location_5) {
								Location_Text.text = "Location : 2";
								CamChange.Location_5 = false;
								CamChange.Location_6 = true;
						} else if (CamChange.Location_6) {
								LocationCanvas.enabled = false;
								GameObject go = GameObject.Find ("Turrent/polySurface45/polySurface21/polySurface24/polySurface23/Camera");
								go.GetComponent<Camera> ().enabled = true;
								GameObject go1 = GameObject.Find ("Camera");
								go1.GetComponent<Camera> ().enabled = false;
						}
				} else if (randomcheck == 2) {
			
						if (CamChange.Location_7) {
								Location_Text.text = "Location : 2";
								CamChange.Location_7 = false;
								CamChange.Location_8 = true;
						} else if (CamChange.Location_8) {
								LocationCanvas.enabled = false;
								GameObject go = GameObject.Find ("Turrent/polySurface45/polySurface21/polySurface24/polySurface23/Camera");
								go.GetComponent<Camera> ().enabled = true;
								GameObject go1 = GameObject.Find ("Camera");
								go1.GetComponent<Camera> ().enabled = false;
						}
				}

	}
	
}
