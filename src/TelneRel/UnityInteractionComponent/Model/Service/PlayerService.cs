/*
 * Decides whether an entity is the player by fetching the player from the player router and
 * comparing IDs.
 */
using UnityEngine;
using Newtonsoft.Json;
using TelneRel.UnityInteractionComponent.Model.Player.DTO;
using TelneRel.Shared.DTO;
using TelneRel.PlayerComponent.FrameworkDriverLayer.Router;

namespace TelneRel.UnityInteractionComponent.Model.Service
{
    public class PlayerService: IPlayerService
    {
        IPlayerRouter router;

        public PlayerService(IPlayerRouter router)
        {
            this.router = router;
        }

        /// <summary>
        /// The player is fetched and deserialized on every call. IDs match only on exact,
        /// case-sensitive string equality, so "Player" does not match "player".
        /// </summary>
        public PlayerDTO ConfirmColliderIsPlayer(EntityDTO entityDTO)
        {
            PlayerDTO playerDTO = JsonConvert.DeserializeObject<PlayerDTO>(this.router.GetPlayer());

            if (entityDTO.ID.Equals(playerDTO.ID))
            {
                return playerDTO;
            }

            return null;
        }
    }
}
