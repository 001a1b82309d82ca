/*
 * String-based form of the statistic use cases. DTO arguments become JSON strings, the distance
 * operations keep their float parameters, and every result is a string.
 */
namespace TelneRel.StatisticComponent.FrameworkDriverLayer.Router
{
    public interface IStatisticRouter
    {
        string AddNewStatistic(string newStatisticJson);

        string RegisterMonitoringSectionActivationTime();

        string CompileActiveSectionStatisticalData();

        string UpdateDamageTakenInActiveMonitoringSection(string enemyJson);

        string RegisterDeathInActiveMonitoringSection();

        string RegisterCriticalPositionInteraction();

        string RegisterSeenHint(string hintJson);

        string StartCriticalPositionInteraction();
        string EndCriticalPositionInteraction();

        string RegisterDistanceFromObstacle(float distance);
        string RegisterDistanceFromEnemy(float distance);
    }
}
