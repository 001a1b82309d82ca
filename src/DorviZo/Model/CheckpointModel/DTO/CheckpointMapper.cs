/*
 * Converts a checkpoint between its entity and DTO forms. Potions and destroyed platforms are
 * rebuilt element by element through their own mappers into new lists. The coin list is passed
 * across as the same List object in both directions, so adding to it on one side shows on the
 * other. Position and status are unwrapped into floats and a bool, and rewrapped into Position and
 * Status on the way back.
 */
using System.Collections.Generic;
using DorviZo.Model.PlatformModel;
using DorviZo.Model.PlatformModel.DTO;
using DorviZo.Model.PotionModel;
using DorviZo.Model.PotionModel.DTO;
using DorviZo.Model.Common;
using DorviZo.Model.Common.DTO;

namespace DorviZo.Model.CheckpointModel.DTO
{
    public class CheckpointMapper
    {
        public CheckpointDTO ToDTO(Checkpoint checkpoint)
        {
            List<PotionDTO> potionList = new List<PotionDTO>();
            List<PlatformDTO> destroyedPlatformList = new List<PlatformDTO>();
            foreach (Potion p in checkpoint.CollectedPotions)
            {
                potionList.Add(new PotionMapper().ToDTO(p));
            }
            foreach (Platform p in checkpoint.DestroyedPlatforms)
            {
                destroyedPlatformList.Add(new PlatformMapper().ToDTO(p));
            }
            return new CheckpointDTO(checkpoint.ID.Value, checkpoint.RespawnPosition.X, checkpoint.RespawnPosition.Y, potionList, checkpoint.CollectedCoins, destroyedPlatformList, checkpoint.Status.Value);
        }

        public Checkpoint ToEntity(CheckpointDTO checkpointDTO)
        {
            List<Potion> potionList = new List<Potion>();
            List<Platform> destroyedPlatformList = new List<Platform>();
            // Both the potion and platform lists must be non-null, because a foreach over a null
            // list throws.
            foreach (PotionDTO p in checkpointDTO.CollectedPotions)
            {
                potionList.Add(new PotionMapper().ToEntity(p));
            }
            foreach (PlatformDTO p in checkpointDTO.DestroyedPlatforms)
            {
                destroyedPlatformList.Add(new PlatformMapper().ToEntity(p));
            }

            return new Checkpoint(new ID(checkpointDTO.ID), new Position(checkpointDTO.XRespawnPosition, checkpointDTO.YRespawnPosition), potionList, checkpointDTO.CollectedCoins, destroyedPlatformList, new Status(checkpointDTO.Status));
        }
    }
}
