/*
 * Maps a Player and its statistics to DTOs and back, handing each statistic to a fresh
 * StatisticMapper, which in turn maps its attempts.
 */
using DorviZo.Model.Common;
using System;
using System.Collections.Generic;

namespace DorviZo.Model.PlayerModel.DTO
{
    public class PlayerMapper
    {
        public PlayerDTO ToDTO(Player player)
        {
            // Convert LIST
            List<StatisticDTO> statisticDTOs = new List<StatisticDTO>();

            // A new list is built, so the DTO does not share the player's statistics list; order
            // is kept.
            foreach( Statistic statistic in player.Statistics) 
            {
                statisticDTOs.Add(new StatisticMapper().ToDTO(statistic));
            }
            return new PlayerDTO(player.ID.Value, player.Health.Value, statisticDTOs);
        }
        public Player ToEntity(PlayerDTO playerDTO)
        {
            // Convert LIST
            List<Statistic> statistics = new List<Statistic>();

            // A null Statistics list throws.
            foreach (StatisticDTO statisticDTO in playerDTO.Statistics)
            {
                statistics.Add(new StatisticMapper().ToEntity(statisticDTO));
            }
            return new Player(new ID(playerDTO.ID), new Health(playerDTO.Health), statistics);
        }
    }
}
