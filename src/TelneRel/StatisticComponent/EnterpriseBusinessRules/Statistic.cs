/*
 * Accumulates gameplay measurements for one monitoring section: completion time, health lost,
 * deaths, decision times at critical positions, seen hints, path choices and distances from
 * enemies and obstacles. Each measurement changes only through its Register, Update, Change or
 * Calculate method and is read through a get-only property. Timed values come in pairs that must
 * be called in order: RegisterActivationMoment before RegisterCompletionTime, and
 * RegisterInteractionStartTime before each RegisterCriticalPositionDecisionTime. Averages are not
 * kept current as samples arrive; they change only when the matching Calculate method runs. Two
 * statistics are equal when their IDs match.
 */
using System.Collections.Generic;
using System;
using TelneRel.Utility.DDD;
using Newtonsoft.Json;

namespace TelneRel.StatisticComponent.EnterpriseBusinessRules
{
    public class Statistic: Entity
    {
        string id;
        string monitoringSectionID;

        /// <summary>
        /// Holds DateTime.MinValue, the default, until RegisterActivationMoment sets it;
        /// RegisterCompletionTime measures from this value.
        /// </summary>
        DateTime startTime;
        /// <summary>
        /// Milliseconds between RegisterActivationMoment and RegisterCompletionTime; stays 0 until
        /// RegisterCompletionTime runs.
        /// </summary>
        double completionTime;

        float totalHealthLost;

        int totalDeaths;

        int totalCriticalPositionInteractions;

        /// <summary>
        /// Set by RegisterInteractionStartTime and used as the start for every later decision-time
        /// sample until it is set again.
        /// </summary>
        DateTime interactionStartTime;
        /// <summary>
        /// One entry, in milliseconds, for each RegisterCriticalPositionDecisionTime call.
        /// </summary>
        List<float> criticalPositionDecisionTimeList;
        float averageCriticalPositionDecisionTime;

        List<string> seenHintIDList;

        long timeSpentBacktracking;

        bool choseEasyPath;
        bool choseHardPath;
        float timeToChoosePath;

        bool avoidableEnemies;
        int totalEncounteredEnemies;
        List<float> distanceFromEnemyList;
        float averageDistanceFromEnemies;

        bool avoidableObstacles;
        int totalEncounteredObstacles;
        List<float> distanceFromObstacleList;
        float averageDistanceFromObstacles;

        /// <summary>
        /// Starts a statistic with every counter at zero, every flag false and every list empty;
        /// startTime and interactionStartTime keep their default values.
        /// </summary>
        public Statistic(string id, string monitoringSectionID)
        {
            this.id = id;
            this.monitoringSectionID = monitoringSectionID;
            this.completionTime = 0;
            this.totalHealthLost = 0;

            this.totalDeaths = 0;

            this.totalCriticalPositionInteractions = 0;
            this.criticalPositionDecisionTimeList = new List<float>();
            this.averageCriticalPositionDecisionTime = 0;

            this.seenHintIDList = new List<string>();

            this.timeSpentBacktracking = 0;

            this.choseEasyPath = false;
            this.choseHardPath = false;
            this.timeToChoosePath = 0;

            this.avoidableEnemies = false;
            this.totalEncounteredEnemies = 0;
            this.distanceFromEnemyList = new List<float>();
            this.averageDistanceFromEnemies = 0;

            this.avoidableObstacles = false;
            this.totalEncounteredObstacles = 0;
            this.distanceFromObstacleList = new List<float>();
            this.averageDistanceFromObstacles = 0;
        }

        /// <summary>
        /// Used by Json.NET to rebuild a statistic. It first runs the two-argument constructor and
        /// then overwrites every field with the passed values. List arguments therefore replace the
        /// fresh empty lists, and a null list argument leaves that field null.
        /// </summary>
        [JsonConstructor]
        public Statistic(string id, string monitoringSectionID, DateTime startTime, double completionTime, float totalHealthLost, int totalDeaths,
            int totalCriticalPositionInteractions, DateTime interactionStartTime, List<float> criticalPositionDecisionTimeList, float averageCriticalPositionDecisionTime,
            List<string> seenHintIDList, long timeSpentBacktracking, bool choseEasyPath, bool choseHardPath, float timeToChoosePath, bool avoidableEnemies, int totalEncounteredEnemies, List<float> distanceFromEnemyList, 
            float averageDistanceFromEnemies, bool avoidableObstacles, int totalEncounteredObstacles, List<float> distanceFromObstacleList, float averageDistanceFromObstacles): this(id, monitoringSectionID)
        {
            this.startTime = startTime;
            this.completionTime = completionTime;
            this.totalHealthLost = totalHealthLost;
            this.totalDeaths = totalDeaths;
            this.totalCriticalPositionInteractions = totalCriticalPositionInteractions;
            this.criticalPositionDecisionTimeList = criticalPositionDecisionTimeList;
            this.interactionStartTime = interactionStartTime;
            this.averageCriticalPositionDecisionTime = averageCriticalPositionDecisionTime;
            this.seenHintIDList = seenHintIDList;
            this.timeSpentBacktracking = timeSpentBacktracking;
            this.choseEasyPath = choseEasyPath;
            this.choseHardPath = choseHardPath;
            this.timeToChoosePath = timeToChoosePath;
            this.avoidableEnemies = avoidableEnemies;
            this.totalEncounteredEnemies = totalEncounteredEnemies;
            this.distanceFromEnemyList = distanceFromEnemyList;
            this.averageDistanceFromEnemies = averageDistanceFromEnemies;
            this.avoidableObstacles = avoidableObstacles;
            this.totalEncounteredObstacles = totalEncounteredObstacles;
            this.distanceFromObstacleList = distanceFromObstacleList;
            this.averageDistanceFromObstacles = averageDistanceFromObstacles;
        }

        /// <summary>
        /// Equality goes by ID only, so two instances with the same ID but different measurements
        /// compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == this)
                return true;

            if (obj == null || !(obj is Statistic))
                return false;

            return ((Statistic)obj).ID.Equals(this.id);
        }

        /// <summary>
        /// Hashes the ID alone so that it agrees with Equals; this needs a non-null id.
        /// </summary>
        public override int GetHashCode()
        {
            return this.id.GetHashCode();
        }

        public string ID
        {
            get { return this.id; }
        }

        public string MonitoringSectionID
        {
            get { return this.monitoringSectionID; }
        }

        public double CompletionTime
        {
            get { return this.completionTime; }
        }

        public float TotalHealthLost
        {
            get { return this.totalHealthLost; }
        }

        public int TotalDeaths
        {
            get { return this.totalDeaths; }
        }

        public int TotalCriticalPositionInteractions
        {
            get { return this.totalCriticalPositionInteractions; }
        }

        /// <summary>
        /// Returns the live list rather than a copy, so a caller that adds to it changes this
        /// statistic.
        /// </summary>
        public List<float> CriticalPositionDecisionTimeList
        {
            get { return this.criticalPositionDecisionTimeList; }
        }

        public float AverageCriticalPositionDecisionTime
        {
            get { return this.averageCriticalPositionDecisionTime; }
        }

        public List<string> SeenHintIDList
        {
            get { return this.seenHintIDList; }
        }

        public long TimeSpentBacktracking
        {
            get { return this.timeSpentBacktracking; }
        }

        public bool ChoseEasyPath
        {
            get { return this.choseEasyPath; }
        }

        public bool ChoseHardPath
        {
            get { return this.choseHardPath; }
        }

        public float TimeToChoosePath
        {
            get { return this.timeToChoosePath; }
        }

        public bool AvoidableEnemies
        {
            get { return this.avoidableEnemies; }
        }

        public int TotalEncounteredEnemies
        {
            get { return this.totalEncounteredEnemies; }
        }

        public List<float> DistanceFromEnemyList
        {
            get { return this.distanceFromEnemyList; }
        }

        public float AverageDistanceFromEnemies
        {
            get { return this.averageDistanceFromEnemies; }
        }

        public bool AvoidableObstacles
        {
            get { return this.avoidableObstacles; }
        }

        public int TotalEncounteredObstacles
        {
            get { return this.totalEncounteredObstacles; }
        }

        public List<float> DistanceFromObstacleList
        {
            get { return this.distanceFromObstacleList; }
        }

        public float AverageDistanceFromObstacles
        {
            get { return this.averageDistanceFromObstacles; }
        }

        public void RegisterActivationMoment()
        {
            this.startTime = DateTime.Now;
        }

        /// <summary>
        /// Stores the milliseconds elapsed from startTime to now. Example: activation at
        /// 10:00:00.000 and completion at 10:00:02.500 give 2500. If RegisterActivationMoment never
        /// ran, startTime is DateTime.MinValue and the result is the number of milliseconds since
        /// year 1.
        /// </summary>
        public void RegisterCompletionTime()
        {
            TimeSpan interval = DateTime.Now - this.startTime;
            this.completionTime = interval.TotalMilliseconds;
        }

        /// <summary>
        /// Adds to a running total; a negative amount lowers it.
        /// </summary>
        public void UpdateHealthLost(float healthLost)
        {
            this.totalHealthLost += healthLost;
        }

        public void UpdateNumberOfDeaths()
        {
            totalDeaths += 1;
        }

        public void UpdateCriticalPositionInteractionNumber()
        {
            this.totalCriticalPositionInteractions += 1;
        }

        public void RegisterInteractionStartTime()
        {
            this.interactionStartTime = DateTime.Now;
        }

        /// <summary>
        /// Appends the milliseconds since interactionStartTime as a float. Each call adds a new
        /// sample, so two calls after one start give two samples measured from the same start.
        /// </summary>
        public void RegisterCriticalPositionDecisionTime()
        {
            TimeSpan interval = DateTime.Now - this.interactionStartTime;
            this.criticalPositionDecisionTimeList.Add((float)interval.TotalMilliseconds);
        }

        /// <summary>
        /// Sums the stored decision times and divides by the smaller of the interaction count and
        /// numberCriticalPositions, not by the number of samples. Example: samples of 100, 200 and
        /// 300 ms with 3 interactions and numberCriticalPositions 2 give 600 / 2 = 300. With 1
        /// interaction they give 600 / 1 = 600. A divisor of zero yields 0.
        /// </summary>
        public void CalculateAverageDecisionTime(int numberCriticalPositions)
        {
            float sumInteractionTimes = 0;

            foreach(float interactionTime in this.criticalPositionDecisionTimeList)
            {
                // Each sample is cut to an int before it is added, so 120.9 counts as 120.
                sumInteractionTimes += (int)interactionTime;
            }

            UnityEngine.Debug.Log(numberCriticalPositions);
            if(this.totalCriticalPositionInteractions >= numberCriticalPositions)
            {
                this.averageCriticalPositionDecisionTime = numberCriticalPositions > 0 ? sumInteractionTimes / numberCriticalPositions : 0;
            }
            else
            {
                this.averageCriticalPositionDecisionTime = this.totalCriticalPositionInteractions > 0 ? sumInteractionTimes / this.totalCriticalPositionInteractions : 0;
            }
        }

        /// <summary>
        /// Appends without checking for duplicates, so a hint seen twice is listed twice.
        /// </summary>
        public void RegisterSeenHint(string seenHintID)
        {
            this.seenHintIDList.Add(seenHintID);
        }

        /// <summary>
        /// Neither path method clears the other flag, so both can end up true.
        /// </summary>
        public void RegisterEasyPathChoice()
        {
            this.choseEasyPath = true;
        }

        public void RegisterHardPathChoice()
        {
            this.choseHardPath = true;
        }

        /// <summary>
        /// Flips the flag on each call, so an even number of calls restores the earlier value.
        /// </summary>
        public void ChangeEnemiesAvoidablility()
        {
            if (!this.avoidableEnemies)
                this.avoidableEnemies = true;
            else
                this.avoidableEnemies = false;
        }

        public void RegisterDistanceFromEnemy(float distanceFromEnemy)
        {
            this.distanceFromEnemyList.Add(distanceFromEnemy);
        }

        /// <summary>
        /// Arithmetic mean of the recorded distances, or 0 when none were recorded. Example: 2, 4
        /// and 9 give 15 / 3 = 5.
        /// </summary>
        public void CalculateAverageDistanceFromEnemies()
        {
            float sumDistanceFromEnemies = 0; 
            
            foreach (float distance in this.distanceFromEnemyList)
            {
                sumDistanceFromEnemies += distance;
            }

            this.averageDistanceFromEnemies = this.distanceFromEnemyList.Count > 0 ? sumDistanceFromEnemies / this.distanceFromEnemyList.Count : 0;
        }

        public void UpdateNumberEnemiesEncountered()
        {
            this.totalEncounteredEnemies += 1;
        }

        /// <summary>
        /// Flips the flag on each call, in the same way as ChangeEnemiesAvoidablility.
        /// </summary>
        public void ChangeObstaclesAvoidability()
        {
            if (!this.avoidableObstacles)
                this.avoidableObstacles = true;
            else
                this.avoidableObstacles = false;
        }

        public void RegisterDistanceFromObstacle(float distanceFromObstacle)
        {
            this.distanceFromObstacleList.Add(distanceFromObstacle);
        }

        /// <summary>
        /// Takes the same mean as CalculateAverageDistanceFromEnemies, over the obstacle distances,
        /// and yields 0 when the list is empty.
        /// </summary>
        public void CalculateAverageDistanceFromObstacle()
        {
            float sumDistanceFromObstacles = 0;

            foreach (float distance in this.distanceFromObstacleList)
            {
                sumDistanceFromObstacles += distance;
            }

            this.averageDistanceFromObstacles = this.distanceFromObstacleList.Count > 0 ? sumDistanceFromObstacles / this.distanceFromObstacleList.Count : 0;
        }

        public void UpdateNumberObstaclesEncountered()
        {
            this.totalEncounteredObstacles += 1;
        }
    }
}
