/*
 * Flat statistic carrier linking a monitoring section by ID text, with its attempts as AttemptDTOs
 * and the death count as a double.
 */
using System.Collections.Generic;

namespace DorviZo.Model.PlayerModel.DTO
{
    public class StatisticDTO
    {
        public string ID { get; set; }
        public string MonitoringSectionID { get; set; }
        public List<AttemptDTO> Attempts { get; set; }
        public double TotalDeaths { get; set; }

        public StatisticDTO (string id, string monitoringSectionID, List<AttemptDTO> attempts, double totalDeaths) 
        {
            this.ID = id;
            this.MonitoringSectionID = monitoringSectionID;
            this.Attempts = attempts;
            this.TotalDeaths = totalDeaths;
        }

        
    }
}
