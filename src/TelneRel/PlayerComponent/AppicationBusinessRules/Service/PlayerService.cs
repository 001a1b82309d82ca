using TelneRel.PlayerComponent.AppicationBusinessRules.Repository;
using TelneRel.PlayerComponent.EnterpriseBusinessRules.DTO;
using TelneRel.Shared.DTO;

namespace TelneRel.PlayerComponent.AppicationBusinessRules.Service
{
    /// <summary>
    /// Converts between PlayerDTO and Player around the repository; it adds no rules of its own.
    /// </summary>
    public class PlayerService : IPlayerService
    {
        private IPlayerRepository repository;

        /// <summary>
        /// Constructor for player service
        /// </summary>
        /// <param name="repository">
        /// Repository that player service will use
        /// </param>
        public PlayerService(IPlayerRepository repository)
        {
            this.repository = repository;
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
            // The entity exists only to be stored. The caller's own DTO is returned, not a value
            // read back from storage.
            repository.Save(new PlayerMapper().ToEntity(playerDTO));
            return playerDTO;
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
            // The repository throws ArgumentException when no player is stored, and it propagates
            // from here unchanged.
            return new PlayerMapper().ToDTO(repository.GetPlayer());
        }
    }
}
