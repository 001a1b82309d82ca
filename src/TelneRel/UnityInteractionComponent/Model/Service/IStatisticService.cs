/*
 * Service behind the Unity statistic controller. Its critical-position start and end take no
 * argument, while the controller versions take an EntityDTO.
 */
using TelneRel.Shared.DTO;

namespace TelneRel.UnityInteractionComponent.Model.Service
{
    public interface IStatisticService
    {
        StatisticDTO RegisterMonitoringSectionActivationTime();
        StatisticDTO RegisterCriticalPositionInteraction();
        StatisticDTO RegisterSeenHint(HintDTO hintDTO);
        StatisticDTO StartCriticalPositionInteraction();
        StatisticDTO EndCriticalPositionInteraction();
        StatisticDTO CompileStatisticalData();
    }
}
