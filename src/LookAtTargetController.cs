/*
 * Turns this object every frame so its forward axis points at Target, either easing toward it or
 * snapping at once.
 */
using UnityEngine;

// Simple script to lock a gameobject's transform.forward to point at a target.
// If you require full rotational control, try LookRotation instead.
public class LookAtTargetController : MonoBehaviour
{
    
    // The object to look at. Lock this script's forward axis on it.
    public Transform Target;
    
    // Whether to do smooth look, or snap in place.
    public bool smooth = true;
    
    // How smoothly the look will take to reach its target.
    public float damping = 6.0f;

    void Start ()
    {
    }
    
    // Update is called once per frame
    void LateUpdate ()
    {
        // Make sure we have something to work with
        if (Target != null)
        {
            if (smooth)
            {
                // Look at and dampen the rotation
                Quaternion rotation = Quaternion.LookRotation(Target.position - transform.position);
                // Each frame covers deltaTime*damping of the remaining angle, for example 0.1 at
                // 60 fps with damping 6, so the turn slows as it closes in. Running in LateUpdate
                // lets the target finish moving first.
                transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
            }
            else
            {
                // Just lookat
                transform.LookAt(Target);
            }
        }
    }
}
