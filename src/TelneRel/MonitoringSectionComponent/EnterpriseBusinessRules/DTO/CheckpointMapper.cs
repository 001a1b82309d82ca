using TelneRel.Shared.DTO;
using TelneRel.Utility.DDD;

namespace TelneRel.MonitoringSectionComponent.EnterpriseBusinessRules.DTO
{
    /// <summary>
    /// Copies both fields each way, so the reached flag survives a round trip.
    /// </summary>
    public class CheckpointMapper : IMapper<CheckpointDTO, Checkpoint>
    {
        /// <summary>
        /// Convert checkpoint entity to checkpoint DTO
        /// </summary>
        /// <param name="checkpoint">
        /// Checkpoint entity to convert
        /// </param>
        /// <returns>
        /// Checkpoint DTO
        /// </returns>
        public CheckpointDTO ToDTO(Checkpoint checkpoint)
        {
            return new CheckpointDTO(checkpoint.ID, checkpoint.WasReached);
        }

        /// <summary>
        /// Convert checkpoint DTO to checkpoint entity
        /// </summary>
        /// <param name="checkpointDTO">
        /// Checkpoint DTO to convert
        /// </param>
        /// <returns>
        /// Checkpoint entity
        /// </returns>
        public Checkpoint ToEntity(CheckpointDTO checkpointDTO)
        {
            // Builds a separate entity, so later Reached() calls on it leave the DTO unchanged.
            return new Checkpoint(checkpointDTO.ID, checkpointDTO.WasReached);
        }
    }
}
