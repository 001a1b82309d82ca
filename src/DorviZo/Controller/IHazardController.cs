/*
 * Contract for creating hazards and fetching one by a game object's ID.
 */
using System.Threading.Tasks;
using DorviZo.Model.Common.DTO;
using DorviZo.Model.HazardModel.DTO;

namespace DorviZo.Controller{
    public interface IHazardController
    {
        Task<HazardDTO> CreateHazardAsync(HazardDTO hazardDTO);
        Task<HazardDTO> GetHazardByID(GameObjectDTO gameObjectDTO);
    }

}
