/*
 * Once the static Helicopter_Start is 1, raises the helicopter at 2 units per second until it
 * reaches y = -5. Every frame it also turns smoothly toward the player at height -3. A
 * "Bullet"-tagged trigger spawns Blast_Helicopter at its pose and destroys the helicopter.
 */
using UnityEngine;

public class Run_Helicopter : MonoBehaviour {
	
	private Transform Player ;
	private float PlayerDistance;
	private Vector3 HelicopterPosition;
	public GameObject Blast_Helicopter ;
	public static int Helicopter_Start = 0;
	private int MoveSpeed; 
	private bool H =true;
	// Use this for initialization
	void Start () {
		// The static flag is reset on each load, so the climb stays off until other code sets it
		// to 1.
		Helicopter_Start = 0 ;
		Player = GameObject.FindWithTag("Player").transform;
	}
	
	// Update is called once per frame
	void Update () {
		if (Helicopter_Start == 1) {
			if (transform.position.y < -5f) {
				transform.Translate (Vector3.up * 2 * Time.deltaTime);
				
			}	
			// H becomes false the first time this block runs, so the block runs once.
			if (H) {
				H = false;
				GameObject Go = GameObject.Find ("ForSound");
				BGSound Script = Go.GetComponent<BGSound>();
				
			}
			
		}
		
		HelicopterPosition = new Vector3(Player.position.x , -3f , Player.position.z);
		Quaternion rotation = Quaternion.LookRotation(HelicopterPosition - transform.position);
		// A Slerp factor of deltaTime times 2 closes a fraction of the remaining angle each frame,
		// about 3 percent at 60 fps.
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 2.0f);
	}
	void OnTriggerEnter(Collider col)
	{
		
		if (col.gameObject.tag == "Bullet") {
			
			GameObject Go = GameObject.Find ("ForSound");
			BGSound Script = Go.GetComponent<BGSound>();
			
			GameObject Blast = Instantiate(Blast_Helicopter, transform.position, transform.rotation) as GameObject;
			
			Destroy (gameObject);
			
		}
	}
}
