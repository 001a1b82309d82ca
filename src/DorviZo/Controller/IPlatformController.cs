/*
 * Declares the asynchronous platform operations at the controller level. ActivateTimedPlatform
 * also receives a GameObjectDTO, which IPlatformService.ActivateTimedPlatform does not take.
 */
using DorviZo.Model.Common.DTO;
using DorviZo.Model.PlatformModel.DTO;
using System.Threading.Tasks;

namespace DorviZo.Controller
{
    public interface IPlatformController
    {
        Task<PlatformDTO> CreatePlatformAsync(PlatformDTO platformDTO);
        Task<TimedPlatformDTO> CreateTimedPlatformAsync(TimedPlatformDTO timedPlatformDTO);
        Task<TimedPlatformDTO> ActivateTimedPlatform(PlatformDTO platformDTO, GameObjectDTO gameObjectDTO);
    }
}
