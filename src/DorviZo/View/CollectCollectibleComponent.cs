/*
 * Reacts to trigger overlaps in two ways: a collider named Bottom Detector reverses the
 * MovingPlatform on its parent, and any other collider is passed by name to the player controller
 * as a collectible. When the controller returns a player, the collectible event is raised with the
 * collectible DTO and, for objects whose parent is named Potion, the potion event with the player
 * DTO.
 */
using DorviZo.Controller;
using DorviZo.Model.Common.DTO;
using DorviZo.Model.Events;
using UnityEngine;
using Zenject;

namespace DorviZo.View
{
    /// <summary>
    /// Component that collects the collectible.
    /// </summary>
    public class CollectCollectibleComponent : MonoBehaviour
    {
        [SerializeField]
        [Header("Events")]
        private GameEvent onCollectedCollectibleEvent;

        [SerializeField]
        [Header("Events")]
        private GameEvent onCollectedPotionEvent;

        private IPlayerController controller;

        [Inject]
        public void Construct(IPlayerController controller){
            this.controller = controller;
        }
  
        public void OnTriggerEnter2D(Collider2D collider)
        {
            // The DTO is built before the branch but only used on the collectible path.
            GameObjectDTO collectible = new GameObjectDTO(collider.gameObject.name);

            if (collider.gameObject.name.Equals("Bottom Detector")){
                MovingPlatform platform = collider.transform.parent.GetComponent<MovingPlatform>();
                if (platform != null){
                    platform.ToggleDirection();
                    return;
                }
            }
            else{
                var playerDTO = controller.CollectibleCollected(collectible).Result;
                // A null result raises neither event.
                if (playerDTO != null){
                    onCollectedCollectibleEvent.Raise(this, collectible);

                    // Needs the collider to have a parent; the potion event follows the
                    // collectible event, so listeners see them in that order.
                    if (collider.transform.parent.gameObject.name.Equals("Potion")){
                        onCollectedPotionEvent.Raise(this, playerDTO);
                    }
                }
            }
        }
    }
}
