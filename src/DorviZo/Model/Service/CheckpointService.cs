/*
 * Turns checkpoint requests into repository operations. Each method loads a Checkpoint, usually
 * the active one, calls one domain method on it, writes it back with Update and maps the result
 * with a fresh CheckpointMapper. The methods are marked async but contain no await, so they run
 * synchronously and return completed tasks. Methods that work on the active checkpoint return null
 * instead of acting when no checkpoint is active.
 */
using DorviZo.Model.CheckpointModel;
using DorviZo.Model.CheckpointModel.DTO;
using DorviZo.Model.CheckpointModel.Repository;
using DorviZo.Model.Common;
using DorviZo.Model.Common.DTO;
using DorviZo.Model.PlatformModel.DTO;
using DorviZo.Model.PotionModel.DTO;
using System.Threading.Tasks;

namespace DorviZo.Model.Service
{
    public class CheckpointService : ICheckpointService
    {
        private ICheckpointRepository repository;

        public CheckpointService(ICheckpointRepository repository)
        {
            this.repository = repository;
        }

        public async Task<CheckpointDTO> CreateCheckpointAsync(CheckpointDTO checkpointDTO)
        {
            // Returns the incoming DTO unchanged rather than mapping the saved entity back.
            repository.Save(new CheckpointMapper().ToEntity(checkpointDTO));
            return checkpointDTO;
        }

        public async Task<CheckpointDTO> ActivateCheckpoint(GameObjectDTO gameObjectDTO)
        {
            Checkpoint activeCheckpoint = repository.GetActiveCheckpoint();
            Checkpoint unactiveCheckpoint = repository.GetByID(new ID(gameObjectDTO.ID));
            
            // The comparison uses the entity's Equals. Reactivating the checkpoint that is already
            // active changes and saves nothing, yet its DTO is still returned.
            if (!unactiveCheckpoint.Equals(activeCheckpoint))
            {
                // The new checkpoint is activated and stored first. The previous one is
                // deactivated only if one existed; the very first activation finds none.
                unactiveCheckpoint.Activate();
                repository.Update(unactiveCheckpoint);
                if (activeCheckpoint != null)
                {
                    activeCheckpoint.Deactivate();
                    repository.Update(activeCheckpoint);
                }
            }
            return new CheckpointMapper().ToDTO(unactiveCheckpoint);
        }

        public async Task<CheckpointDTO> GetActiveCheckpoint()
        {
            Checkpoint activeCheckpoint = repository.GetActiveCheckpoint();
            if (activeCheckpoint == null)
            {
                return null;
            }
            return new CheckpointMapper().ToDTO(activeCheckpoint);
        }

        public async Task<CheckpointDTO> RegisterCollectedPotion(PotionDTO potionDTO)
        {
            Checkpoint activeCheckpoint = repository.GetActiveCheckpoint();

            if (activeCheckpoint == null)
            {
                return null;
            }

            // Recording the potion on the active checkpoint is what lets a respawn restore it
            // later.
            activeCheckpoint.RegisterPotion(new PotionMapper().ToEntity(potionDTO));
            repository.Update(activeCheckpoint);

            return new CheckpointMapper().ToDTO(activeCheckpoint);
        }

        public async Task<CheckpointDTO> RegisterCollectedCoin(GameObjectDTO coinDTO)
        {
            Checkpoint activeCheckpoint = repository.GetActiveCheckpoint();
            if (activeCheckpoint == null)
            {
                return null;
            }
            activeCheckpoint.RegisterCoin(coinDTO);
            repository.Update(activeCheckpoint);

            return new CheckpointMapper().ToDTO(activeCheckpoint);
        }

        public async Task<CheckpointDTO> ResetCollectibles()
        {
            Checkpoint activeCheckpoint = repository.GetActiveCheckpoint();
            if (activeCheckpoint == null)
            {
                return null;
            }
            // Clears what the active checkpoint recorded. The respawn view reads those lists
            // before it triggers this reset.
            activeCheckpoint.ResetCollectibles();
            repository.Update(activeCheckpoint);
            return new CheckpointMapper().ToDTO(activeCheckpoint);
        }

        public async Task<CheckpointDTO> ResetDestroyedPlatforms()
        {
            Checkpoint activeCheckpoint = repository.GetActiveCheckpoint();
            if (activeCheckpoint == null)
            {
                return null;
            }
            activeCheckpoint.ResetDestroyedPlatforms();
            repository.Update(activeCheckpoint);
            return new CheckpointMapper().ToDTO(activeCheckpoint);
        }
    }
}
