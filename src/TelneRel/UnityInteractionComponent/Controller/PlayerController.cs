/*
 * Forwards player checks to the player service, which returns the player DTO when the entity is
 * the player and null otherwise.
 */
using TelneRel.UnityInteractionComponent.Model.Service;
using TelneRel.UnityInteractionComponent.Model.Player.DTO;
using TelneRel.Shared.DTO;

namespace TelneRel.UnityInteractionComponent.Controller
{
    public class PlayerController: IPlayerController
    {
        IPlayerService service;

        public PlayerController(IPlayerService service)
        {
            this.service = service;
        }

        public PlayerDTO ConfirmColliderIsPlayer(EntityDTO entityDTO)
        {
            return this.service.ConfirmColliderIsPlayer(entityDTO);
        }
    }
}
