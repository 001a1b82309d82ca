/*
 * Creates plain and timed platforms through their own mappers, and activates a timed platform
 * found by ID, storing the change and returning its DTO.
 */
using DorviZo.Model.Common;
using DorviZo.Model.PlatformModel;
using DorviZo.Model.PlatformModel.DTO;
using DorviZo.Model.PlatformModel.Repository;
using System.Threading.Tasks;

namespace DorviZo.Model.Service
{
    public class PlatformService : IPlatformService
    {
        private readonly IPlatformRepository repository;

        public PlatformService(IPlatformRepository repository)
        {
            this.repository = repository;
        }
        public async Task<PlatformDTO> CreatePlatformAsync(PlatformDTO platformDTO)
        {
            repository.Save(new PlatformMapper().ToEntity(platformDTO));
            return platformDTO;
        }

        public async Task<TimedPlatformDTO> CreateTimedPlatformAsync(TimedPlatformDTO timedPlatformDTO)
        {
            // Timed platforms are saved into the same repository as plain ones.
            repository.Save(new TimedPlatformMapper().ToEntity(timedPlatformDTO));
            return timedPlatformDTO;
        }

        public async Task<TimedPlatformDTO> ActivateTimedPlatform(PlatformDTO platformDTO)
        {
            // The explicit cast throws InvalidCastException if the stored entity is not a
            // TimedPlatform. A null lookup result passes the cast and leads to the null return
            // below.
            TimedPlatform timedPlatformModel = (TimedPlatform)repository.GetByID(new ID(platformDTO.ID));
            if (timedPlatformModel != null)
            {
                timedPlatformModel.Activate();
                repository.Update(timedPlatformModel);
                return new TimedPlatformMapper().ToDTO(timedPlatformModel);
            }
            return null;
            
        }
    }
}
