/*
 * Stores hazards built from DTOs and looks them up by a game object's ID, mapping both ways with
 * HazardMapper. Both methods run synchronously despite being async.
 */
using DorviZo.Model.Common;
using DorviZo.Model.Common.DTO;
using DorviZo.Model.HazardModel.DTO;
using DorviZo.Model.HazardModel.Repository;
using System.Threading.Tasks;

namespace DorviZo.Model.Service
{
    public class HazardService : IHazardService
    {
        private readonly IHazardRepository repository;

        public HazardService(IHazardRepository repository)
        {
            this.repository = repository;
        }

        public async Task<HazardDTO> CreateHazardAsync(HazardDTO hazardDTO)
        {
            repository.Save(new HazardMapper().ToEntity(hazardDTO));
            // Returns the caller's DTO, not one rebuilt from the saved entity.
            return hazardDTO;
        }

        public async Task<HazardDTO> GetHazardByIDAsync(GameObjectDTO gameObjectDTO)
        {
            var hazard = repository.GetByID(new ID(gameObjectDTO.ID));
            return new HazardMapper().ToDTO(hazard);
        }
    }
}
