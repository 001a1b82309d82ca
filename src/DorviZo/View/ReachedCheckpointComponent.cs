/*
 * On any trigger overlap, asks the checkpoint controller to activate the checkpoint named after
 * this GameObject and raises the checkpoint event with the returned DTO.
 */
using DorviZo.Controller;
using DorviZo.Model.Common.DTO;
using DorviZo.Model.Events;
using UnityEngine;
using Zenject;

namespace DorviZo.View
{
    /// <summary>
    /// Component that activates the checkpoint when collided.
    /// </summary>
    public class ReachedCheckpointComponent : MonoBehaviour
    {
        [SerializeField]
        [Header("Events")]
        private GameEvent onReachedCheckpointEvent;

        private ICheckpointController controller;

        [Inject]
        public void Construct(ICheckpointController controller){
            this.controller = controller;
        }
   
        public void OnTriggerEnter2D(Collider2D collider)
        {
            // No check is made on what entered, so every collider counts, and the event is raised
            // even when the result is null.
            var checkpointDTO = controller.ActivateCheckpoint(new GameObjectDTO(transform.gameObject.name)).Result;
            onReachedCheckpointEvent.Raise(this, checkpointDTO);
        }
    }
}
