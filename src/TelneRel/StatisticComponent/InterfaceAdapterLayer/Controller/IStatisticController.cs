/*
 * Interface-adapter contract with the same eleven operations and signatures as IStatisticService,
 * listed in a different order.
 */
using TelneRel.Shared.DTO;

namespace TelneRel.StatisticComponent.InterfaceAdapterLayer.Controller
{
    public interface IStatisticController
    {
        StatisticDTO AddNewStatistic(StatisticDTO newStatisticDTO);
        StatisticDTO RegisterMonitoringSectionActivationTime();
        /// <summary>
        /// Damage is given as an EnemyDTO rather than as a numeric amount.
        /// </summary>
        StatisticDTO UpdateDamageTakenInActiveMonitoringSection(EnemyDTO enemyDTO);
        StatisticDTO RegisterDeathInActiveMonitoringSection();
        StatisticDTO RegisterCriticalPositionInteraction();
        StatisticDTO RegisterSeenHint(HintDTO hintDTO);
        StatisticDTO StartCriticalPositionInteraction();
        StatisticDTO EndCriticalPositionInteraction();
        StatisticDTO CompileActiveSectionStatisticalData();
        /// <summary>
        /// Distances are plain floats, and the signature states no unit or reference point.
        /// </summary>
        StatisticDTO RegisterDistanceFromObstacle(float distance);
        StatisticDTO RegisterDistanceFromEnemy(float distance);
    }
}
