/*
 * Declares the monitoring-section operations at the interface-adapter level. The DTO signatures
 * match IMonitoringSectionService, except that deactivation here is named
 * DeactivateMonitoringSection rather than DeactiveMonitoringSection.
 */
using TelneRel.Shared.DTO;

namespace TelneRel.MonitoringSectionComponent.InterfaceAdapterLayer.Controller
{
    public interface IMonitoringSectionController
    {
        MonitoringSectionDTO AddNewMonitoringSection(MonitoringSectionDTO newMonitoringSectionDTO);
        MonitoringSectionDTO GetActiveMonitoringSection();
        MonitoringSectionDTO ActivateMonitoringSection(MonitoringSectionDTO monitoringSectionDTO);
        MonitoringSectionDTO DeactivateMonitoringSection();
        HintDTO GetActiveMonitoringSectionFirstHint();
        HintDTO GetActiveMonitoringSectionNextHint(HintDTO currentHintDTO);
        HintDTO GetActiveMonitoringSectionPrevHint(HintDTO currentHintDTO);
        MonitoringSectionDTO PlayerReachedCheckpoint(CheckpointDTO checkpointDTO);
    }
}
