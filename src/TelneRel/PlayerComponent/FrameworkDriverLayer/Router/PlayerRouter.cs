using TelneRel.PlayerComponent.InterfaceAdapterLayer.Controller;
using TelneRel.Shared.DTO;
using Newtonsoft.Json;

namespace TelneRel.PlayerComponent.FrameworkDriverLayer.Router
{
    /// <summary>
    /// JSON wrapper over the player controller. It adds no checks and catches nothing, so
    /// controller exceptions reach the caller unchanged.
    /// </summary>
    public class PlayerRouter : IPlayerRouter
    {
        private IPlayerController controller;

        /// <summary>
        /// Constructor for player router
        /// </summary>
        /// <param name="controller">
        /// Controller that player router will use. Note that all controller methods receive and return DTOs.
        /// </param>
        public PlayerRouter(IPlayerController controller)
        {
            this.controller = controller;
        }

        /// <summary>
        /// Convert player json into player DTO and send to controller in order to be persisted on system storage
        /// </summary>
        /// <param name="playerJson">
        /// Player json that will be converted to player DTO
        /// </param>
        /// <returns>
        /// Player DTO confirmation in JSON format
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// Throws exception if player json is not "json-like" or if there is a player already persisted in the system
        /// storage
        /// </exception>
        public string AddNewPlayer(string playerJson)
        {
            // Malformed JSON throws from Json.NET before the controller is reached. Refusing a
            // second player happens further down.
            return JsonConvert.SerializeObject(controller.AddNewPlayer(JsonConvert.DeserializeObject<PlayerDTO>(playerJson)));
        }

        /// <summary>
        /// Get player information and return it as JSON
        /// </summary>
        /// <returns>
        /// Player DTO confirmation in JSON format
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// Throws exception if there is not a player already persisted in the system storage
        /// </exception>
        public string GetPlayer()
        {
            // Output is the serialized DTO: the id and both coordinates of the stored player.
            return JsonConvert.SerializeObject(controller.GetPlayer());
        }
    }
}
