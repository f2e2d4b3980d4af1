using UnityEngine;

public class CarSkidmarks : MonoBehaviour {


	public GameObject skidMarkPrefab;			//Holds the skidmark prefab
	public WheelCollider coras;						//Reference to our wheelcollider (must be referenced in every skidmark script)
	private RaycastHit hit;						//Holds given information on the raycast hit (checking if the wheels are underground).
	private Vector3 colliderCenterPoint;		//Holds the wheelcollider's center point.
	private WheelHit corasGroundHit;
	private bool checkSkid;
	float currentSpeed;


	// Use this for initialization
	void  Start (){
		skidMarkPrefab.gameObject.SetActive (false);
	}
	
	void Update () 
	{	
		
		
		colliderCenterPoint = coras.transform.TransformPoint( coras.center );
		currentSpeed = 6f * coras.radius * coras.rpm * 60f / 400f * 1f;
		
		if ( Physics.Raycast( colliderCenterPoint, -coras.transform.up, out hit, coras.suspensionDistance + coras.radius ) && coras.GetComponent<Collider>())
		{
			transform.position = hit.point + ( coras.transform.up * coras.radius );
			
		}
		
		else 
		{
			transform.position = colliderCenterPoint - ( coras.transform.up * coras.suspensionDistance );
		}
		
		coras.GetGroundHit ( out corasGroundHit );
		
		if ( ( Mathf.Abs( corasGroundHit.sidewaysSlip ) > 0.02 && currentSpeed >2 ) ) 
		{
			if(checkSkid)
			{
				skidMarkPrefab.gameObject.SetActive (true);
			}
			else
			{
				skidMarkPrefab.gameObject.SetActive (false);

			}
		}
		else if ( ( Mathf.Abs( corasGroundHit.sidewaysSlip ) <0.2 ) ) 

		{
			skidMarkPrefab.gameObject.SetActive (false);
		}
		else if(!checkSkid)
		{
			skidMarkPrefab.gameObject.SetActive (false);
		}
		else
		{
			skidMarkPrefab.gameObject.SetActive (false);
		}
		
	}




	public void collision1()
	{
		checkSkid = true;
	}
	
	public void notCollision1()
	{
				checkSkid = false;
	}
	
}
