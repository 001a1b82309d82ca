/*
 * File-backed player store that allows a single player: Save refuses a second entity, and
 * GetPlayer returns the one stored.
 */
using DorviZo.Model.Common;
using Shared.Infrastructure;
using System;
using System.Linq;

namespace DorviZo.Model.PlayerModel.Repository
{
    public class PlayerFileRepository : FileRepository<Player, ID>, IPlayerRepository
    {
        public PlayerFileRepository(string fileName) : base(fileName) { }


        public override void Save(Player entity)
        {
            // Any stored player, even one with the same ID, blocks saving, so an update cannot go
            // through Save.
            if(entities.Count > 0)
            {
                throw new ArgumentException("A player entity is already persisted in JSON file;");
            }

            entities.Add(entity);

            SaveChanges();
        }

        public Player GetPlayer()
        {
            // An empty store throws rather than returning null.
            if (entities.Count == 0)
            {
                throw new ArgumentException("No player entity is persisted in JSON file;");
            }

            return entities.First();
        }
    }
}
