/*
 * In-memory counterpart of the single-player store, keeping the player in a map keyed by ID.
 */
using DorviZo.Model.Common;
using Shared.Infrastructure;
using System;
using System.Linq;

namespace DorviZo.Model.PlayerModel.Repository
{
    public class PlayerInMemoryRepository : InMemoryRepository<Player, ID>, IPlayerRepository
    {
        public PlayerInMemoryRepository() : base() { }

        public override void Save(Player entity)
        {
            // Once one player is stored, any further Save throws, whatever its ID.
            if(entities.Count > 0)
            {
                throw new ArgumentException("A player entity is already persisted in memory;");
            }

            entities[entity.ID] = entity;
        }

        public Player GetPlayer()
        {
            if (entities.Count == 0)
            {
                throw new ArgumentException("No player entity is persisted in memory;");
            }

            // With at most one entry, First returns that player.
            return entities.First().Value;
        }
    }
}
