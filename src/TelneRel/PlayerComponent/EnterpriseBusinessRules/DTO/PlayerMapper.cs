using TelneRel.Shared.DTO;
using TelneRel.Utility.DDD;

namespace TelneRel.PlayerComponent.EnterpriseBusinessRules.DTO
{
    /// <summary>
    /// Flattens Position into the DTO's two coordinates and rebuilds it on the way back.
    /// </summary>
    public class PlayerMapper : IMapper<PlayerDTO, Player>
    {
        /// <summary>
        /// Convert player entity to player DTO
        /// </summary>
        /// <param name="player">
        /// Player entity to convert
        /// </param>
        /// <returns>
        /// Player DTO
        /// </returns>
        public PlayerDTO ToDTO(Player player)
        {
            return new PlayerDTO(player.ID, player.CurrentPosition.XValue, player.CurrentPosition.YValue);
        }

        /// <summary>
        /// Convert player DTO to player entity
        /// </summary>
        /// <param name="playerDTO">
        /// Player DTO to convert
        /// </param>
        /// <returns>
        /// Player entity
        /// </returns>
        public Player ToEntity(PlayerDTO playerDTO)
        {
            // A new Position is always created, so Player's null-position check cannot fail from
            // this path.
            return new Player(playerDTO.ID, new Position(playerDTO.XPosition, playerDTO.YPosition));
        }
    }
}
