/*
 * Parents this object's transform to an elevator while touching it, so it moves with the platform,
 * and unparents it on leaving.
 */
using UnityEngine;

namespace DorviZo.View
{
    /// <summary>
    /// Component that moves the player with the platform if it landed on one.
    /// </summary>
    public class LandOnPlatformComponent : MonoBehaviour
    {
        public void OnCollisionEnter2D(Collision2D collision) {
            // The match is on the collided object's parent name, so the collided object must have
            // a parent; either of the two elevator names qualifies.
            if (collision.transform.parent.gameObject.name.Equals("X-Axis Elevator") || collision.transform.parent.gameObject.name.Equals("Y-Axis Elevator")){
                transform.parent = collision.gameObject.transform;
            }
        }

        public void OnCollisionExit2D(Collision2D collision) {
            if (collision.transform.parent.gameObject.name.Equals("X-Axis Elevator") || collision.transform.parent.gameObject.name.Equals("Y-Axis Elevator")){
                // A null parent moves the transform back to the scene root.
                transform.parent = null;
            }
        }
    }
}
