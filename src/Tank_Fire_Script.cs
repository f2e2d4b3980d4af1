/*
 * Each frame, it casts a 100-unit ray forward on myLayerMask and places the crosshair at the hit
 * point's screen position. It uses the car or cannon camera according to CamHandle.CorrentCamera.
 * Pressing fire launches a shell and smoke, with a one-second cooldown.
 */
using UnityEngine;
using System.Collections;

public class Tank_Fire_Script : MonoBehaviour {
	public GameObject Smoke_Effect;
	public Transform Scope123;
	private int FireTime = 0;
	public RaycastHit hit;
	private Vector3 direction;
	public UnityEngine.UI.RawImage Scope;//스코프
	public Texture[] Change_Scope_Image;//스코프 이미지
	public Camera CarCamera;
	public Camera TankCannonCamera;

	public LayerMask myLayerMask;


	private int Speed = 200;


	// Use this for initialization
	void Start () 
	{

		CamHandle.CorrentCamera = 0;

	}

	// Update is called once per frame
	void Update () 
	{
		Vector3 fwd = transform.TransformDirection (Vector3.forward)*100f;

		Physics.Raycast(transform.position, fwd, out hit, 100f, myLayerMask);

		if(hit.collider)
		{
			if(CamHandle.CorrentCamera == 0)
			{			
				Vector2 newPosition = CarCamera.WorldToScreenPoint (hit.point);
				
				Scope123.position=new Vector3(newPosition.x,newPosition.y,0f);
			}
			else
			{
				Vector2 newPosition = TankCannonCamera.WorldToScreenPoint (hit.point);
				Scope123.position=new Vector3(newPosition.x,newPosition.y,0f);
			}
		}
		else
		{
			// On a miss, the crosshair goes to the screen's bottom-left origin.
			Scope123.position=new Vector3(0f,0f,0f);
		}
	}
	public void OnPointerDown ()
	{
		
		// FireTime is 1 while a shot's cooldown runs, so presses during it are ignored.
		if(FireTime == 0)
		{
			StartCoroutine("GoNormalBullet");			
		}
	}
	
	IEnumerator GoNormalBullet()
	{
		GameObject newBullet=Instantiate(Resources.Load("Tank Top Golo"), transform.position,transform.rotation) as GameObject;
		newBullet.GetComponent<Rigidbody>().AddForce(newBullet.transform.forward * Speed);
		// The shell is destroyed three seconds after it spawns.
		Destroy(newBullet, 3.0f);
		GameObject Smoke=Instantiate(Smoke_Effect, transform.position,transform.rotation) as GameObject;
		FireTime = 1;
		
		
		yield return new WaitForSeconds(1f);
		
		FireTime = 0;
	}
	}
