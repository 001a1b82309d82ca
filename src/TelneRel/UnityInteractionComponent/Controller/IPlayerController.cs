/*
 * Unity-facing check of whether the entity described by an EntityDTO is the player.
 */
using UnityEngine;
using TelneRel.Shared.DTO;
using TelneRel.UnityInteractionComponent.Model.Player.DTO;

namespace TelneRel.UnityInteractionComponent.Controller
{
    public interface IPlayerController
    {
        PlayerDTO ConfirmColliderIsPlayer(EntityDTO entityDTO);
    }
}
