using UnityEngine;

namespace DorviZo.View
{
    /// <summary>
    /// Component that moves a platform back and forth along its axis.
    /// </summary>
    public class MovingPlatform : MonoBehaviour
    {
        [SerializeField]
        private Vector3 axis;

        [SerializeField]
        private float speed;

        private float direction = 1f;

        public void Update(){
            transform.position = transform.position + axis * (speed * direction * Time.deltaTime);
        }

        /// <summary>
        /// Turns the platform round.
        /// </summary>
        public void ToggleDirection(){
            direction = -direction;
        }
    }
}
