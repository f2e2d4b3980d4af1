/*
 * Locks both door hinges against Y rotation at start. On the first hard impact from anything but
 * the player car, it tells the struck part's ChildDestroy and frees both hinges once.
 */
using UnityEngine;

public class HeadParent : MonoBehaviour {

    public GameObject FDoorLeft;
    public GameObject FDoorRight;

    /// <summary>
    /// Set true once the doors are freed, so later hard hits skip releasing the joints again.
    /// </summary>
    public bool IsMotionFree;

    public int WhoI;

    // Use this for initialization
    void Start ()
    {
        IsMotionFree = false;
        ConfigurableJoint XX = FDoorLeft.GetComponent<ConfigurableJoint>();

        XX.angularYMotion = ConfigurableJointMotion.Locked;

        ConfigurableJoint XY = FDoorRight.GetComponent<ConfigurableJoint>();
        XY.angularYMotion = ConfigurableJointMotion.Locked;
        
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "PlayerCar")
        {
            Debug.Log("Kai nai");
            
        }
        else
        {

            // Searches the collider struck on this body, and its children, for a ChildDestroy;
            // null means none, which is checked before use.
            ChildDestroy RMM = collision.contacts[0].thisCollider.gameObject.GetComponentInChildren<ChildDestroy>();

            // Only relative speeds above 10 count: 12 triggers, exactly 10 does not.
            if (collision.relativeVelocity.magnitude > 10f)
            {
                if (RMM != null)
                {

                    RMM.ItsMe();
                }

                if (IsMotionFree == false)
                {

                    ConfigurableJoint X = FDoorLeft.GetComponent<ConfigurableJoint>();

                    X.angularYMotion = ConfigurableJointMotion.Free;

                    ConfigurableJoint Y = FDoorRight.GetComponent<ConfigurableJoint>();
                    Y.angularYMotion = ConfigurableJointMotion.Free;
                    IsMotionFree = true;

                }
            }

        }
    }
    }
