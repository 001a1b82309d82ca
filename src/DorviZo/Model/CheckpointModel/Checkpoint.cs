/*
 * Aggregate that holds a respawn position, the potions, coins and destroyed platforms recorded
 * since the last reset, and a status flag read as "active". Identity is the ID alone, so Equals
 * and GetHashCode ignore every other field. Activate and Deactivate replace the Status value, the
 * Register methods append to the stored lists, and the Reset methods swap in fresh empty lists.
 */
using Shared.DDDUtils;
using System.Collections.Generic;
using DorviZo.Model.Common.DTO;
using DorviZo.Model.Common;
using DorviZo.Model.PlatformModel;
using DorviZo.Model.PotionModel;

namespace DorviZo.Model.CheckpointModel
{
    public class Checkpoint : Entity<ID>, IAggregateRoot
    {
        public Position RespawnPosition { get; private set; }
        public List<Potion> CollectedPotions { get; private set; }
        public List<GameObjectDTO> CollectedCoins { get; private set; }
        public List<Platform> DestroyedPlatforms { get; private set; }
        public Status Status { get; private set; }

        public Checkpoint(ID id, Position respawnPosition, List<Potion> collectedPotions, List<GameObjectDTO> collectedCoins, List<Platform> destroyedPlatforms, Status status)
        {
            this.ID = id;
            this.RespawnPosition = respawnPosition;
            this.CollectedPotions = collectedPotions;
            CollectedCoins = collectedCoins;
            DestroyedPlatforms = destroyedPlatforms;
            this.Status = status;
        }

        public override bool Equals(object obj)
        {
            if (obj == this) return true;
            if (obj == null || !(obj is Checkpoint)) return false;
            Checkpoint s = (Checkpoint) obj;
            return s.ID.Equals(this.ID);
        }

        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
        public void Activate()
        {
            Status = new Status(true);
        }

        public void Deactivate()
        {
            Status = new Status(false);
        }

        public void RegisterPotion(Potion potion)
        {
            CollectedPotions.Add(potion);
        }

        /// <summary>
        /// Appends without a duplicate check, so registering the same coin twice stores it twice. A
        /// null list given at construction makes this throw.
        /// </summary>
        public void RegisterCoin(GameObjectDTO coin)
        {
            CollectedCoins.Add(coin);
        }

        /// <summary>
        /// Assigns new lists instead of clearing the old ones. Any reference taken earlier, such as
        /// the coin list a CheckpointDTO shares, keeps its old entries.
        /// </summary>
        public void ResetCollectibles()
        {
            CollectedPotions = new List<Potion>();
            CollectedCoins = new List<GameObjectDTO>();
        }

        public void ResetDestroyedPlatforms()
        {
            DestroyedPlatforms = new List<Platform>();
        }
    }
}
