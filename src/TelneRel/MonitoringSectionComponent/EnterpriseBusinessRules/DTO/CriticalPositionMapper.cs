using TelneRel.Shared.DTO;
using TelneRel.Utility.DDD;

namespace TelneRel.MonitoringSectionComponent.EnterpriseBusinessRules.DTO
{
    /// <summary>
    /// Only the id crosses between DTO and entity; neither side holds anything else.
    /// </summary>
    public class CriticalPositionMapper : IMapper<CriticalPositionDTO, CriticalPosition>
    {
        /// <summary>
        /// Convert critical position entity to critical position DTO
        /// </summary>
        /// <param name="criticalPosition">
        /// Critical position entity to convert
        /// </param>
        /// <returns>
        /// Critical position DTO
        /// </returns>
        public CriticalPositionDTO ToDTO(CriticalPosition criticalPosition)
        {
            return new CriticalPositionDTO(criticalPosition.ID);
        }

        /// <summary>
        ///Convert critical position DTO to critical position entity
        /// </summary>
        /// <param name="criticalPositionDTO">
        /// Critical position DTO to convert
        /// </param>
        /// <returns>
        /// Critical position entity
        /// </returns>
        public CriticalPosition ToEntity(CriticalPositionDTO criticalPositionDTO)
        {
            // A DTO with a null id yields an entity whose Equals and GetHashCode will throw.
            return new CriticalPosition(criticalPositionDTO.ID);
        }
    }
}
