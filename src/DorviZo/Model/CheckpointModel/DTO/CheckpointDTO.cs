/*
 * Flat transfer form of a checkpoint. The respawn position is split into two floats, potions and
 * platforms are nested as their own DTOs, coins are GameObjectDTOs, and the status is reduced to a
 * bool.
 */
using System.Collections.Generic;
using DorviZo.Model.PlatformModel.DTO;
using DorviZo.Model.PotionModel.DTO;
using DorviZo.Model.Common.DTO;

namespace DorviZo.Model.CheckpointModel.DTO
{
    public class CheckpointDTO
    {
        /// <summary>
        /// CheckpointMapper wraps this string into the entity's ID.
        /// </summary>
        public string ID { get; set; }
        public float XRespawnPosition { get; set; }
        public float YRespawnPosition { get; set; }
        public List<PotionDTO> CollectedPotions { get; set; }
        public List<GameObjectDTO> CollectedCoins { get; set; }
        public List<PlatformDTO> DestroyedPlatforms { get; set; }
        /// <summary>
        /// True maps to the entity status that the repository reports as active.
        /// </summary>
        public bool Status { get; set; }

        public CheckpointDTO(string id, float xRespawnPosition, float yRespawnPosition, List<PotionDTO> collectedPotions, List<GameObjectDTO> collectedCoins, List<PlatformDTO> destroyedPlatforms, bool status) : base()
        {
            this.ID = id;
            this.XRespawnPosition = xRespawnPosition;
            this.YRespawnPosition = yRespawnPosition;
            this.CollectedPotions = collectedPotions;
            CollectedCoins = collectedCoins;
            DestroyedPlatforms = destroyedPlatforms;
            this.Status = status;
        }
    }
}
