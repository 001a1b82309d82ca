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

        // How far it runs along its axis from where it stands when the scene starts
        [SerializeField]
        private float runLength;

        /// <summary>
        /// Starts moving in the positive direction of the axis.
        /// </summary>
        private float direction = 1f;

        /// <summary>
        /// Distance covered along the axis in speed units and kept within 0 to runLength; the world
        /// distance is that times the axis length.
        /// </summary>
        private float travelled;

        public void Update(){
            float step = speed * direction * Time.deltaTime;
            // The check uses the step as it stands; the move below is then taken in the new
            // direction. With speed 1, a delta time of 0.1 and a runLength of 0.5, a platform at
            // 0.5 turns round and moves back to 0.4.
            if (travelled + step > runLength || travelled + step < 0){
                ToggleDirection();
            }
            // Recomputed after any turn, so it uses the current direction.
            transform.position = transform.position + axis * (speed * direction * Time.deltaTime);
            travelled += speed * direction * Time.deltaTime;
        }

        /// <summary>
        /// Turns the platform round.
        /// </summary>
        public void ToggleDirection(){
            direction = -direction;
        }
    }
}
