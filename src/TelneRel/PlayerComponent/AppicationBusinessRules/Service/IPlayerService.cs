/*
 * Declares adding a player and retrieving the player, both as DTOs.
 */
using TelneRel.Shared.DTO;

namespace TelneRel.PlayerComponent.AppicationBusinessRules.Service
{
    public interface IPlayerService
    {
        PlayerDTO AddNewPlayer(PlayerDTO playerDTO);

        PlayerDTO GetPlayer();
    }
}
