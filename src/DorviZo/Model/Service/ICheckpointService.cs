/*
 * Declares asynchronous checkpoint operations, each resolving to a CheckpointDTO: activation from
 * a game object, lookup of the active checkpoint, recording of collected potions and coins, and
 * resetting of collectibles and destroyed platforms.
 */
using DorviZo.Model.Common.DTO;
using DorviZo.Model.PotionModel.DTO;
using DorviZo.Model.CheckpointModel.DTO;
using System.Threading.Tasks;

namespace DorviZo.Model.Service
{
    public interface ICheckpointService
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
