/*
 * Converts a monitoring section between its entity form and its DTO form, in both directions. Each
 * hint, critical position and checkpoint is handed to its own mapper, and the collections are
 * rebuilt around the results. Hint order is kept because each converted hint is appended to the
 * end of a new linked list. The entity's Activation object and the DTO's IsActive flag are
 * translated into each other, and a null checkpoint list stays null across the conversion.
 */
using TelneRel.MonitoringSectionComponent.EnterpriseBusinessRules;
using TelneRel.Shared.DTO;
using TelneRel.Utility.DDD;
using System.Collections.Generic;

namespace TelneRel.MonitoringSectionComponent.EnterpriseBusinessRules.DTO
{
    public class MonitoringSectionMapper : IMapper<MonitoringSectionDTO, MonitoringSection>
    {
        /// <summary>
        /// Convert monitoring section entity in monitoring section DTO
        /// </summary>
        /// <param name="monitoringSection">
        /// Monitoring section entity to convert
        /// </param>
        /// <returns>
        /// Monitoring section DTO
        /// </returns>
        public MonitoringSectionDTO ToDTO(MonitoringSection monitoringSection)
        {
            LinkedList<HintDTO> hintListDTO = new LinkedList<HintDTO>();
            List<CriticalPositionDTO> criticalPositionListDTO = new List<CriticalPositionDTO>();
            List<CheckpointDTO> checkpointListDTO = new List<CheckpointDTO>();

            // HintList and CriticalPositionList are iterated with no null check, so both must be
            // set on the entity. The single-argument HintMapper.ToDTO sets both hasNextHint and
            // hasPrevHint to false on every hint produced here.
            foreach(Hint hint in monitoringSection.HintList)
            {
                hintListDTO.AddLast(new HintMapper().ToDTO(hint));
            }

            foreach (CriticalPosition criticalPosition in monitoringSection.CriticalPositionList)
            {
                criticalPositionListDTO.Add(new CriticalPositionMapper().ToDTO(criticalPosition));
            }

            // Null is carried over as null instead of becoming an empty list, while an empty list
            // maps to an empty list. This keeps the two cases apart in the DTO.
            if (monitoringSection.Checkpoints != null)
            {
                foreach (Checkpoint checkpoint in monitoringSection.Checkpoints)
                {
                    checkpointListDTO.Add(new CheckpointMapper().ToDTO(checkpoint));
                }
            } 
            else
            {
                checkpointListDTO = null;
            }

            return new MonitoringSectionDTO(monitoringSection.ID, hintListDTO, monitoringSection.Activation.IsActive, criticalPositionListDTO, checkpointListDTO);
        }

        /// <summary>
        /// Convert monitoring section DTO into monitoring section entity
        /// </summary>
        /// <param name="monitoringSectionDTO">
        /// Monitoring section DTO to convert
        /// </param>
        /// <returns>
        /// Monitoring section entity
        /// </returns>
        public MonitoringSection ToEntity(MonitoringSectionDTO monitoringSectionDTO)
        {
            LinkedList<Hint> hintList = new LinkedList<Hint>();
            List<CriticalPosition> criticalPositionList = new List<CriticalPosition>();
            List<Checkpoint> checkpoints = new List<Checkpoint>();

            // Each hint's content passes through the Text constructor, so a hint DTO with null or
            // empty content makes this whole conversion throw ArgumentException.
            foreach (HintDTO hintDTO in monitoringSectionDTO.HintList)
            {
                hintList.AddLast(new HintMapper().ToEntity(hintDTO));
            }

            foreach(CriticalPositionDTO criticalPositionDTO in monitoringSectionDTO.CriticalPositionList)
            {
                criticalPositionList.Add(new CriticalPositionMapper().ToEntity(criticalPositionDTO));
            }

            // Same null rule as in ToDTO: a DTO without a checkpoint list yields an entity whose
            // Checkpoints is null.
            if (monitoringSectionDTO.Checkpoints != null)
            {
                foreach (CheckpointDTO checkpointDTO in monitoringSectionDTO.Checkpoints)
                {
                    checkpoints.Add(new CheckpointMapper().ToEntity(checkpointDTO));
                }
            } 
            else
            {
                checkpoints = null;
            }

            // The bool is wrapped in a new Activation, so the MonitoringSection constructor's
            // null-activation check cannot fail from this call.
            return new MonitoringSection(monitoringSectionDTO.ID, hintList, new Activation(monitoringSectionDTO.IsActive), criticalPositionList, checkpoints);
        }
    }
}
