/*
 * Passes each collision on this object to CollisionHandler, together with this object's
 * GameObject.
 */
using UnityEngine;

namespace DigitalRuby.PyroParticles
{
    public class FireCollisionForwardScript : MonoBehaviour
    {
        public ICollisionHandler CollisionHandler;

        public void OnCollisionEnter(Collision col)
        {
           CollisionHandler.HandleCollision(gameObject, col);
        }
    }
}
