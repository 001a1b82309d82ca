/*
 * Carries one monitoring section's statistics between layers as a snapshot that cannot change
 * after it is built: every value is set in a constructor and exposed only through getters. The
 * two-argument constructor starts every counter, average and flag at zero or false. The full
 * constructor, marked for Json.NET, rebuilds a snapshot from JSON or from a Statistic entity
 * through StatisticMapper.ToDTO. Because there are no setters, updating a statistic means building
 * a new DTO.
 */
using TelneRel.Utility.DDD;
using Newtonsoft.Json;

namespace TelneRel.Shared.DTO
{
    /**
     * Class responsible for containing the basic and necessary information,
     * typically only what is used by outside classes, about
     * the statistic element. Also offers general getters for it.
     */

    public class StatisticDTO : IDTO
    {
        /// <summary>
        /// Identifies this statistic itself. The section it belongs to is held separately in
        /// monitoringSectionID, which is the value StatisticFileRepository searches by.
        /// </summary>
        private string id;
        private string monitoringSectionID;
        private double completionTime;
        private float totalHealthLost;
        private int totalDeaths;
        private int totalCriticalPositionInteractions;
        private float averageCriticalPositionDecisionTime;
        /// <summary>
        /// When built by StatisticMapper.ToDTO, this is the number of distinct seen hint IDs,
        /// because StatisticService only registers an ID that is not already in the entity's list.
        /// </summary>
        private int totalHintsSeen;
        private long timeSpentBacktracking;
        /// <summary>
        /// These two flags come from the entity. Each StatisticService compile call registers at
        /// most one path, and the hard path takes precedence when both checkpoint pairs were
        /// reached.
        /// </summary>
        private bool choseEasyPath;
        private bool choseHardPath;
        private float timeToChoosePath;
        private bool avoidableEnemies;
        private int totalEncounteredEnemies;
        private float averageDistanceFromEnemies;
        private bool avoidableObstacles;
        private int totalEncounteredObstacles;
        private float averageDistanceFromObstacles;
        /// <summary>
        /// Starting state for a section with no recorded data yet: every number is zero and every
        /// flag false, so averages read as 0 until an entity computes them.
        /// </summary>
        public StatisticDTO(string id, string monitoringSectionID)
        {
            this.id = id;
            this.monitoringSectionID = monitoringSectionID;
            this.completionTime = 0;
            this.totalHealthLost = 0;
            this.totalDeaths = 0;
            this.totalCriticalPositionInteractions = 0;
            this.averageCriticalPositionDecisionTime = 0;
            this.totalHintsSeen = 0;
            this.timeSpentBacktracking = 0;
            this.choseEasyPath = false;
            this.choseHardPath = false;
            this.timeToChoosePath = 0;
            this.avoidableEnemies = false;
            this.totalEncounteredEnemies = 0;
            this.averageDistanceFromEnemies = 0;
            this.avoidableObstacles = false;
            this.totalEncounteredObstacles = 0;
            this.averageDistanceFromObstacles = 0;
        }

        /// <summary>
        /// Json.NET calls this constructor when deserializing, matching JSON property names to
        /// parameter names without regard to case. A parameter renamed away from its property's
        /// name would silently receive its type's default, such as 0 or false.
        /// </summary>
        [JsonConstructor]
        public StatisticDTO(string id, string monitoringSectionID, double completionTime,
            float totalHealthLost, int totalDeaths, int totalCriticalPositionInteractions,
            float averageCriticalPositionDecisionTime, 
            int totalHintsSeen, long timeSpentBacktracking, bool choseEasyPath,
            bool choseHardPath, float timeToChoosePath, bool avoidableEnemies,
            int totalEncounteredEnemies, float averageDistanceFromEnemies,
            bool avoidableObstacles, int totalEncounteredObstacles,
            float averageDistanceFromObstacles)
        {
            this.id = id;
            this.monitoringSectionID = monitoringSectionID;
            this.completionTime = completionTime;
            this.totalHealthLost = totalHealthLost;
            this.totalDeaths = totalDeaths;
            this.totalCriticalPositionInteractions = totalCriticalPositionInteractions;
            this.averageCriticalPositionDecisionTime = averageCriticalPositionDecisionTime;
            this.totalHintsSeen = totalHintsSeen;
            this.timeSpentBacktracking = timeSpentBacktracking;
            this.choseEasyPath = choseEasyPath;
            this.choseHardPath = choseHardPath;
            this.timeToChoosePath = timeToChoosePath;
            this.avoidableEnemies = avoidableEnemies;
            this.totalEncounteredEnemies = totalEncounteredEnemies;
            this.averageDistanceFromEnemies = averageDistanceFromEnemies;
            this.avoidableObstacles = avoidableObstacles;
            this.totalEncounteredObstacles = totalEncounteredObstacles;
            this.averageDistanceFromObstacles = averageDistanceFromObstacles;
        }

        /// <summary>
        /// The properties are read-only, so a DTO handed to another layer cannot be altered there.
        /// </summary>
        public string ID { get => id; }
        public string MonitoringSectionID { get => monitoringSectionID; }
        public double CompletionTime { get => completionTime; }
        public float TotalHealthLost { get => totalHealthLost; }
        public int TotalDeaths { get => totalDeaths; }
        public int TotalCriticalPositionInteractions { get => totalCriticalPositionInteractions; }
        public float AverageCriticalPositionDecisionTime { get => averageCriticalPositionDecisionTime; }
        public int TotalHintsSeen { get => totalHintsSeen; }
        public long TimeSpentBacktracking { get => timeSpentBacktracking; }
        public bool ChoseEasyPath { get => choseEasyPath; }
        public bool ChoseHardPath { get => choseHardPath; }
        public float TimeToChoosePath { get => timeToChoosePath; }
        public bool AvoidableEnemies { get => avoidableEnemies; }
        public int TotalEncounteredEnemies { get => totalEncounteredEnemies; }
        public float AverageDistanceFromEnemies { get => averageDistanceFromEnemies; }
        public bool AvoidableObstacles { get => avoidableObstacles; }
        public int TotalEncounteredObstacles { get => totalEncounteredObstacles; }
        public float AverageDistanceFromObstacles { get => averageDistanceFromObstacles; }
    }
}
