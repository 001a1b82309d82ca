/*
 * Declares asynchronous creation of hazards and lookup of a hazard from the game object that
 * identifies it.
 */
using DorviZo.Model.Common.DTO;
using DorviZo.Model.HazardModel.DTO;
using System.Threading.Tasks;

namespace DorviZo.Model.Service
{
    public interface IHazardService
    {
        Task<HazardDTO> CreateHazardAsync(HazardDTO hazardDTO);
        Task<HazardDTO> GetHazardByIDAsync(GameObjectDTO gameObjectDTO);
    }
}
