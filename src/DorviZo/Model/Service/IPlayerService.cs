/*
 * Declares asynchronous player operations, each resolving to a PlayerDTO. They cover damage from a
 * hazard, healing from a potion, resetting health, and recording attempts through monitoring
 * sections.
 */
using DorviZo.Model.MonitoringSectionModel.DTO;
using DorviZo.Model.PlayerModel.DTO;
using System.Threading.Tasks;
using DorviZo.Model.HazardModel.DTO;
using DorviZo.Model.PotionModel.DTO;
using System.Collections.Generic;

namespace DorviZo.Model.Service
{
    public interface IPlayerService
    {
        Task<PlayerDTO> CreatePlayerAsync(PlayerDTO playerDTO);
        Task<PlayerDTO> GetPlayer();
        Task<PlayerDTO> ApplyHazardDamage(HazardDTO hazardDTO);
        Task<PlayerDTO> ApplyHeal(PotionDTO potionDTO);
        Task<PlayerDTO> ResetHealth();
        Task<PlayerDTO> StartAttemptRecording(MonitoringSectionDTO monitoringSectionDTO);
        /// <summary>
        /// Takes all monitoring sections along with the path, unlike the IPlayerController method
        /// of the same name, which receives only the path.
        /// </summary>
        Task<PlayerDTO> EndAttemptRecording(PathDTO pathDTO, List<MonitoringSectionDTO> monitoringSectionDTOs);
        /// <summary>
        /// Health lost during an attempt is recorded against both the section it happened in and
        /// the hazard that was involved.
        /// </summary>
        Task<PlayerDTO> RegisterAttemptHealthLost(MonitoringSectionDTO monitoringSectionDTO, HazardDTO hazardDTO);
        Task<PlayerDTO> RegisterAttemptCoinCollected(MonitoringSectionDTO monitoringSectionDTO);
        Task<PlayerDTO> RegisterRisk(Common.DTO.GameObjectDTO gameObjectDTO);
    }
}
