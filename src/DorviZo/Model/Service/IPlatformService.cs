/*
 * Declares asynchronous creation of plain and timed platforms. It also declares activation of a
 * platform, which yields its timed form as a TimedPlatformDTO.
 */
using DorviZo.Model.PlatformModel.DTO;
using System.Threading.Tasks;

namespace DorviZo.Model.Service
{
    public interface IPlatformService
    {
        Task<PlatformDTO> CreatePlatformAsync(PlatformDTO platformDTO);

        Task<TimedPlatformDTO> CreateTimedPlatformAsync(TimedPlatformDTO timedPlatformDTO);

        Task<TimedPlatformDTO> ActivateTimedPlatform(PlatformDTO platformDTO);
    }
}
