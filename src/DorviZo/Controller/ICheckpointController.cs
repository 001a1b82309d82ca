/*
 * Contract for checkpoint operations, each returning the resulting CheckpointDTO. PlayerController
 * depends on it to record collected potions and coins, and CheckpointController implements it by
 * delegating to a service.
 */
using System.Threading.Tasks;
using DorviZo.Model.CheckpointModel.DTO;
using DorviZo.Model.Common.DTO;
using DorviZo.Model.PotionModel.DTO;

namespace DorviZo.Controller{
    public interface ICheckpointController
    {
        Task<CheckpointDTO> CreateCheckpointAsync(CheckpointDTO checkpointDTO);
        Task<CheckpointDTO> ActivateCheckpoint(GameObjectDTO gameObjectDTO);
        Task<CheckpointDTO> GetActiveCheckpoint();
        Task<CheckpointDTO> RegisterCollectedPotion(PotionDTO potionDTO);
        Task<CheckpointDTO> RegisterCollectedCoin(GameObjectDTO coinDTO);
        Task<CheckpointDTO> ResetCollectibles();
        Task<CheckpointDTO> ResetDestroyedPlatforms();
    }

}
