using TelneRel.MonitoringSectionComponent.InterfaceAdapterLayer.Controller;
using TelneRel.Shared.DTO;
using Newtonsoft.Json;

namespace TelneRel.MonitoringSectionComponent.FrameworkDriverLayer.Router
{
    /// <summary>
    /// JSON boundary for monitoring sections. Each method deserializes input with Json.NET, calls
    /// the controller and serializes the result. It adds no checks and catches nothing, so
    /// controller exceptions reach the caller unchanged.
    /// </summary>
    public class MonitoringSectionRouter : IMonitoringSectionRouter
    {
        private IMonitoringSectionController controller;

        /// <summary>
        /// Constructor for monitoring section router
        /// </summary>
        /// <param name="controller">
        /// Controller that monitoring section router will use. Note that all controller methods receive and return DTOs.
        /// </param>
        public MonitoringSectionRouter(IMonitoringSectionController controller)
        {
            this.controller = controller;
        }

        /// <summary>
        /// Convert monitoring section json into monitoring section DTO and send to controller in order to be persisted
        /// on system storage
        /// </summary>
        /// <param name="newMonitoringSectionJson">
        /// Monitoring section json that will be converted to monitoring section DTO
        /// </param>
        /// <returns>
        /// Monitoring section DTO confirmation in JSON format. Note that active field is the only that will be different.
        /// In this case, it will be null.
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// Throws exception if monitoring section json is not "json-like"
        /// </exception>
        public string AddNewMonitoringSection(string newMonitoringSectionJson)
        {
            // Malformed JSON throws from Json.NET before the controller is reached. The JSON
            // literal null deserializes to a null DTO and is passed on as is.
            return JsonConvert.SerializeObject(controller.AddNewMonitoringSection(JsonConvert.DeserializeObject<MonitoringSectionDTO>(newMonitoringSectionJson)));
        }

        /// <summary>
        /// Get active monitoring section as JSON
        /// </summary>
        /// <returns>
        /// Monitoring section DTO of active monitoring in JSON format (if any)
        /// </returns>
        public string GetActiveMonitoringSection()
        {
            // If the controller returns null, the result is the four-character JSON text null, not
            // an empty string.
            return JsonConvert.SerializeObject(controller.GetActiveMonitoringSection());
        }

        /// <summary>
        /// Convert monitoring section json into monitoring section DTO and send to controller in order to be persisted
        /// on system storage
        /// </summary>
        /// <param name="monitoringSectionJson">
        /// Monitoring section json that will be converted to monitoring section DTO and be activated on system storage
        /// </param>
        /// <returns>
        /// Monitoring section DTO confirmation in JSON format. Note that active field is the only that will be different.
        /// In this case, it will be the new monitoring section activated.
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// Throws exception if monitoring section json is not "json-like"; if there is already a monitoring section
        /// active
        /// </exception>
        public string ActivateMonitoringSection(string monitoringSectionJson)
        {
            // The whole section is deserialized and handed over. The returned JSON reflects the
            // controller's DTO, not the input string.
            return JsonConvert.SerializeObject(controller.ActivateMonitoringSection(JsonConvert.DeserializeObject<MonitoringSectionDTO>(monitoringSectionJson)));
        }

        /// <summary>
        /// Deactivate active monitoring section and return it as JSON
        /// </summary>
        /// <returns>
        /// Monitoring section DTO confirmation in JSON format. Note that active field is the only that will be different.
        /// In this case, it will be null.
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// Throws exception if there is already no monitoring section activated
        /// </exception>
        public string DeactivateMonitoringSection()
        {
            // Takes no input: the controller finds the active section itself. A null result
            // serializes to the JSON text null.
            return JsonConvert.SerializeObject(controller.DeactivateMonitoringSection());
        }

        /// <summary>
        /// Select first hint of active monitoring section hint list and return it as JSON
        /// </summary>
        /// <returns>
        /// First active monitoring hint (as JSON) of hint list
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// Throws exception if there is already no monitoring section activated or if there is already no hint in hint list
        /// </exception>
        public string GetActiveMonitoringSectionFirstHint()
        {
            // The serialized HintDTO includes the next and previous flags, which tell the caller
            // whether further navigation is possible.
            return JsonConvert.SerializeObject(controller.GetActiveMonitoringSectionFirstHint());
        }

        /// <summary>
        /// Convert hint json into hint DTO and send to controller to select next hint of active monitoring section
        /// hint list
        /// </summary>
        /// <param name="currentHintJson">
        /// Hint json that will be converted to hint DTO in order to select next hint of active monitoring section
        /// hint list
        /// </param>
        /// <returns>
        /// Next hint (as JSON) of hint list
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// Throws exception if monitoring section DTO received contains wrong or missing information that must be provided;
        /// if there is already no monitoring section activated; if there is already no hint in hint list; or if there is no
        /// hint at the end of linked list
        /// </exception>
        public string GetActiveMonitoringSectionNextHint(string currentHintJson)
        {
            // The input is the hint currently displayed. Deserialization errors surface before the
            // controller is called.
            return JsonConvert.SerializeObject(controller.GetActiveMonitoringSectionNextHint(JsonConvert.DeserializeObject<HintDTO>(currentHintJson)));
        }

        /// <summary>
        /// Convert hint json into hint DTO and send to controller to select previous hint of active 
        /// monitoring section hint list
        /// </summary>
        /// <param name="currentHintJson">
        /// Hint json that will be converted to hint DTO in order to select previous hint of active monitoring section
        /// hint list
        /// </param>
        /// <returns>
        /// Previous hint (as JSON) of hint list
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// Throws exception if monitoring section DTO received contains wrong or missing information that must be provided;
        /// if there is already no monitoring section activated; if there is already no hint in hint list; or if there is no
        /// hint at the beggining of linked list
        /// </exception>
        public string GetActiveMonitoringSectionPrevHint(string currentHintJson)
        {
            // Mirrors the next-hint method with the same input shape. Only the direction of the
            // step differs.
            return JsonConvert.SerializeObject(controller.GetActiveMonitoringSectionPrevHint(JsonConvert.DeserializeObject<HintDTO>(currentHintJson)));
        }

        /// <summary>
        /// Convert checkpoint json into checkpoint DTO and send to controller to declare inside monitoring section all checkpoints (if any)
        /// that player has reached
        /// </summary>
        /// <param name="checkpointJson">
        /// Checkpoint of that monitoring section that has been reached
        /// </param>
        /// <returns>
        /// Active monitoring section (as JSON) so that player can know if it has any checkpoint
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// Throws exception if monitoring section DTO received contains wrong or missing information that must be provided;
        /// or if there is already no monitoring section activated
        /// </exception>
        public string PlayerReachedCheckpoint(string checkpointJson)
        {
            // Returns the whole active section rather than the checkpoint, so the caller sees
            // every checkpoint's reached state at once.
            return JsonConvert.SerializeObject(controller.PlayerReachedCheckpoint(JsonConvert.DeserializeObject<CheckpointDTO>(checkpointJson)));
        }
    }
}
