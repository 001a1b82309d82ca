/*
 * Service behind IHintDisplayController with matching operations: the active section's hint total
 * as a simple section DTO, plus the first, next and previous hints.
 */
using TelneRel.UnityInteractionComponent.Model.MonitoringSection.DTO;
using TelneRel.Shared.DTO;

namespace TelneRel.UnityInteractionComponent.Model.Service
{
    public interface IHintDisplayService
    {
        MonitoringSectionSimpleDTO GetActiveMonitoringSectionTotalHints();
        HintDTO GetActiveMonitoringSectionFirstHint();
        HintDTO GetActiveMonitoringSectionNextHint(HintDTO currentHintDTO);
        HintDTO GetActiveMonitoringSectionPrevHint(HintDTO currentHintDTO);
    }
}
