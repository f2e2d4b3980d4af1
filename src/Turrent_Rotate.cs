/*
 * Rotates the Missile object with a one-finger drag. The first touch's movement per frame is
 * scaled by deltaTime and by 5: horizontal drag turns it around y and vertical drag pitches it
 * with the sign inverted.
 */
using UnityEngine;

public class Turrent_Rotate : MonoBehaviour {
	public GameObject Missile ;
	

	// Update is called once per frame
	void Update () {
		if(Input.touchCount>0)
		{
			if(Input.GetTouch (0).phase == TouchPhase.Moved)
			{
				Touch touch = Input.GetTouch (0);
				
				Vector2 touchposition = Input.GetTouch (0).deltaPosition;
				touchposition.y *= Time.deltaTime;
				touchposition.x *= Time.deltaTime;
				
				// Example: a 20-pixel horizontal drag in a 1/60 s frame turns it by 20 × 1/60 × 5,
				// about 1.7 degrees.
				Missile.transform.Rotate(-touchposition.y*5f, touchposition.x*5f , 0);
				Quaternion quaternion = transform.rotation;
				float rotation = quaternion.z;
				if(rotation >= 0)
				{
					rotation = 0;
				}
			}
		}
	}
}
