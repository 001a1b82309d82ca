/*
 * Passes hazard creation and lookup straight to the injected hazard service and returns its
 * awaited HazardDTO. GetHazardByID maps onto the service's GetHazardByIDAsync, and
 * PlayerController uses it to find which hazard damaged the player.
 */
using System.Threading.Tasks;
using DorviZo;
using DorviZo.Model.Common.DTO;
using DorviZo.Model.HazardModel.DTO;
using DorviZo.Model.Service;

namespace DorviZo.Controller{
    public class HazardController : IHazardController
    {
        private IHazardService service;

        public HazardController(IHazardService service){
            this.service=service;
        }

        public async Task<HazardDTO> CreateHazardAsync(HazardDTO hazardDTO)
        {
            return await service.CreateHazardAsync(hazardDTO);
        }

        public async Task<HazardDTO> GetHazardByID(GameObjectDTO gameObjectDTO)
        {
            return await service.GetHazardByIDAsync(gameObjectDTO);
        }
    }

}
