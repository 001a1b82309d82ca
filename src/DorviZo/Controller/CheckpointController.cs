/*
 * Forwards every checkpoint request to the injected checkpoint service and returns the service's
 * awaited CheckpointDTO unchanged. Creation, activation, collectible registration and resets are
 * all decided in the service, and the controller keeps no state beyond that service reference.
 */
using System.Threading.Tasks;
using DorviZo.Model.CheckpointModel.DTO;
using DorviZo.Model.Common.DTO;
using DorviZo.Model.PotionModel.DTO;
using DorviZo.Model.Service;


namespace DorviZo.Controller{
    public class CheckpointController : ICheckpointController
    {
        /// <summary>
        /// Set once in the constructor and used by every method, so a null service passed in makes
        /// each call throw when it runs.
        /// </summary>
        private ICheckpointService service;

        public CheckpointController(ICheckpointService service){
            this.service=service;
        }

        public async Task<CheckpointDTO> CreateCheckpointAsync(CheckpointDTO checkpointDTO)
        {
            return await service.CreateCheckpointAsync(checkpointDTO);
        }

        public async Task<CheckpointDTO> ActivateCheckpoint(GameObjectDTO gameObjectDTO)
        {
            return await service.ActivateCheckpoint(gameObjectDTO);
        }

        public async Task<CheckpointDTO> GetActiveCheckpoint()
        {
            return await service.GetActiveCheckpoint();
        }

        public async Task<CheckpointDTO> RegisterCollectedPotion(PotionDTO potionDTO)
        {
            return await service.RegisterCollectedPotion(potionDTO);
        }

        /// <summary>
        /// PlayerController calls this after matching a coin ID against its own list, so that path
        /// passes only IDs found in that list.
        /// </summary>
        public async Task<CheckpointDTO> RegisterCollectedCoin(GameObjectDTO coinDTO)
        {
            return await service.RegisterCollectedCoin(coinDTO);
        }

        public async Task<CheckpointDTO> ResetCollectibles()
        {
            return await service.ResetCollectibles();
        }

        public async Task<CheckpointDTO> ResetDestroyedPlatforms()
        {
            return await service.ResetDestroyedPlatforms();
        }
    }

}
