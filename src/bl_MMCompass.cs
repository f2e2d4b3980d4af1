/*
 * Turns a tracked object's yaw into a whole-degree heading in Grade, from -180 to 180, for compass
 * display. Each Update first reads the current Target's yaw, or this object's own yaw when Target
 * is null. It then re-picks Target by the integer stored under a saved key, so a changed pick
 * shows its heading from the next frame on.
 */
using UnityEngine;

public class bl_MMCompass : MonoBehaviour
{
    [Tooltip("This target can be null, this will be take the same target of minimap")]
    public Transform Target;
    [HideInInspector]
    public int Grade;

    int Opposite;
    Transform t;
    void Start()
    {
        // When no Target is set in the inspector, borrows the Target of a bl_MiniMap on the same
        // object, if one exists.
        if (Target == null && GetComponent<bl_MiniMap>() != null) { Target = GetComponent<bl_MiniMap>().Target; }
       
        

    }
    // Update is called once per frame
    void Update()
    {
        // The yaw is truncated to whole degrees before wrapping, so 270.8 becomes 270.
        if (Target != null) { Opposite = (int)Mathf.Abs(Target.eulerAngles.y); }
        else { Opposite = (int)Mathf.Abs(m_Transform.eulerAngles.y); }
        if (Opposite > 360) { Opposite = Opposite % 360; }
        Grade = Opposite;
        // Maps the upper half turn to negatives: 270 gives -90, and 360 gives 0.
        if (Grade > 180) { Grade = Grade - 360; }

        // Values with no matching branch, such as 17, leave Target as it was.
        int selected = PlayerPrefs.GetInt("DESERT_ChoosedVehicle");

        if (selected == 0)
        { 
            // Zero selects the player, and the other values select vehicles by scene object name.
            Target = transform.Find("/Main_Player").transform;
	    }
	    else if (selected == 1)
        { 
            Target = transform.Find("/Car_1").transform;
	    }
	    else if (selected == 2)
        { 
            Target = transform.Find("/Car_2").transform;
	    }
	    else if (selected == 3)
        { 
            Target = transform.Find("/Car_3").transform;
	    }
	    else if (selected == 4)
        { 
            Target = transform.Find("/American car").transform;
	    }
	    else if (selected == 5)
        { 
            Target = transform.Find("/american bus").transform;
	    }
	    else if (selected == 6)
        { 
            Target = transform.Find("/Taxi_Car").transform;
	    }
	    else if (selected == 7)
        { 
            Target = transform.Find("/AICar_1").transform;
	    }
	    else if (selected == 8)
        { 
            Target = transform.Find("/AICar_2").transform;
	    }
	    else if (selected == 9)
        { 
            Target = transform.Find("/AICar_3").transform;
	    }
	    else if (selected == 10)
        { 
            Target = transform.Find("/AICar_4").transform;
	    }
	    else if (selected == 11)
        { 
            Target = transform.Find("/AICar_5").transform;
	    }
	    else if (selected == 12)
        { 
            Target = transform.Find("/AICar_6").transform;
	    }
	    else if (selected == 13)
        { 
            Target = transform.Find("/AITruck_7").transform;
	    }
	    else if (selected == 14)
        { 
            Target = transform.Find("/AITruck_8").transform;
	    }
	    else if (selected == 15)
        { 
            Target = transform.Find("/AITruck_9").transform;
	    }
	    else if (selected == 16)
        { 
            Target = transform.Find("/AITruck_10").transform;
	    }
	    else if (selected == 18)
        { 
            Target = transform.Find("/Ambulance").transform;
	    }
	    else if (selected == 19)
        { 
            Target = transform.Find("/FlyingBike").transform;
	    }
	    else if (selected == 20)
        { 
            Target = transform.Find("/MonoBike").transform;
	    }
	    else if (selected == 21)
        { 
            Target = transform.Find("/TransporterTruck").transform;
	    }
        
       
    }


    /// <summary>
    /// Caches this object's Transform on first use so later frames skip the GetComponent call.
    /// </summary>
    Transform m_Transform
    {
        get
        {
            if (t == null)
                t = GetComponent<Transform>();

            return t;
        }
    }
}
