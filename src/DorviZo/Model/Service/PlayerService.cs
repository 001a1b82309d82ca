/*
 * Applies gameplay events to the single player aggregate the repository returns: damage, healing,
 * health reset and per-monitoring-section statistics. A Statistic is tied to a monitoring section
 * ID and holds a list of Attempts. Recording always acts on the newest attempt, read with Last(),
 * so StartAttemptRecording must run for a section before its end, health, coin or risk calls. Each
 * method loads the player, mutates it, saves it with Update and returns a fresh DTO.
 */
using DorviZo.Model.Common;
using DorviZo.Model.Common.DTO;
using DorviZo.Model.HazardModel.DTO;
using DorviZo.Model.MonitoringSectionModel.DTO;
using DorviZo.Model.PlayerModel;
using DorviZo.Model.PlayerModel.DTO;
using DorviZo.Model.PlayerModel.Repository;
using DorviZo.Model.PotionModel.DTO;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using UnityEngine;

namespace DorviZo.Model.Service
{
    public class PlayerService : IPlayerService
    {
        private readonly IPlayerRepository repository;
        /// <summary>
        /// Supplies the new IDs for statistics and attempts created during recording.
        /// </summary>
        private readonly IDGenerator idGenerator;

        public PlayerService(IPlayerRepository repository, IDGenerator idGenerator)
        {
            this.repository = repository;
            this.idGenerator = idGenerator;
        }
        public async Task<PlayerDTO> CreatePlayerAsync(PlayerDTO playerDTO)
        {
            repository.Save(new PlayerMapper().ToEntity(playerDTO));
            return playerDTO;
        }

        public async Task<PlayerDTO> GetPlayer()
        {
            Player player = repository.GetPlayer();
            return new PlayerMapper().ToDTO(player);
        }

        public async Task<PlayerDTO> ApplyHazardDamage(HazardDTO hazardDTO)
        {
            var player = repository.GetPlayer();
            // Damage is subtracted directly; for example, health 30 and DamageOutput 10 gives
            // Health(20).
            player.UpdateHealth(new Health(player.Health.Value - hazardDTO.DamageOutput));
            repository.Update(player);
            return new PlayerMapper().ToDTO(player);
        }

        public async Task<PlayerDTO> ApplyHeal(PotionDTO potionDTO)
        {
            var player = repository.GetPlayer();
            // Healing is capped at Health.MAX_VALUE. With a maximum of 100, health 80 plus Heal 30
            // stores 100, while 60 plus 30 stores 90.
            if (player.Health.Value + potionDTO.Heal > Health.MAX_VALUE)
            {
                player.UpdateHealth(new Health(Health.MAX_VALUE));
            }
            else
            {
                player.UpdateHealth(new Health(player.Health.Value + potionDTO.Heal));
            }
            repository.Update(player);
            return new PlayerMapper().ToDTO(player);
        }

        public async Task<PlayerDTO> ResetHealth()
        {
            var player = repository.GetPlayer();

            // A reset counts as a death: health returns to the maximum and TotalDeaths on the
            // newest statistic goes up by one. Last() throws InvalidOperationException if the
            // player has no statistics yet.
            player.UpdateHealth(new Health(Health.MAX_VALUE));
            player.Statistics.Last().UpdateTotalDeaths(new Data(player.Statistics.Last().TotalDeaths.Value + 1));

            repository.Update(player);
            return new PlayerMapper().ToDTO(player);
        }

        public async Task<PlayerDTO> StartAttemptRecording(MonitoringSectionDTO monitoringSectionDTO)
        {
            Player player = repository.GetPlayer();
            Statistic statisticByMonitoringSectionID = null;
            var hasStatistic = false;
            // The loop does not stop at a match, so if several statistics share the section ID,
            // the last one wins.
            for (int i = 0; i < player.Statistics.Count; i++)
            {
                if (player.Statistics[i].MonitoringSectionID.Value.Equals(monitoringSectionDTO.ID))
                {
                    hasStatistic = true;
                    statisticByMonitoringSectionID = player.Statistics[i];
                }
            }
            // The first attempt in a section creates its statistic with an empty attempt list and
            // a Data(0) counter.
            if (!hasStatistic)
            {
                statisticByMonitoringSectionID = new Statistic(idGenerator.GenerateStatisticID(), new ID(monitoringSectionDTO.ID), new List<Attempt> { }, new Data(0));
                player.RegisterStatistic(statisticByMonitoringSectionID);
            }
            // The attempt is registered first, and its start time is then set through Last(), that
            // is, on the newest attempt.
            statisticByMonitoringSectionID.RegisterNewAttempt(new Attempt(idGenerator.GenerateAttemptID()));
            statisticByMonitoringSectionID.Attempts.Last().RegisterStartTime();
            repository.Update(player);
            return new PlayerMapper().ToDTO(player);
        }
        public async Task<PlayerDTO> EndAttemptRecording(PathDTO pathDTO, List<MonitoringSectionDTO> monitoringSectionDTOs)
        {
            Player player = repository.GetPlayer();
            foreach (Statistic statistic in player.Statistics)
            {
                foreach (var monitoringSectionDTO in monitoringSectionDTOs)
                {
                    // An attempt is closed only for sections whose path list contains this path,
                    // by PathDTO equality, and whose ID matches the statistic. The end time must
                    // be set before the duration is computed from it; then the path's category is
                    // stored.
                    if (monitoringSectionDTO.Paths.Contains(pathDTO) && statistic.MonitoringSectionID.Value.Equals(monitoringSectionDTO.ID))
                    {
                        statistic.Attempts.Last().RegisterEndTime();
                        statistic.Attempts.Last().CalculateDuration();
                        statistic.Attempts.Last().RegisterPathChoice(new Category(pathDTO.Category));
                    }
                }
               
            }       
            repository.Update(player);
            return new PlayerMapper().ToDTO(player);
        }

        public async Task<PlayerDTO> RegisterAttemptHealthLost(MonitoringSectionDTO monitoringSectionDTO, HazardDTO hazardDTO)
        {
            Player player = repository.GetPlayer();
            foreach (Statistic statistic in player.Statistics)
            {
                // Only the first statistic that matches the section is updated. When the section
                // has no statistic, nothing is saved and null is returned.
                if (statistic.MonitoringSectionID.Value.Equals(monitoringSectionDTO.ID))
                {
                    Attempt attempt = statistic.Attempts.Last();
                    attempt.UpdateHealthLost(new Data(attempt.TotalHealthLost.Value + hazardDTO.DamageOutput));
                    repository.Update(player);
                    return new PlayerMapper().ToDTO(player);
                }
            }
            return null;        
        }

        public async Task<PlayerDTO> RegisterAttemptCoinCollected(MonitoringSectionDTO monitoringSectionDTO)
        {
            Player player = repository.GetPlayer();
            foreach (Statistic statistic in player.Statistics)
            {
                if (statistic.MonitoringSectionID.Value.Equals(monitoringSectionDTO.ID))
                {
                    Debug.Log(monitoringSectionDTO.ID);
                    Debug.Log(statistic.MonitoringSectionID.Value);
                    var attempt = statistic.Attempts.Last();
                    Debug.Log(attempt.ID.Value);
                    Debug.Log(attempt.CoinsCollected.Value);
                    // Each call adds exactly one coin to the newest attempt of the matching
                    // section.
                    attempt.UpdateCoinsCollected(new Data(attempt.CoinsCollected.Value + 1));
                    repository.Update(player);
                    return new PlayerMapper().ToDTO(player);
                }
            }
            return null;
        }

        public async Task<PlayerDTO> RegisterRisk(GameObjectDTO gameObjectDTO)
        {
            Player player = repository.GetPlayer();
            foreach (Statistic statistic in player.Statistics)
            {
                // The ID compared here is a monitoring section ID; RiskDetectionComponent passes
                // the name of its grandparent object for it.
                if (statistic.MonitoringSectionID.Value.Equals(gameObjectDTO.ID))
                {
                    // RegisterRisk receives a fixed Data(1) for each detection.
                    statistic.Attempts.Last().RegisterRisk(new Data(1));
                    repository.Update(player);
                    return new PlayerMapper().ToDTO(player);
                }
            }
            return null;
        }
    }
}
