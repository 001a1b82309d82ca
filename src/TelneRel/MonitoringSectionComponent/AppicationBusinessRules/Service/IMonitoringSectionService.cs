/*
 * Declares synchronous monitoring-section use cases on DTOs: adding sections, activating and
 * deactivating them, stepping through the active section's hints, and reporting a checkpoint the
 * player has reached.
 */
using TelneRel.MonitoringSectionComponent.EnterpriseBusinessRules;
using TelneRel.Shared.DTO;

namespace TelneRel.MonitoringSectionComponent.AppicationBusinessRules.Service
{
    public interface IMonitoringSectionService
    {
        MonitoringSectionDTO AddNewMonitoringSection(MonitoringSectionDTO newMonitoringSectionDTO);
        MonitoringSectionDTO GetActiveMonitoringSection();
        MonitoringSectionDTO ActivateMonitoringSection(MonitoringSectionDTO monitoringSectionDTO);
        MonitoringSectionDTO DeactiveMonitoringSection();
        HintDTO GetActiveMonitoringSectionFirstHint();
        /// <summary>
        /// Next and previous hints are found relative to the hint passed in, while the first hint
        /// needs no reference hint.
        /// </summary>
        HintDTO GetActiveMonitoringSectionNextHint(HintDTO currentHintDTO);
        HintDTO GetActiveMonitoringSectionPrevHint(HintDTO currentHintDTO);
        MonitoringSectionDTO PlayerReachedCheckpoint(CheckpointDTO checkpointDTO);
    }
}
