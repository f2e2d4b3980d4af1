/*
 * Toggles a sniper scope view on the camera this script sits on. ScopeZoomBT only acts when the
 * sniper is bought and has ammo. Entering the scope hides the HUD controls and the sniper mesh and
 * shows the scope canvas. Leaving restores them and shows the power-up icons only for powers above
 * 0. adjustcamera lets a slider set the field of view while scoped.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZoomInScope : MonoBehaviour {

	public bool IsZoomed;//Check for ScopeView

	public Canvas ScopeCanvas;

	public Slider ZoomSlider;

	public GameObject joystick;
	public GameObject changeGunBT;
	public GameObject Sniper;

	public RawImage jumpBT;
	public RawImage DownBT;
	public RawImage kickBT;
	public RawImage punchBT;
	public RawImage pauseBT;

	public Button heroBT;
	public Button CarBT;

	public GameObject heart;
	public GameObject punch;
	public GameObject Shield;

	// Use this for initialization
	void Start () {

		ScopeCanvas.enabled =false;
		// true means the scope is off, so the next press zooms in.
		IsZoomed = true;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ScopeZoomBT()
	{

		// Needs the purchase flag exactly 1 and ammo above 0; otherwise a press does nothing in
		// either direction.
		if(PlayerPrefs.GetInt("SNIPER_PURCHASE") == 1 && PlayerPrefs.GetInt("SNIPER_AMO") > 0)
		{

		if(IsZoomed)
		{
				Run_Bullet.CameraPosChange = true;

			if(PlayerPrefs.GetInt("Sniper_Level") >= 1)
			{	
				GameObject SniperMesh = GameObject.Find("Main_Player/Mesh_polySurface11");
				if (SniperMesh) {
									//if not null
					SniperMesh.SetActive (false);
				}
			}
			IsZoomed = false;
			joystick.SetActive(false);
			changeGunBT.SetActive(false);
			Sniper.SetActive(false);

			heart.SetActive(false);
			punch.SetActive(false);
			Shield.SetActive(false);
				
			jumpBT.enabled= false;
			DownBT.enabled = false;
			kickBT.enabled= false;
			punchBT.enabled = false;
			pauseBT.enabled= false;
			
			heroBT.GetComponent<Button>().interactable = false;
			CarBT.GetComponent<Button>().interactable =false;

			heroBT.enabled=false;
			CarBT.enabled=false;
			
				// The lerp factor is tiny: at deltaTime 0.016, t is 0.008, giving a field of view
				// of about 40.16, so this is effectively a jump to 40.
				GetComponent<Camera>().fieldOfView = Mathf.Lerp(40f,60f, Time.deltaTime *0.5f );
			ScopeCanvas.enabled =true;
		}
		
		
		else
		{
			IsZoomed = true;
			if(PlayerPrefs.GetInt("Sniper_Level") >= 1)
			{
				GameObject Sniper1 = GameObject.Find("Main_Player/Mesh_polySurface11");
				if (Sniper1) {
					//if not null
					Sniper1.SetActive (true);
				}
				
			}
			joystick.SetActive(true);
			changeGunBT.SetActive(true);
			Sniper.SetActive(true);

			jumpBT.enabled= true;
			DownBT.enabled = true;
			kickBT.enabled= true;
			punchBT.enabled = true;
			pauseBT.enabled= true;
			
			heroBT.GetComponent<Button>().interactable = true;
			CarBT.GetComponent<Button>().interactable =true;

			heroBT.enabled=true;
			CarBT.enabled=true;
		
			// Same small factor: about 59.76 at deltaTime 0.016, nearly back to 60.
			GetComponent<Camera>().fieldOfView = Mathf.Lerp(60f,30f, Time.deltaTime *0.5f);
			ScopeCanvas.enabled =false;

			// Missing keys read as 0, so each icon stays hidden unless its power was stored above
			// 0.
			if(PlayerPrefs.GetFloat("HeartPower") > 0)
			{
			heart.SetActive(true);
			}
			if(PlayerPrefs.GetFloat("PunchPower") > 0)
			{
			punch.SetActive(true);
			}
			if(PlayerPrefs.GetFloat("ShieldPower") > 0)
			{
			Shield.SetActive(true);
			}
		}
		
		}
		
	}
	

	public void adjustcamera(float newspeed)
	{
		// The slider only changes the field of view while scoped (IsZoomed false).
		if(!IsZoomed)
		{
			GetComponent<Camera>().fieldOfView = ZoomSlider.value;
		}

	}
}
