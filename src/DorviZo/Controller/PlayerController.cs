/*
 * Coordinates the player's reactions to game events by combining several controllers with the
 * player service. Damage and collection events arrive as a GameObjectDTO, which is resolved to a
 * hazard, potion or coin. The method then updates the checkpoint's collected items where relevant
 * and changes health or the level's coin counter. Only while a monitoring section is active is the
 * event also recorded against the current attempt. Coins are recognised by matching against an
 * in-memory list of IDs filled in the constructor, and no coin service is consulted.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DorviZo;
using DorviZo.Model.Common.DTO;
using DorviZo.Model.HazardModel.DTO;
using DorviZo.Model.MonitoringSectionModel.DTO;
using DorviZo.Model.PlatformModel.DTO;
using DorviZo.Model.PlayerModel.DTO;
using DorviZo.Model.PotionModel.DTO;
using DorviZo.Model.Service;

namespace DorviZo.Controller{
    public class PlayerController : IPlayerController
    {
        /// <summary>
        /// Collaborators fixed at construction. The event methods call through them without null
        /// checks, so each one must be supplied.
        /// </summary>
        private IHazardController hazardController;
        private IMonitoringSectionController monitoringSectionController;
        private IPotionController potionController;
        private ICheckpointController checkpointController;
        private IPlayerService playerService;

        /// <summary>
        /// Set of coin IDs recognised by CollectibleCollected. An ID absent from it is neither
        /// counted nor registered with the checkpoint. It is built once per controller and never
        /// changed afterwards.
        /// </summary>
        private List<GameObjectDTO> tempCoins;

        public PlayerController(IPlayerService playerService,IHazardController hazardController, IMonitoringSectionController monitoringSectionController, IPotionController potionController, ICheckpointController checkpointController){
            this.playerService=playerService;
            this.hazardController=hazardController;
            this.monitoringSectionController = monitoringSectionController;
            this.potionController=potionController;
            this.checkpointController = checkpointController;

            // IDs are added in ascending order, and CollectibleCollected scans them in this order,
            // so the order only affects how many entries are checked before a match.
            this.tempCoins = new List<GameObjectDTO>();
            tempCoins.Add(new GameObjectDTO("CO001"));
            tempCoins.Add(new GameObjectDTO("CO002"));
            tempCoins.Add(new GameObjectDTO("CO003"));
            tempCoins.Add(new GameObjectDTO("CO004"));
            tempCoins.Add(new GameObjectDTO("CO005"));
            tempCoins.Add(new GameObjectDTO("CO006"));
            tempCoins.Add(new GameObjectDTO("CO007"));
            tempCoins.Add(new GameObjectDTO("CO008"));
            tempCoins.Add(new GameObjectDTO("CO009"));
            tempCoins.Add(new GameObjectDTO("CO010"));
            tempCoins.Add(new GameObjectDTO("CO011"));
            tempCoins.Add(new GameObjectDTO("CO012"));
            tempCoins.Add(new GameObjectDTO("CO013"));
            tempCoins.Add(new GameObjectDTO("CO014"));
            tempCoins.Add(new GameObjectDTO("CO015"));
            tempCoins.Add(new GameObjectDTO("CO016"));
            tempCoins.Add(new GameObjectDTO("CO017"));
            tempCoins.Add(new GameObjectDTO("CO018"));
            tempCoins.Add(new GameObjectDTO("CO019"));
            tempCoins.Add(new GameObjectDTO("CO020"));
            tempCoins.Add(new GameObjectDTO("CO021"));
            tempCoins.Add(new GameObjectDTO("CO022"));
            tempCoins.Add(new GameObjectDTO("CO023"));
            tempCoins.Add(new GameObjectDTO("CO024"));
            tempCoins.Add(new GameObjectDTO("CO025"));
            tempCoins.Add(new GameObjectDTO("CO026"));
            tempCoins.Add(new GameObjectDTO("CO027"));
            tempCoins.Add(new GameObjectDTO("CO028"));
            tempCoins.Add(new GameObjectDTO("CO029"));
            tempCoins.Add(new GameObjectDTO("CO030"));
            tempCoins.Add(new GameObjectDTO("CO031"));
            tempCoins.Add(new GameObjectDTO("CO032"));
            tempCoins.Add(new GameObjectDTO("CO033"));
            tempCoins.Add(new GameObjectDTO("CO034"));
            tempCoins.Add(new GameObjectDTO("CO035"));
            tempCoins.Add(new GameObjectDTO("CO036"));
            tempCoins.Add(new GameObjectDTO("CO037"));
            tempCoins.Add(new GameObjectDTO("CO038"));
            tempCoins.Add(new GameObjectDTO("CO039"));
            tempCoins.Add(new GameObjectDTO("CO040"));
            tempCoins.Add(new GameObjectDTO("CO041"));
            tempCoins.Add(new GameObjectDTO("CO042"));
            tempCoins.Add(new GameObjectDTO("CO043"));
            tempCoins.Add(new GameObjectDTO("CO044"));
            tempCoins.Add(new GameObjectDTO("CO045"));
            tempCoins.Add(new GameObjectDTO("CO046"));
            tempCoins.Add(new GameObjectDTO("CO047"));
            tempCoins.Add(new GameObjectDTO("CO048"));
            tempCoins.Add(new GameObjectDTO("CO049"));
            tempCoins.Add(new GameObjectDTO("CO050"));
            tempCoins.Add(new GameObjectDTO("CO051"));
            tempCoins.Add(new GameObjectDTO("CO052"));
            tempCoins.Add(new GameObjectDTO("CO053"));
            tempCoins.Add(new GameObjectDTO("CO054"));
            tempCoins.Add(new GameObjectDTO("CO055"));
            tempCoins.Add(new GameObjectDTO("CO056"));
            tempCoins.Add(new GameObjectDTO("CO057"));
            tempCoins.Add(new GameObjectDTO("CO058"));
            tempCoins.Add(new GameObjectDTO("CO059"));
            tempCoins.Add(new GameObjectDTO("CO060"));
            tempCoins.Add(new GameObjectDTO("CO061"));
            tempCoins.Add(new GameObjectDTO("CO062"));
            tempCoins.Add(new GameObjectDTO("CO063"));
            tempCoins.Add(new GameObjectDTO("CO064"));
            tempCoins.Add(new GameObjectDTO("CO065"));
            tempCoins.Add(new GameObjectDTO("CO066"));
            tempCoins.Add(new GameObjectDTO("CO067"));
            tempCoins.Add(new GameObjectDTO("CO068"));
            tempCoins.Add(new GameObjectDTO("CO069"));
            tempCoins.Add(new GameObjectDTO("CO070"));
            tempCoins.Add(new GameObjectDTO("CO071"));
            tempCoins.Add(new GameObjectDTO("CO072"));
            tempCoins.Add(new GameObjectDTO("CO073"));
            tempCoins.Add(new GameObjectDTO("CO074"));
            tempCoins.Add(new GameObjectDTO("CO075"));
            tempCoins.Add(new GameObjectDTO("CO076"));
            tempCoins.Add(new GameObjectDTO("CO077"));
            tempCoins.Add(new GameObjectDTO("CO078"));
            tempCoins.Add(new GameObjectDTO("CO079"));
            tempCoins.Add(new GameObjectDTO("CO081"));
            tempCoins.Add(new GameObjectDTO("CO082"));
            tempCoins.Add(new GameObjectDTO("CO083"));
            tempCoins.Add(new GameObjectDTO("CO084"));
            tempCoins.Add(new GameObjectDTO("CO085"));
        }

        public async Task<PlayerDTO> CreatePlayerAsync(PlayerDTO playerDTO)
        {
            return await playerService.CreatePlayerAsync(playerDTO);
        }

        public async Task<PlayerDTO> GetPlayer()
        {
            return await playerService.GetPlayer();
        }

        /// <summary>
        /// Damage is applied before the attempt is logged. The hazard is looked up from the touched
        /// object, the player service applies its damage, and the lost health is logged against the
        /// attempt only if a monitoring section is active. The returned PlayerDTO is the one
        /// produced by the damage step, not by the logging call.
        /// </summary>
        public async Task<PlayerDTO> ApplyHazardDamage(GameObjectDTO gameObjectDTO){
            HazardDTO hazardDTO = await hazardController.GetHazardByID(gameObjectDTO);
            PlayerDTO player = await playerService.ApplyHazardDamage(hazardDTO);

            MonitoringSectionDTO monitoringSectionDTO = await monitoringSectionController.GetActiveMonitoringSection();
            if(monitoringSectionDTO!=null){
                await playerService.RegisterAttemptHealthLost(monitoringSectionDTO, hazardDTO);
            }
            return player;
        }

        /// <summary>
        /// Tries the potion lookup first and falls back to the coin list only when that lookup
        /// yields null. A potion is registered on the checkpoint before healing, and the heal
        /// result is returned. For a coin, checkpoint registration and the level counter run
        /// whether or not monitoring is active, but a PlayerDTO is returned only when a section is
        /// active.
        /// </summary>
        public async Task<PlayerDTO> CollectibleCollected(GameObjectDTO gameObjectDTO){
            PotionDTO potionDTO = await potionController.GetPotionByID(gameObjectDTO);
            if(potionDTO!=null){
                await checkpointController.RegisterCollectedPotion(potionDTO);
                return await playerService.ApplyHeal(potionDTO);
            }else{
                foreach (GameObjectDTO dto in this.tempCoins){
                    if (dto.ID.Equals(gameObjectDTO.ID)){
                        checkpointController.RegisterCollectedCoin(dto);
                        // This static counter on LevelController goes up once per matching event.
                        // A repeated event with the same ID increments it again, because nothing
                        // here checks for an earlier collection.
                        LevelController.IncreaseCoinCounter();
                        MonitoringSectionDTO monitoringSectionDTO = await monitoringSectionController.GetActiveMonitoringSection();
                        // Example: collecting "CO003" with no active section increments the
                        // counter, finds no further match in the loop, and falls through to return
                        // null.
                        if(monitoringSectionDTO != null){
                            return await playerService.RegisterAttemptCoinCollected(monitoringSectionDTO);
                        }
                    }
                }
            }
            // Also reached when the ID matches neither a potion nor any entry in tempCoins.
            return null;
        }

        public async Task<PlayerDTO> ResetHealth(){
            return await playerService.ResetHealth();
        }

        public async Task<PlayerDTO> StartAttemptRecording(MonitoringSectionDTO monitoringSectionDTO)
        {
            return await playerService.StartAttemptRecording(monitoringSectionDTO);
        }

        /// <summary>
        /// Fetches every monitoring section first so that the player service receives the full list
        /// together with the finished path in one call.
        /// </summary>
        public async Task<PlayerDTO> EndAttemptRecording(PathDTO pathDTO)
        {
            List<MonitoringSectionDTO> monitoringSectionDTOs = await monitoringSectionController.GetAll();
            return await playerService.EndAttemptRecording(pathDTO, monitoringSectionDTOs);
        }

        public async Task<PlayerDTO> RegisterRisk(GameObjectDTO gameObjectDTO)
        {
            return await playerService.RegisterRisk(gameObjectDTO);
        }
    }
}
