using DorviZo.Model.Common.DTO;
using DorviZo.Model.Events;
using UnityEngine;

namespace DorviZo.View
{
    /// <summary>
    /// Component that locks the player inside a path if he collides with it.
    /// </summary>
    public class LockPathComponent : MonoBehaviour
    {
        [SerializeField]
        [Header("Events")]
        private GameEvent onLockingPathEvent;

        /// <summary>
        /// Raises the event with the parent's name as ID on each entry by PL001. Nothing is stored
        /// here.
        /// </summary>
        public void OnTriggerEnter2D(Collider2D collider){
            if (collider.gameObject.name.Equals("PL001")){
                onLockingPathEvent.Raise(this, new GameObjectDTO(transform.parent.gameObject.name));
            }
        }
    }
}
