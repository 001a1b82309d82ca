/*
 * Declares the statistic use cases, each returning a StatisticDTO. They record section activation,
 * damage, deaths, seen hints, critical-position interactions and distances, and compile data for
 * the active section.
 */
using TelneRel.Shared.DTO;

namespace TelneRel.StatisticComponent.AppicationBusinessRules.Service
{
    public interface IStatisticService
    {
        StatisticDTO AddNewStatistic(StatisticDTO newStatisticDTO);

        StatisticDTO RegisterMonitoringSectionActivationTime();

        StatisticDTO CompileActiveSectionStatisticalData();

        StatisticDTO UpdateDamageTakenInActiveMonitoringSection(EnemyDTO enemyDTO);

        StatisticDTO RegisterDeathInActiveMonitoringSection();

        StatisticDTO RegisterCriticalPositionInteraction();

        StatisticDTO RegisterSeenHint(HintDTO hintDTO);

        /// <summary>
        /// Start and End form a pair with no arguments, so the caller does not name the interaction
        /// they bracket.
        /// </summary>
        StatisticDTO StartCriticalPositionInteraction();
        StatisticDTO EndCriticalPositionInteraction();

        StatisticDTO RegisterDistanceFromObstacle(float distance);
        StatisticDTO RegisterDistanceFromEnemy(float distance);
    }
}
