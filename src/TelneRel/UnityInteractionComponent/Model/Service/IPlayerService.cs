/*
 * Service-level counterpart of ConfirmColliderIsPlayer, taking an EntityDTO and returning a
 * PlayerDTO.
 */
using UnityEngine;
using TelneRel.Shared.DTO;
using TelneRel.UnityInteractionComponent.Model.Player.DTO;

namespace TelneRel.UnityInteractionComponent.Model.Service
{
    public interface IPlayerService
    {
        PlayerDTO ConfirmColliderIsPlayer(EntityDTO entityDTO);
    }
}
