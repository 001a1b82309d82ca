/*
 * Declares the monitoring-section operations the Unity side calls: activating a section,
 * deactivating the active one and recording a reached checkpoint, each answered with a simple
 * section DTO.
 */
using TelneRel.UnityInteractionComponent.Model.MonitoringSection.DTO;
using TelneRel.Shared.DTO;

namespace TelneRel.UnityInteractionComponent.Model.Service
{
    public interface IMonitoringSectionService
    {
        MonitoringSectionSimpleDTO ActivateMonitoringSection(MonitoringSectionSimpleDTO monitoringSectionSimpleDTO);
        MonitoringSectionSimpleDTO DeactivateMonitoringSection();
        MonitoringSectionSimpleDTO PlayerReachedCheckpoint(CheckpointDTO checkpointDTO);
    }
}
