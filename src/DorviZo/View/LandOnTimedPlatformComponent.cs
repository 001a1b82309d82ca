/*
 * On every collision with this platform, asks the platform controller to activate it, passing this
 * object's name as the platform ID and the colliding object's name, and raises the landing event
 * only when the controller returns a timed platform DTO.
 */
using DorviZo.Controller;
using DorviZo.Model.Common.DTO;
using DorviZo.Model.Events;
using DorviZo.Model.PlatformModel.DTO;
using UnityEngine;
using Zenject;

namespace DorviZo.View
{
    /// <summary>
    /// Component that activates the timed platform on landing.
    /// </summary>
    public class LandOnTimedPlatformComponent : MonoBehaviour
    {
        [SerializeField]
        [Header("Events")]
        private GameEvent onLandingOnTimedPlatformEvent;

        private IPlatformController controller;

        [Inject]
        public void Construct(IPlatformController controller){
            this.controller = controller;
        }

        public void OnCollisionEnter2D(Collision2D collision) {
            var platformDTO = new PlatformDTO(transform.gameObject.name);
            var gameObjectDTO = new GameObjectDTO(collision.gameObject.name);

            // Result blocks on the controller's task; a null result means no event.
            var timedPlatformDTO = controller.ActivateTimedPlatform(platformDTO, gameObjectDTO).Result;
            if (timedPlatformDTO != null){
                onLandingOnTimedPlatformEvent.Raise(this, timedPlatformDTO);
            }
        }
    }
}
