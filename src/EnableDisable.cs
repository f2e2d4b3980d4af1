/*
 * Switches the scene from on-foot play to car driving and relays run and reverse button presses to
 * the car. Start shows only the player canvas. userDriveClick hides the player and brings up the
 * driving camera and canvas.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnableDisable : MonoBehaviour {
	
	public GameObject mainCamera;
	public RawImage carDriver;
	public Text CDText;
	public Canvas mainCanvas;
	public Canvas playerCanvas;
	public GameObject player;
	public GameObject follow;
	
	
	// Use this for initialization
	void Start () {
		mainCamera.SetActive(false);		
		carDriver.enabled = false;
		mainCanvas.enabled = false;
		playerCanvas.enabled =true;
		
	}
	
	
	public void userDriveClick()
	{
		player.SetActive(false);
		mainCamera.SetActive(true);
		mainCanvas.enabled = true;
		playerCanvas.enabled = false;
		// mainCamera must carry carcamcsharp; its target becomes the follow object's transform.
		carcamcsharp SubScript = mainCamera.GetComponent<carcamcsharp>();
		SubScript.car = follow.transform;
	}


	public void RunClickDown()
	{
		// The car is looked up by the "Player" tag on every press; with no tagged object nothing
		// happens, and a found object must carry Cardriving.
		GameObject Car = GameObject.FindGameObjectWithTag ("Player");
		if (Car) {
			Cardriving Script = Car.GetComponent<Cardriving> ();
			Script.forCheck = true;
		}
	}

	public void RunClickUp()
	{
		GameObject Car = GameObject.FindGameObjectWithTag ("Player");
		if (Car) {
			Cardriving Script = Car.GetComponent<Cardriving> ();
			Script.forCheck = false;
		}
	}

	public void BreakOn()
	{
		GameObject Car = GameObject.FindGameObjectWithTag ("Player");
		if (Car) {
			Cardriving Script = Car.GetComponent<Cardriving> ();
			// revCheck drives the car in reverse in Cardriving, not just braking.
			Script.revCheck = true;
		}
	}

	public void BreakOff()
	{
		GameObject Car = GameObject.FindGameObjectWithTag ("Player");
		if (Car) {
			Cardriving Script = Car.GetComponent<Cardriving> ();
			Script.revCheck = false;
		}
	}
	
}
