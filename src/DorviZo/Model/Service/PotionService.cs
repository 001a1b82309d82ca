/*
 * Creates potions from DTOs and looks one up by a game object's ID, returning null instead of a
 * DTO when no potion matches. Neither method awaits, so both complete synchronously.
 */
using DorviZo.Model.Common;
using DorviZo.Model.Common.DTO;
using DorviZo.Model.PotionModel.DTO;
using DorviZo.Model.PotionModel.Repository;
using System.Threading.Tasks;

namespace DorviZo.Model.Service
{
    public class PotionService : IPotionService
    {
        private IPotionRepository repository;
        public PotionService(IPotionRepository repository)
        {
            this.repository = repository;
        }
        public async Task<PotionDTO> CreatePotionAsync(PotionDTO potionDTO)
        {
            repository.Save(new PotionMapper().ToEntity(potionDTO));
            return potionDTO;
        }

        public async Task<PotionDTO> GetPotionByID(GameObjectDTO gameObjectDTO)
        {
            var potion = repository.GetByID(new ID(gameObjectDTO.ID));
            // Returning before the mapper for a missing potion lets callers test the result for
            // null.
            if (potion == null)
            {
                return null;
            }
            return new PotionMapper().ToDTO(potion);
        }
    }
}
