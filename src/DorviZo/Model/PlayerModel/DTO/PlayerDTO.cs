/*
 * Flat player carrier: ID text, health as a double and the player's statistics as nested
 * StatisticDTOs.
 */
using System.Collections.Generic;

namespace DorviZo.Model.PlayerModel.DTO
{
    public class PlayerDTO
    {
        public string ID { get; set; }
        public double Health { get; set; }
        public List<StatisticDTO> Statistics { get; set;}

        public PlayerDTO(string id, double health, List<StatisticDTO> statistics) 
        {
            this.ID = id;
            this.Health = health;
            this.Statistics = statistics;
        }
    }
}
