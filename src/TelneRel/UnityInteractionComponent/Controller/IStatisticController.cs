/*
 * Unity-facing statistic calls. Only the critical-position start and end take an EntityDTO,
 * whereas their counterparts in the service take no argument.
 */
using TelneRel.Shared.DTO;
using TelneRel.UnityInteractionComponent.Model.Player.DTO;

namespace TelneRel.UnityInteractionComponent.Controller
{
    public interface IStatisticController
    {
        StatisticDTO RegisterMonitoringSectionActivationTime();
        StatisticDTO CompileStatisticalData();
        StatisticDTO RegisterCriticalPositionInteraction();
        StatisticDTO RegisterSeenHint(HintDTO hintDTO);
        StatisticDTO StartCriticalPositionInteraction(EntityDTO entityDTO);
        StatisticDTO EndCriticalPositionInteraction(EntityDTO entityDTO);
    }
}
