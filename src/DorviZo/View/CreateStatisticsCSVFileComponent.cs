/*
 * Event listener that writes the player's statistics to a semicolon-separated file under
 * Application.persistentDataPath. It writes a header, then one row per attempt of each
 * monitoring-section statistic fetched from the player controller; any exception is logged rather
 * than thrown.
 */
using System;
using System.IO;
using DorviZo.Controller;
using UnityEngine;
using Zenject;

namespace DorviZo.View
{
    /// <summary>
    /// Component that creates the CSV file with the data from the game.
    /// </summary>
    public class CreateStatisticsCSVFileComponent : MonoBehaviour
    {
        [Inject]
        public IPlayerController playerController;

        [SerializeField]
        private string csvFileName;

        public void CreateStatisticsCSVFile(Component sender, object data){
            // The file name comes from the inspector; an existing file with that name is
            // overwritten, since a StreamWriter opened with only a path does not append.
            string persistentPath = Path.Combine(Application.persistentDataPath, csvFileName);

            try{
                using (var streamWriter = new StreamWriter(persistentPath)){
                    // Column order here must match the row format written below.
                    streamWriter.WriteLine("MonitoringSectionID;AttemptID;MonitoringStartTime;MonitoringEndTime;MonitoringDuration;TotalHealthLost;TypePathChoice;CoinsCollected;TookRisk;TotalDeaths");
                    
                    // Result blocks until the player is fetched.
                    var statistics = playerController.GetPlayer().Result.Statistics;

                    foreach (var statistic in statistics){
                        // A statistic with no attempts writes no rows.
                        foreach (var attempt in statistic.Attempts){
                            string monitoringSectionID = statistic.MonitoringSectionID;
                            string attemptID = attempt.ID;
                            // Dates and numbers use the default ToString, so their text follows
                            // the current culture.
                            string monitoringStartTime = attempt.StartTime.ToString();
                            string monitoringEndTime = attempt.EndTime.ToString();
                            string monitoringDuration = attempt.Duration.ToString();
                            string totalHealthLost = attempt.TotalHealthLost.ToString();
                            string typePathChoice = attempt.TypePathChoice;
                            string coinsCollected = attempt.CoinsCollected.ToString();
                            string tookRisk = attempt.TookRisk.ToString();
                            // TotalDeaths belongs to the section, not the attempt, so it repeats
                            // on every row: a section with three attempts and 2 deaths yields
                            // three rows each ending in 2.
                            string totalDeaths = statistic.TotalDeaths.ToString();

                            streamWriter.WriteLine($"{monitoringSectionID};{attemptID};{monitoringStartTime};{monitoringEndTime};{monitoringDuration};{totalHealthLost};{typePathChoice};{coinsCollected};{tookRisk};{totalDeaths}");
                        }
                    }
                }
                Console.WriteLine("CSV file created successfully.");
            }
            catch (Exception ex){
                Debug.LogError("Error creating CSV file: " + ex.Message);
            }
        }
    }
}
