/*
 * Moves the camera to one of eight fixed viewpoints chosen by static flags, and lets a button step
 * through some of them. Update checks the flags each frame and eases the position toward an offset
 * around target. LocationChangeBT rewrites the flags and the label text, and at its last step
 * switches rendering from the top camera to a turret camera. The flags are static, so any script
 * can select a viewpoint, and all instances share them.
 */
using UnityEngine;
using UnityEngine.UI;

public class CamChange : MonoBehaviour {
	public Transform target;
	/// <summary>
	/// Static and shared by every instance. Update acts only on the first flag that is true,
	/// checked in order 1 to 8, so if two are set the lower number wins.
	/// </summary>
	public static bool Location_1 = false;
	public static bool Location_2;
	public static bool Location_3;
	public static bool Location_4;
	public static bool Location_5;
	public static bool Location_6;
	public static bool Location_7;
	public static bool Location_8;
	public Text Locationtext;

    public float smoothTime = 5.0F;
    /// <summary>
    /// SmoothDamp receives this by ref and carries the current easing speed in it from frame to
    /// frame.
    /// </summary>
    private Vector3 velocity = Vector3.zero;

	// Use this for initialization
	void Start () {

    	Locationtext.text = "Location : 1";
	}
	
	// Update is called once per frame
	void Update () 
	{

		if(Location_1 ==true)
		{
			// The offset is in target's local space, so the viewpoint follows target when it moves
			// or turns. Rotation is set at once, while position eases in and arrives in roughly
			// smoothTime seconds.
			Vector3 p0_target = target.TransformPoint(new Vector3(-299.64f,-11.05f,-102.70f));
            transform.rotation = Quaternion.Euler( 18f, 90f,0f);
        	transform.position = Vector3.SmoothDamp(transform.position, p0_target, ref velocity, smoothTime);
		}
		else if(Location_2 ==true)
		{
			Vector3 p0_target = target.TransformPoint(new Vector3(-257.97f,-13.55f,-85.01f));
            transform.rotation = Quaternion.Euler( 18f, 90f,0f);
        	transform.position = Vector3.SmoothDamp(transform.position, p0_target, ref velocity, smoothTime);
		}
		else if(Location_3 ==true)
		{
			Vector3 p0_target = target.TransformPoint(new Vector3(-482.00f,-13.99f,195.00f));
            transform.rotation = Quaternion.Euler(18f, 90f,0f);
        	transform.position = Vector3.SmoothDamp(transform.position, p0_target, ref velocity, smoothTime);
		}
		else if(Location_4 ==true)
		{
			Vector3 p0_target = target.TransformPoint(new Vector3(-468.48f,-11.72f,268.95f));
            transform.rotation = Quaternion.Euler(18f, 90f,0f);
        	transform.position = Vector3.SmoothDamp(transform.position, p0_target, ref velocity, smoothTime);
		}
		else if(Location_5 ==true)
		{
			Vector3 p0_target = target.TransformPoint(new Vector3(-355.81f,-6.36f,285.00f));
            transform.rotation = Quaternion.Euler( 0f, 270f,0f);
        	transform.position = Vector3.SmoothDamp(transform.position, p0_target, ref velocity, smoothTime);
		}
		else if(Location_6 ==true)
		{
			Vector3 p0_target = target.TransformPoint(new Vector3(-569.50f,-13.80f,187.62f));
            transform.rotation = Quaternion.Euler( 10f, 315f,0);
        	transform.position = Vector3.SmoothDamp(transform.position, p0_target, ref velocity, smoothTime);
		}
		else if(Location_7 ==true)
		{
			Vector3 p0_target = target.TransformPoint(new Vector3(-492.72f,-15.00f,308.67f));
            transform.rotation = Quaternion.Euler( 18f, 0f,0);
        	transform.position = Vector3.SmoothDamp(transform.position, p0_target, ref velocity, smoothTime);
		}
		else if(Location_8 ==true)
		{
			Vector3 p0_target = target.TransformPoint(new Vector3(-442.99f,-4.16f,373.45f));
            transform.rotation = Quaternion.Euler(10f, 135f,0);
        	transform.position = Vector3.SmoothDamp(transform.position, p0_target, ref velocity, smoothTime);
		}
	}
	/// <summary>
	/// Each press moves flag 1 to flag 3 and then to flag 4, while the label shows 2 and then 3.
	/// With all flags false, as at start, a press does nothing. At flag 4 the flags stay set, so
	/// each further press repeats the camera swap.
	/// </summary>
	public void LocationChangeBT()
	{
		if(Location_1 == true)
		{
			Locationtext.text = "Location : 2";
			CamChange.Location_1 = false;
			CamChange.Location_3 = true;
			CamChange.Location_4 = false;
		}
		else if( Location_3 == true)
		{
			Locationtext.text = "Location : 3";

			CamChange.Location_1 = false;
			CamChange.Location_3 = false;
			CamChange.Location_4 = true;
		}
		else if(Location_4 == true)
		{
			// Both cameras are found by hierarchy path. Enabling the turret camera and disabling
			// the one named Camera switches which view renders.
			GameObject BackCam = GameObject.Find("Turrent/polySurface45/polySurface21/polySurface24/polySurface23/Camera");
			Camera Cvv = BackCam.GetComponent<Camera>();
			Cvv.enabled = true;
			GameObject TopCam = GameObject.Find("Camera");
			Camera Csv = TopCam.GetComponent<Camera>();
			Csv.enabled = false;
		}
	}
}
