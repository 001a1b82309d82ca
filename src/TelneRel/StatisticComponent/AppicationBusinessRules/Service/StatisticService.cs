/*
 * Applies gameplay events to the statistic of whichever monitoring section the driver reports as
 * active. Nearly every method follows the same path: ask IMonitoringSectionDriver for the active
 * section, find its Statistic through IStatisticRepository by section ID, change the entity, write
 * it back with Update, and return a fresh StatisticDTO built by StatisticMapper. Because each call
 * reloads the entity from the repository, the stored statistic holds the current state, not any
 * DTO returned earlier. Some methods instead return null when the active section's ID is null.
 */
using TelneRel.Shared.DTO;
using TelneRel.StatisticComponent.AppicationBusinessRules.Repository;
using TelneRel.StatisticComponent.EnterpriseBusinessRules;
using TelneRel.StatisticComponent.EnterpriseBusinessRules.DTO;
using TelneRel.StatisticComponent.FrameworkDriverLayer.Driver;
using System;
using System.Linq;

namespace TelneRel.StatisticComponent.AppicationBusinessRules.Service
{
    /**
     * Class responsible for managing the data provided by the 
     * statistic component and map it into entities and dtos that can
     * be used for saving into a JSON File and for transferring one layer
     * to another.
     */
    public class StatisticService : IStatisticService
    {
        private IStatisticRepository repository;
        private IMonitoringSectionDriver driver;
        public StatisticService(IStatisticRepository repository, IMonitoringSectionDriver driver)
        {
            this.repository = repository;
            this.driver = driver;
        }
        /// <summary>
        /// Saves a new entity built from only the DTO's two IDs (see StatisticMapper.ToEntity). It
        /// returns the argument itself, so the returned values are the ones the caller passed, not
        /// the saved entity's.
        /// </summary>
        public StatisticDTO AddNewStatistic(StatisticDTO statisticDTO)
        {
            repository.Save(new StatisticMapper().ToEntity(statisticDTO));
            return statisticDTO;
        }
        /// <summary>
        /// Records the activation moment on the active section's statistic.
        /// CompileActiveSectionStatisticalData later calls RegisterCompletionTime on the same
        /// stored entity.
        /// </summary>
        public StatisticDTO RegisterMonitoringSectionActivationTime()
        {
            MonitoringSectionDTO activeMonitoringSectionDTO = driver.GetActiveMonitoringSection();
            Statistic activeStatistic = repository.GetStatisticByMonitoringSectionID(activeMonitoringSectionDTO.ID);
            activeStatistic.RegisterActivationMoment();
            this.repository.Update(activeStatistic);
            return new StatisticMapper().ToDTO(activeStatistic);
        }
        public StatisticDTO CompileActiveSectionStatisticalData()
        {
            MonitoringSectionDTO activeMonitoringSectionDTO = driver.GetActiveMonitoringSection();
            Statistic activeStatistic = repository.GetStatisticByMonitoringSectionID(activeMonitoringSectionDTO.ID);
            // Path choice depends on checkpoint order: indices 0 and 1 form one pair and 2 and 3
            // the other, so the list must hold at least four entries. With all four reached, the
            // first branch wins and only the hard path is registered. With 0 reached, 1 not
            // reached, and both 2 and 3 reached, the easy path is registered. With neither pair
            // complete, neither path is registered.
            if (activeMonitoringSectionDTO.Checkpoints != null)
            {
                if (activeMonitoringSectionDTO.Checkpoints[0].WasReached && activeMonitoringSectionDTO.Checkpoints[1].WasReached)
                {
                    activeStatistic.RegisterHardPathChoice();
                }
                else if (activeMonitoringSectionDTO.Checkpoints[2].WasReached && activeMonitoringSectionDTO.Checkpoints[3].WasReached)
                {
                    activeStatistic.RegisterEasyPathChoice();
                }
            }
            // These run after the path check and before Update, so both the saved entity and the
            // returned DTO carry the recomputed values. The decision-time calculation receives the
            // number of critical positions in the active section.
            activeStatistic.RegisterCompletionTime();
            activeStatistic.CalculateAverageDecisionTime(activeMonitoringSectionDTO.CriticalPositionList.Count);
            activeStatistic.CalculateAverageDistanceFromObstacle();
            activeStatistic.CalculateAverageDistanceFromEnemies();
            this.repository.Update(activeStatistic);
            return new StatisticMapper().ToDTO(activeStatistic);
        }
        public StatisticDTO UpdateDamageTakenInActiveMonitoringSection(EnemyDTO enemyDTO)
        {
            MonitoringSectionDTO activeMonitoringSectionDTO = driver.GetActiveMonitoringSection();
            // When the active section has no ID, nothing is looked up or saved and the method
            // returns null.
            if (activeMonitoringSectionDTO.ID is not null)
            {
                Statistic activeStatistic = repository.GetStatisticByMonitoringSectionID(activeMonitoringSectionDTO.ID);
                activeStatistic.UpdateHealthLost(enemyDTO.DamageOutput);
                this.repository.Update(activeStatistic);
                return new StatisticMapper().ToDTO(activeStatistic);
            }
            return null;
        }
        public StatisticDTO RegisterDeathInActiveMonitoringSection()
        {
            MonitoringSectionDTO activeMonitoringSectionDTO = driver.GetActiveMonitoringSection();
            if (activeMonitoringSectionDTO.ID is not null)
            {
                Statistic activeStatistic = repository.GetStatisticByMonitoringSectionID(activeMonitoringSectionDTO.ID);
                activeStatistic.UpdateNumberOfDeaths();
                this.repository.Update(activeStatistic);
                return new StatisticMapper().ToDTO(activeStatistic);
            }
            return null;
        }

        public StatisticDTO RegisterCriticalPositionInteraction()
        {
            MonitoringSectionDTO activeMonitoringSectionDTO = driver.GetActiveMonitoringSection();
            Statistic activeStatistic = repository.GetStatisticByMonitoringSectionID(activeMonitoringSectionDTO.ID);
            activeStatistic.UpdateCriticalPositionInteractionNumber();
            this.repository.Update(activeStatistic);
            return new StatisticMapper().ToDTO(activeStatistic);
        }

        public StatisticDTO RegisterSeenHint(HintDTO hintDTO)
        {
            MonitoringSectionDTO activeMonitoringSectionDTO = driver.GetActiveMonitoringSection();
            Statistic activeStatistic = repository.GetStatisticByMonitoringSectionID(activeMonitoringSectionDTO.ID);
            // Each hint ID is recorded at most once, so reopening a hint neither changes the list
            // nor writes to the repository. For example, seeing h1, h1 and then h2 gives a
            // TotalHintsSeen of 2.
            if (!activeStatistic.SeenHintIDList.Contains(hintDTO.ID))
            {
                activeStatistic.RegisterSeenHint(hintDTO.ID);
                this.repository.Update(activeStatistic);
            }
            return new StatisticMapper().ToDTO(activeStatistic);
        }

        public StatisticDTO StartCriticalPositionInteraction()
        {
            MonitoringSectionDTO activeMonitoringSectionDTO = driver.GetActiveMonitoringSection();
            Statistic activeStatistic = repository.GetStatisticByMonitoringSectionID(activeMonitoringSectionDTO.ID);
            // Stores the interaction's start on the entity. EndCriticalPositionInteraction later
            // calls RegisterCriticalPositionDecisionTime on the reloaded entity.
            activeStatistic.RegisterInteractionStartTime();
            this.repository.Update(activeStatistic);
            return new StatisticMapper().ToDTO(activeStatistic);
        }

        public StatisticDTO EndCriticalPositionInteraction()
        {
            MonitoringSectionDTO activeMonitoringSectionDTO = driver.GetActiveMonitoringSection();
            if (activeMonitoringSectionDTO.ID is not null)
            {
                Statistic activeStatistic = repository.GetStatisticByMonitoringSectionID(activeMonitoringSectionDTO.ID);
                // The decision time is registered before the interaction counter is raised, and
                // both changes are saved in a single Update.
                activeStatistic.RegisterCriticalPositionDecisionTime();
                activeStatistic.UpdateCriticalPositionInteractionNumber();
                this.repository.Update(activeStatistic);
                return new StatisticMapper().ToDTO(activeStatistic);
            }
            return null;
        }

        /// <summary>
        /// Each reported distance is passed to the entity one at a time. Within this service,
        /// CalculateAverageDistanceFromObstacle is called only from
        /// CompileActiveSectionStatisticalData.
        /// </summary>
        public StatisticDTO RegisterDistanceFromObstacle(float distance)
        {
            MonitoringSectionDTO activeMonitoringSectionDTO = driver.GetActiveMonitoringSection();
            if (activeMonitoringSectionDTO.ID is not null)
            {
                Statistic activeStatistic = repository.GetStatisticByMonitoringSectionID(activeMonitoringSectionDTO.ID);
                activeStatistic.RegisterDistanceFromObstacle(distance);
                this.repository.Update(activeStatistic);
                return new StatisticMapper().ToDTO(activeStatistic);
            }
            return null;
        }

        /// <summary>
        /// Follows the same pattern for enemies, paired with CalculateAverageDistanceFromEnemies in
        /// the compile step.
        /// </summary>
        public StatisticDTO RegisterDistanceFromEnemy(float distance)
        {
            MonitoringSectionDTO activeMonitoringSectionDTO = driver.GetActiveMonitoringSection();
            if (activeMonitoringSectionDTO.ID is not null)
            {
                Statistic activeStatistic = repository.GetStatisticByMonitoringSectionID(activeMonitoringSectionDTO.ID);
                activeStatistic.RegisterDistanceFromEnemy(distance);
                this.repository.Update(activeStatistic);
                return new StatisticMapper().ToDTO(activeStatistic);
            }
            return null;
        }
    }
}
