/*
 * Interface-adapter contract that mirrors IPlayerService for adding and fetching the player as
 * DTOs.
 */
using TelneRel.Shared.DTO;

namespace TelneRel.PlayerComponent.InterfaceAdapterLayer.Controller
{
    public interface IPlayerController
    {
        PlayerDTO AddNewPlayer(PlayerDTO playerDTO);
        PlayerDTO GetPlayer();
    }
}
