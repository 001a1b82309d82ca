/*
 * Delegates potion creation and lookup to the injected potion service. PlayerController treats a
 * null from GetPotionByID as meaning the collected object is not a potion, and then checks its
 * coin list.
 */
using System.Threading.Tasks;
using DorviZo;
using DorviZo.Model.Common.DTO;
using DorviZo.Model.PotionModel.DTO;
using DorviZo.Model.Service;

namespace DorviZo.Controller{
    public class PotionController : IPotionController
    {
        private IPotionService service;

        public PotionController(IPotionService service){
            this.service=service;
        }

        public async Task<PotionDTO> CreatePotionAsync(PotionDTO potionDTO)
        {
            return await service.CreatePotionAsync(potionDTO);
        }

        public async Task<PotionDTO> GetPotionByID(GameObjectDTO gameObjectDTO)
        {
            return await service.GetPotionByID(gameObjectDTO);
        }
    }

}
