/*
 * Unity-facing hint navigation for the active monitoring section. It returns a simple section DTO
 * for the hint total, along with the first hint and the next and previous hints relative to a
 * given one.
 */
using UnityEngine;
using TelneRel.UnityInteractionComponent.Model.MonitoringSection.DTO;
using TelneRel.Shared.DTO;

namespace TelneRel.UnityInteractionComponent.Controller
{
    public interface IHintDisplayController
    {
        MonitoringSectionSimpleDTO GetActiveMonitoringSectionTotalHints();
        HintDTO GetActiveMonitoringSectionFirstHint();
        HintDTO GetActiveMonitoringSectionNextHint(HintDTO currentHintDTO);
        HintDTO GetActiveMonitoringSectionPrevHint(HintDTO prevHintDTO);
    }
}
