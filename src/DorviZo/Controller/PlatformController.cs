/*
 * Creates plain and timed platforms through the platform service. A timed platform is activated
 * only when the game object touching it is the player, which is checked by asking the player
 * controller for the current player.
 */
using System.Threading.Tasks;
using DorviZo;
using DorviZo.Model.Common.DTO;
using DorviZo.Model.MonitoringSectionModel.DTO;
using DorviZo.Model.PlatformModel.DTO;
using DorviZo.Model.PlayerModel.DTO;
using DorviZo.Model.Service;

namespace DorviZo.Controller{
    public class PlatformController : IPlatformController
    {
        private IPlayerController playerController;
        private IPlatformService platformService;

        public PlatformController(IPlayerController playerController, IPlatformService platformService){
            this.playerController = playerController;
            this.platformService=platformService;
        }

        public async Task<PlatformDTO> CreatePlatformAsync(PlatformDTO platformDTO)
        {
            return await platformService.CreatePlatformAsync(platformDTO);
        }

        public async Task<TimedPlatformDTO> CreateTimedPlatformAsync(TimedPlatformDTO timedPlatformDTO)
        {
            return await platformService.CreateTimedPlatformAsync(timedPlatformDTO);
        }
        
        /// <summary>
        /// When the object's ID does not equal the player's ID, the service is never called and the
        /// caller receives null, so callers must handle a null result. A null gameObjectDTO, a null
        /// player or a null object ID makes this method throw.
        /// </summary>
        public async Task<TimedPlatformDTO> ActivateTimedPlatform (PlatformDTO platformDTO, GameObjectDTO gameObjectDTO)
        {
            PlayerDTO player = await playerController.GetPlayer();
            if(gameObjectDTO.ID.Equals(player.ID)){
                return await platformService.ActivateTimedPlatform(platformDTO);
            }
            return null;
        }
    }

}
