using TelneRel.PlayerComponent.AppicationBusinessRules.Service;
using TelneRel.Shared.DTO;

namespace TelneRel.PlayerComponent.InterfaceAdapterLayer.Controller
{
    /// <summary>
    /// Pass-through to the player service. Exceptions from the service and the repository reach the
    /// router unchanged.
    /// </summary>
    public class PlayerController : IPlayerController
    {
        private IPlayerService service;

        /// <summary>
        /// Constructor for player controller
        /// </summary>
        /// <param name="service">
        /// Service that player controller will use
        /// </param>
        public PlayerController(IPlayerService service)
        {
            // No null check on the service; a null service fails only on the first method call.
            this.service = service;
        }

        /// <summary>
        /// Add new player to system
        /// </summary>
        /// <param name="playerDTO">
        /// Player DTO that stores player data that will be persisted on system storage
        /// </param>
        /// <returns>
        /// Player DTO confirmation
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// Throws exception if player DTO contains wrong or missing information that must be provided
        /// </exception>
        public PlayerDTO AddNewPlayer(PlayerDTO playerDTO)
        {
            return service.AddNewPlayer(playerDTO);
        }

        /// <summary>
        /// Get player information
        /// </summary>
        /// <returns>
        ///Player DTO of requested player
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// Throws exception if player DTO contains wrong or missing information that must be provided; or if, somehow,
        /// there is no player to be returned.
        /// </exception>
        public PlayerDTO GetPlayer()
        {
            // Takes no input, because only one player can be stored.
            return service.GetPlayer();
        }
    }
}
