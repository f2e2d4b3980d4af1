/*
 * Each frame, when the object named Tank carries the PlayerCar tag, it shows the scope, the second
 * joystick and the fire and camera buttons. It also turns the turret and barrel one degree per
 * frame from the joystick's offset; otherwise it hides those controls.
 */
using UnityEngine;
using UnityEngine.UI;

public class TankRotate : MonoBehaviour {
	public Transform JoyObject;/*조이스틱*/
	public GameObject TankFireObject;/*탱크포*/
	public GameObject FirePureObj;/*탱크포대*/
	public Canvas Small_Scope_Canvas;
	public GameObject Joystick_Object_2;
	public RawImage BT_Tank_Fire;
	public RawImage BT_CamaraAngle_Change;


	// Use this for initialization
	void Start () 
	{


	}
	
	// Update is called once per frame
	void Update () 
	{
		GameObject Go = GameObject.Find ("Tank");

		if (Go.transform.tag == "PlayerCar") 
		{
			Small_Scope_Canvas.enabled = true;
			Joystick_Object_2.SetActive (true);
			BT_Tank_Fire.enabled = true;
			BT_CamaraAngle_Change.enabled = true;

			float AngleX = FirePureObj.transform.eulerAngles.x;
			// Euler x runs from 0 to 360, so values above 290 are mapped to negative ones: 350
			// becomes -10, which keeps the barrel between -10 and 0.
			if(AngleX>290f&&AngleX<360f)
			{
				AngleX -= 360f;
			}
			
			// Offsets within ±0.05 are a dead zone.
			if (JoyObject.transform.localPosition.x > 0.05f)
			{
				TankFireObject.transform.Rotate(0f,1f,0f);
			}
			else if (JoyObject.transform.localPosition.x < -0.05f)
			{ 
				
				TankFireObject.transform.Rotate(0f,-1f,0f);
				
			}


			if(JoyObject.transform.localPosition.y > 0.05f )
			{
				if(AngleX>-10f)
				{
					FirePureObj.transform.Rotate(-1f,0f,0f);
				}
			}
			else if(JoyObject.transform.localPosition.y < -0.05f && AngleX<0f)
			{
				FirePureObj.transform.Rotate(1f,0f,0f);
			}
		} 
		else 
		{
			Small_Scope_Canvas.enabled = false;
			Joystick_Object_2.SetActive (false);
			BT_Tank_Fire.enabled = false;
			BT_CamaraAngle_Change.enabled = false;
		}
	}
}
