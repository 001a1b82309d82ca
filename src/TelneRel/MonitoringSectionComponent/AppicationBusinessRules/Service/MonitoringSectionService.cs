using TelneRel.MonitoringSectionComponent.AppicationBusinessRules.Repository;
using TelneRel.MonitoringSectionComponent.EnterpriseBusinessRules;
using TelneRel.MonitoringSectionComponent.EnterpriseBusinessRules.DTO;
using TelneRel.Shared.DTO;
using System;
using System.Collections.Generic;

namespace TelneRel.MonitoringSectionComponent.AppicationBusinessRules.Service
{
    /// <summary>
    /// Converts between DTOs and entities. Each change to an entity is followed by
    /// repository.Update so the stored copy matches.
    /// </summary>
    public class MonitoringSectionService : IMonitoringSectionService
    {
        private IMonitoringSectionRepository repository;

        /// <summary>
        /// Constructor for monitoring section service
        /// </summary>
        /// <param name="repository">
        /// Repository that monitoring section service will use
        /// </param>
        public MonitoringSectionService(IMonitoringSectionRepository repository)
        {
            this.repository = repository;
        }

        /// <summary>
        /// Add new monitoring section to system
        /// </summary>
        /// <param name="newMonitoringSectionDTO">
        /// Monitoring section DTO that stores monitoring section data that will be persisted on system storage
        /// </param>
        /// <returns>
        /// Monitoring section DTO confirmation
        /// </returns>
        public MonitoringSectionDTO AddNewMonitoringSection(MonitoringSectionDTO newMonitoringSectionDTO)
        {
            // No duplicate check is made here. The caller gets back the DTO it passed in, not a
            // mapping of the saved entity.
            repository.Save(new MonitoringSectionMapper().ToEntity(newMonitoringSectionDTO));
            return newMonitoringSectionDTO;
        }

        /// <summary>
        /// Get active monitoring section
        /// </summary>
        /// <returns>
        /// Monitoring section DTO of active monitoring section; when none is active, a DTO whose ID is null
        /// </returns>
        public MonitoringSectionDTO GetActiveMonitoringSection()
        {
            MonitoringSection activeMonitoringSection = repository.GetActiveMonitoringSection();

            if (activeMonitoringSection == null)
            {
                // Stands for "none active" without throwing: the ID is null, it is not active, and
                // TotalHints is 0 because the hint list is null. Callers check ID for null.
                return new MonitoringSectionDTO(null, null, false, null, null);
            }

            return new MonitoringSectionMapper().ToDTO(activeMonitoringSection);
        }

        /// <summary>
        /// Activate monitoring section
        /// </summary>
        /// <param name="monitoringSectionDTO">
        /// Monitoring section DTO whose ID identifies the monitoring section to activate
        /// </param>
        /// <returns>
        /// Monitoring section DTO of activated monitoring section
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// Throws exception if there is already a monitoring section active, or if no monitoring section has that ID
        /// </exception>
        public MonitoringSectionDTO ActivateMonitoringSection(MonitoringSectionDTO monitoringSectionDTO)
        {
            // At most one section may be active. This check runs before the lookup, so
            // re-activating the section that is already active also throws.
            if (repository.GetActiveMonitoringSection() != null)
            {
                throw new ArgumentException("A monitoring section is already active;");
            }

            MonitoringSection monitoringSection = repository.GetByID(monitoringSectionDTO.ID);

            if (monitoringSection == null)
            {
                throw new ArgumentException("No monitoring section is persisted with that ID;");
            }

            // Activate only changes the entity, so Update is what records the change in the
            // repository.
            monitoringSection.Activate();
            repository.Update(monitoringSection);
            return new MonitoringSectionMapper().ToDTO(monitoringSection);
        }

        /// <summary>
        /// Deactivate active monitoring section
        /// </summary>
        /// <returns>
        /// Monitoring section DTO of deactivated monitoring section
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// Throws exception if there is no monitoring section active
        /// </exception>
        public MonitoringSectionDTO DeactiveMonitoringSection()
        {
            // Throws before any change if no section is active.
            MonitoringSection activeMonitoringSection = GetActiveMonitoringSectionEntity();
            activeMonitoringSection.Deactivate();
            repository.Update(activeMonitoringSection);
            return new MonitoringSectionMapper().ToDTO(activeMonitoringSection);
        }

        /// <summary>
        /// Select first hint of active monitoring section hint list
        /// </summary>
        /// <returns>
        /// First hint of hint list
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// Throws exception if there is no monitoring section active or if its hint list is empty
        /// </exception>
        public HintDTO GetActiveMonitoringSectionFirstHint()
        {
            LinkedList<Hint> hintList = GetActiveMonitoringSectionHintList();
            // The list is known to be non-empty here, so First is never null.
            return ToDTO(hintList.First);
        }

        /// <summary>
        /// Select next hint of active monitoring section hint list
        /// </summary>
        /// <param name="currentHintDTO">
        /// Hint DTO that represents current displayed hint
        /// </param>
        /// <returns>
        /// Next hint of hint list
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// Throws exception if there is no monitoring section active, if its hint list is empty, if the current hint
        /// is not in it or if there is no hint after it
        /// </exception>
        public HintDTO GetActiveMonitoringSectionNextHint(HintDTO currentHintDTO)
        {
            // FindHint throws if the current hint is not found, and a null Next means it was the
            // last. With hints [h1, h2, h3], h1 yields h2, while h3 throws.
            LinkedListNode<Hint> nextHint = FindHint(GetActiveMonitoringSectionHintList(), currentHintDTO).Next;

            if (nextHint == null)
            {
                throw new ArgumentException("There is no hint after the current hint;");
            }

            return ToDTO(nextHint);
        }

        /// <summary>
        /// Select previous hint of active monitoring section hint list
        /// </summary>
        /// <param name="currentHintDTO">
        /// Hint DTO that represents current displayed hint
        /// </param>
        /// <returns>
        /// Previous hint of hint list
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// Throws exception if there is no monitoring section active, if its hint list is empty, if the current hint
        /// is not in it or if there is no hint before it
        /// </exception>
        public HintDTO GetActiveMonitoringSectionPrevHint(HintDTO currentHintDTO)
        {
            // With hints [h1, h2, h3], h3 yields h2, while h1 throws.
            LinkedListNode<Hint> prevHint = FindHint(GetActiveMonitoringSectionHintList(), currentHintDTO).Previous;

            if (prevHint == null)
            {
                throw new ArgumentException("There is no hint before the current hint;");
            }

            return ToDTO(prevHint);
        }

        /// <summary>
        /// Declare reached the checkpoint of the active monitoring section
        /// </summary>
        /// <param name="checkpointDTO">
        /// Checkpoint that has been reached
        /// </param>
        /// <returns>
        /// Active monitoring section DTO
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// Throws exception if there is no monitoring section active
        /// </exception>
        public MonitoringSectionDTO PlayerReachedCheckpoint(CheckpointDTO checkpointDTO)
        {
            MonitoringSection activeMonitoringSection = GetActiveMonitoringSectionEntity();

            // A section with no checkpoint list is still updated and returned. An unknown
            // checkpoint ID marks nothing and does not throw, and every checkpoint matching the ID
            // is marked.
            if (activeMonitoringSection.Checkpoints != null)
            {
                foreach (Checkpoint checkpoint in activeMonitoringSection.Checkpoints)
                {
                    if (checkpoint.ID.Equals(checkpointDTO.ID))
                    {
                        checkpoint.Reached();
                    }
                }
            }

            repository.Update(activeMonitoringSection);
            return new MonitoringSectionMapper().ToDTO(activeMonitoringSection);
        }

        /// <summary>
        /// Shared guard: the result is never null.
        /// </summary>
        private MonitoringSection GetActiveMonitoringSectionEntity()
        {
            MonitoringSection activeMonitoringSection = repository.GetActiveMonitoringSection();

            if (activeMonitoringSection == null)
            {
                throw new ArgumentException("No monitoring section is active;");
            }

            return activeMonitoringSection;
        }

        private LinkedList<Hint> GetActiveMonitoringSectionHintList()
        {
            // Null and empty lists are both rejected, so callers can use First without checks.
            LinkedList<Hint> hintList = GetActiveMonitoringSectionEntity().HintList;

            if (hintList == null || hintList.Count == 0)
            {
                throw new ArgumentException("The active monitoring section has no hints;");
            }

            return hintList;
        }

        private LinkedListNode<Hint> FindHint(LinkedList<Hint> hintList, HintDTO hintDTO)
        {
            // This is a linear search, and the first node with the ID wins, so a later duplicate
            // is never reached.
            for (LinkedListNode<Hint> node = hintList.First; node != null; node = node.Next)
            {
                if (node.Value.ID.Equals(hintDTO.ID))
                {
                    return node;
                }
            }

            throw new ArgumentException("The current hint is not in the active monitoring section;");
        }

        private HintDTO ToDTO(LinkedListNode<Hint> hintNode)
        {
            // The two flags say whether a hint exists after and before this node. A single-hint
            // list gives false and false.
            return new HintMapper().ToDTO(hintNode.Value, hintNode.Next != null, hintNode.Previous != null);
        }
    }
}
