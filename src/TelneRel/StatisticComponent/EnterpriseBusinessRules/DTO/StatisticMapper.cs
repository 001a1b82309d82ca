/*
 * Converts between the Statistic entity and StatisticDTO in both directions. StatisticService uses
 * it both to create entities and to report their current values.
 */
using TelneRel.Shared.DTO;
using TelneRel.Utility.DDD;
using System;
using System.Linq;

namespace TelneRel.StatisticComponent.EnterpriseBusinessRules.DTO
{
    /**
     * Class responsible for mapping all elements in the Statistic Component 
     * for a specific DTO other than the Statistic itself.
     */
    public class StatisticMapper: IMapper<StatisticDTO, Statistic>
    {
        /// <summary>
        /// Copies each entity value across in constructor order, except that the hint total is
        /// computed as the length of SeenHintIDList. The parameters are positional, so several
        /// same-typed ones (the bools and floats) would swap without any error if reordered.
        /// </summary>
        public StatisticDTO ToDTO(Statistic statistic)
        {
            return new StatisticDTO(
                statistic.ID, 
                statistic.MonitoringSectionID, 
                statistic.CompletionTime, 
                statistic.TotalHealthLost,
                statistic.TotalDeaths, 
                statistic.TotalCriticalPositionInteractions,
                statistic.AverageCriticalPositionDecisionTime,
                statistic.SeenHintIDList.Count,
                statistic.TimeSpentBacktracking,
                statistic.ChoseEasyPath,
                statistic.ChoseHardPath,
                statistic.TimeToChoosePath,
                statistic.AvoidableEnemies,
                statistic.TotalEncounteredEnemies,
                statistic.AverageDistanceFromEnemies,
                statistic.AvoidableObstacles,
                statistic.TotalEncounteredObstacles,
                statistic.AverageDistanceFromObstacles
                );
        }

        /// <summary>
        /// Only the two IDs are passed to the new entity; every other value in the DTO is ignored.
        /// </summary>
        public Statistic ToEntity(StatisticDTO statisticDTO)
        {
            return new Statistic(statisticDTO.ID, statisticDTO.MonitoringSectionID);
        }
    }
}
