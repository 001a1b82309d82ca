/*
 * Declares asynchronous potion creation and lookup of a potion from the game object that
 * identifies it.
 */
using DorviZo.Model.Common.DTO;
using DorviZo.Model.PotionModel.DTO;
using System.Threading.Tasks;

namespace DorviZo.Controller
{
    public interface IPotionController
    {
        Task<PotionDTO> CreatePotionAsync(PotionDTO potionDTO);
        Task<PotionDTO> GetPotionByID(GameObjectDTO gameObjectDTO);
    }
}
