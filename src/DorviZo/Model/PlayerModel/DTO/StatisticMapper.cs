/*
 * Converts a Statistic and its attempts to DTOs and back; attempts go through AttemptMapper one by
 * one, keeping their order.
 */
using DorviZo.Model.Common;
using System;
using System.Collections.Generic;

namespace DorviZo.Model.PlayerModel.DTO
{
    public class StatisticMapper
    {
        public StatisticDTO ToDTO(Statistic statistic) 
        {
            // Convert LIST
            List<AttemptDTO> attemptDTOs = new List<AttemptDTO>();

            foreach(Attempt attempt in statistic.Attempts) 
            {
                attemptDTOs.Add(new AttemptMapper().ToDTO(attempt));
            }

            // The section link is unwrapped to text here and rewrapped as an ID on the way back.
            return new StatisticDTO(statistic.ID.Value,statistic.MonitoringSectionID.Value,attemptDTOs,statistic.TotalDeaths.Value);
        }
        public Statistic ToEntity(StatisticDTO statisticDTO)
        {
            // Convert LIST
            List<Attempt> attempts = new List<Attempt>();

            // An empty list gives a statistic with no attempts; a null one throws.
            foreach (AttemptDTO attemptDTO in statisticDTO.Attempts)
            {
                attempts.Add(new AttemptMapper().ToEntity(attemptDTO));
            }

            return new Statistic(new ID(statisticDTO.ID), new ID(statisticDTO.MonitoringSectionID), attempts, new Data(statisticDTO.TotalDeaths));
        }
    }
}
