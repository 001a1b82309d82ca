/*
 * Declares the asynchronous player operations at the controller level, each resolving to a
 * PlayerDTO.
 */
using DorviZo.Model.MonitoringSectionModel.DTO;
using DorviZo.Model.PlayerModel.DTO;
using System.Threading.Tasks;
using DorviZo.Model.Common.DTO;
using DorviZo.Model.HazardModel.DTO;
using DorviZo.Model.PotionModel.DTO;

namespace DorviZo.Controller
{
    public interface IPlayerController
    {
        Task<PlayerDTO> CreatePlayerAsync(PlayerDTO playerDTO);
        Task<PlayerDTO> GetPlayer();
        /// <summary>
        /// Takes a general GameObjectDTO, whereas IPlayerService.ApplyHazardDamage needs a
        /// HazardDTO.
        /// </summary>
        Task<PlayerDTO> ApplyHazardDamage(GameObjectDTO gameObjectDTO);
        Task<PlayerDTO> CollectibleCollected(GameObjectDTO gameObjectDTO);
        Task<PlayerDTO> ResetHealth();
        Task<PlayerDTO> StartAttemptRecording(MonitoringSectionDTO monitoringSectionDTO);
        /// <summary>
        /// Receives only the path, while IPlayerService.EndAttemptRecording also requires the list
        /// of monitoring sections.
        /// </summary>
        Task<PlayerDTO> EndAttemptRecording(PathDTO pathDTO);
        Task<PlayerDTO> RegisterRisk(GameObjectDTO gameObjectDTO);
    }
}
