/*
 * Service-level counterpart of IPotionController, with identical signatures for creating potions
 * and for finding one by its game object.
 */
using DorviZo.Model.Common.DTO;
using DorviZo.Model.PotionModel.DTO;
using System.Threading.Tasks;

namespace DorviZo.Model.Service
{
    public interface IPotionService
    {
        Task<PotionDTO> CreatePotionAsync(PotionDTO potionDTO);
        Task<PotionDTO> GetPotionByID(GameObjectDTO gameObjectDTO);
    }
}
