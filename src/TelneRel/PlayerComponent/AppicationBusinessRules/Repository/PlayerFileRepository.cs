using TelneRel.PlayerComponent.EnterpriseBusinessRules;
using TelneRel.Utility.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelneRel.PlayerComponent.AppicationBusinessRules.Repository
{
    /// <summary>
    /// Holds at most one player: Save refuses a second one, and GetPlayer returns the first entity
    /// stored.
    /// </summary>
    public class PlayerFileRepository : FileRepository<Player>, IPlayerRepository, IRepository<Player>
    {
        /// <summary>
        /// Constructor for player file repository
        /// </summary>
        /// <param name="fileName">
        /// The player file name in which player information will be persisted
        /// </param>
        public PlayerFileRepository(string fileName) : base(fileName)
        {
        }

        /// <summary>
        /// Save player information to the persisted player file
        /// </summary>
        /// <param name="entity">
        /// Player entity to be saved
        /// </param>
        /// <exception cref="System.ArgumentException">
        /// Throws exception if file contains a player entity already (only one player file can exist)
        /// </exception>
        public override void Save(Player entity)
        {
            // Reads every stored entity first, because the write below passes the complete list to
            // SaveAllEntities.
            List<Player> persistedEntities = GetAll().ToList();

            // Any stored entity blocks the save, whatever its id. Saving the same player twice
            // also throws.
            if (persistedEntities.Count > 0)
            {
                throw new ArgumentException("A player entity is already persisted in temp file;");
            }

            persistedEntities.Add(entity);
            SaveAllEntities(persistedEntities);
        }

        /// <summary>
        /// Get the persisted player information
        /// </summary>
        /// <returns>
        /// The player entity
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// Throws exception if, somehow, no player entity is persisted
        /// </exception>
        public Player GetPlayer()
        {
            List<Player> persistedEntities = GetAll().ToList();

            // An empty store throws rather than returning null, so callers never receive a null
            // player.
            if (persistedEntities.Count == 0)
            {
                throw new ArgumentException("No player entity is persisted in temp file;");
            }

            // At least one entity exists here. If several were stored, only the first is returned.
            return persistedEntities[0];
        }
    }
}
