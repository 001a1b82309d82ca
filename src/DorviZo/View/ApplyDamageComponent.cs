/*
 * Applies hazard damage to the player on every physics step in which it overlaps or touches an
 * object whose name appears in the hazard list, then raises the damage event with the player DTO
 * the controller returns.
 */
using System.Collections.Generic;
using DorviZo.Controller;
using DorviZo.Model.Common.DTO;
using DorviZo.Model.Events;
using UnityEngine;
using Zenject;

namespace DorviZo.View
{
    /// <summary>
    /// Component that applies damga to the player based on the hazard collided with.
    /// </summary>
    public class ApplyDamageComponent : MonoBehaviour
    {
        /// <summary>
        /// Matched against GameObject names, not Unity tags.
        /// </summary>
        [SerializeField]
        private List<string> hazardTags;

        [SerializeField]
        [Header("Events")]
        private GameEvent onPlayerDamagedEvent;

        private IPlayerController controller;

        [Inject]
        public void Construct(IPlayerController controller){
            this.controller = controller;
        }

        /// <summary>
        /// Stay callbacks run each physics step while contact lasts, so a hazard keeps dealing
        /// damage for as long as the player stays on it.
        /// </summary>
        public void OnTriggerStay2D(Collider2D collider2D){
            var hazard = collider2D.gameObject.name;

            if (hazardTags.Contains(hazard)){
                // Reading Result blocks until the controller's task completes, so the event
                // carries the updated player.
                var playerDTO = controller.ApplyHazardDamage(new GameObjectDTO(hazard)).Result;
                onPlayerDamagedEvent.Raise(this, playerDTO);
            }
        }

        public void OnCollisionStay2D(Collision2D collision){
            var hazard = collision.gameObject.name;

            if (hazardTags.Contains(hazard)){
                var playerDTO = controller.ApplyHazardDamage(new GameObjectDTO(hazard)).Result;
                onPlayerDamagedEvent.Raise(this, playerDTO);
            }
        }
    }
}
