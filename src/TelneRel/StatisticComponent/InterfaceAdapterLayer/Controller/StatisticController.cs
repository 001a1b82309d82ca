/*
 * Passes each statistic request from the router straight to the statistic service and returns the
 * service's StatisticDTO unchanged. It keeps no state of its own and adds no checks, so any
 * validation or ordering rule must come from the service or from its callers.
 */
using TelneRel.StatisticComponent.AppicationBusinessRules.Service;
using TelneRel.Shared.DTO;

namespace TelneRel.StatisticComponent.InterfaceAdapterLayer.Controller
{
    public class StatisticController : IStatisticController
    {
        IStatisticService service;

        public StatisticController(IStatisticService service)
        {
            this.service = service;
        }

        public StatisticDTO AddNewStatistic(StatisticDTO newStatisticDTO)
        {
            return this.service.AddNewStatistic(newStatisticDTO);
        }

        /// <summary>
        /// Takes no section argument, so it is up to the service to work out which statistic the
        /// activation time belongs to.
        /// </summary>
        public StatisticDTO RegisterMonitoringSectionActivationTime()
        {
            return this.service.RegisterMonitoringSectionActivationTime();
        }

        public StatisticDTO UpdateDamageTakenInActiveMonitoringSection(EnemyDTO enemyDTO)
        {
            return this.service.UpdateDamageTakenInActiveMonitoringSection(enemyDTO);
        }

        public StatisticDTO RegisterDeathInActiveMonitoringSection()
        {
            return this.service.RegisterDeathInActiveMonitoringSection();
        }

        public StatisticDTO RegisterCriticalPositionInteraction()
        {
            return this.service.RegisterCriticalPositionInteraction();
        }

        public StatisticDTO RegisterSeenHint(HintDTO hintDTO)
        {
            return this.service.RegisterSeenHint(hintDTO);
        }

        public StatisticDTO StartCriticalPositionInteraction()
        {
            return this.service.StartCriticalPositionInteraction();
        }

        public StatisticDTO EndCriticalPositionInteraction()
        {
            return this.service.EndCriticalPositionInteraction();
        }

        public StatisticDTO CompileActiveSectionStatisticalData()
        {
            return this.service.CompileActiveSectionStatisticalData();
        }

        /// <summary>
        /// The float is passed on as given, with no range check, so negative or NaN distances reach
        /// the service.
        /// </summary>
        public StatisticDTO RegisterDistanceFromObstacle(float distance)
        {
            return service.RegisterDistanceFromObstacle(distance);
        }

        public StatisticDTO RegisterDistanceFromEnemy(float distance)
        {
            return service.RegisterDistanceFromEnemy(distance);
        }
    }
}
