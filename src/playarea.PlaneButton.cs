/*
 * planeBTClick forwards a button tap to PlaneTakeClick on the DriveMe of the object tagged
 * PlayerCar; with no such object or component, nothing happens.
 */
using UnityEngine;

public class playarea: MonoBehaviour {
    public int GB;
	void Start () {
	  
	}

    
    public void planeBTClick()
    {
        GameObject DriveAmbu = GameObject.FindWithTag("PlayerCar");

        // If the game object exists.
        if (DriveAmbu)
        {
                      
            DriveMe getCallBack = DriveAmbu.GetComponent<DriveMe>();
            if (getCallBack)
            {

                getCallBack.PlaneTakeClick();

            }

        }
    }

}
