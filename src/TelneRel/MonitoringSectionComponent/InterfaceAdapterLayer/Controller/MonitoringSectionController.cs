using TelneRel.MonitoringSectionComponent.AppicationBusinessRules.Service;
using TelneRel.Shared.DTO;

namespace TelneRel.MonitoringSectionComponent.InterfaceAdapterLayer.Controller
{
    /// <summary>
    /// Pass-through to the service. It neither validates nor catches, so every exception documented
    /// below surfaces from the service unchanged.
    /// </summary>
    public class MonitoringSectionController : IMonitoringSectionController
    {
        private IMonitoringSectionService service;

        /// <summary>
        /// Constructor for monitoring section controller
        /// </summary>
        /// <param name="service">
        /// Service that monitoring section controller will use. Note that all service methods receive and return DTOs.
        /// </param>
        public MonitoringSectionController(IMonitoringSectionService service)
        {
            // The service is not null-checked; a null service fails only on the first method call.
            this.service = service;
        }

        /// <summary>
        /// Add new monitoring section to system
        /// </summary>
        /// <param name="newMonitoringSectionDTO">
        /// Monitoring section DTO that stores monitoring section data that will be persisted on system storage
        /// </param>
        /// <returns>
        /// Monitoring section DTO confirmation. Note that active field is the only that will be different. In this case,
        /// it will be null.
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// Throws exception if monitoring section DTO received contains wrong or missing information that must be provided
        /// </exception>
        public MonitoringSectionDTO AddNewMonitoringSection(MonitoringSectionDTO newMonitoringSectionDTO)
        {
            // The DTO is forwarded exactly as received, and the service's result is returned
            // unchanged.
            return service.AddNewMonitoringSection(newMonitoringSectionDTO);
        }

        /// <summary>
        /// Get active monitoring section
        /// </summary>
        /// <returns>
        /// Monitoring section DTO of active monitoring (if any)
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// Throws exception if monitoring section DTO received contains wrong or missing information that must be provided
        /// </exception>
        public MonitoringSectionDTO GetActiveMonitoringSection()
        {
            // No input is needed: the service locates the active section itself.
            return service.GetActiveMonitoringSection();
        }

        /// <summary>
        /// Activate monitoring section
        /// </summary>
        /// <param name="monitoringSectionDTO">
        /// Monitoring section DTO that stores monitoring section data that will be activated on system storage
        /// </param>
        /// <returns>
        /// Monitoring section dto of activated monitoring confirmation
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// Throws exception if monitoring section DTO received contains wrong or missing information that must be provided; or if there is
        /// already a monitoring section active
        /// </exception>
        public MonitoringSectionDTO ActivateMonitoringSection(MonitoringSectionDTO monitoringSectionDTO)
        {
            // Whether another section is already active is decided by the service, not here.
            return service.ActivateMonitoringSection(monitoringSectionDTO);
        }

        /// <summary>
        /// Deactivate monitoring section
        /// </summary>
        /// <returns>
        /// Monitoring section dto of deactivated monitoring confirmation
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// Throws exception if monitoring section DTO received contains wrong or missing information that must be provided; or if there is
        /// already no monitoring section activated
        /// </exception>
        public MonitoringSectionDTO DeactivateMonitoringSection()
        {
            // Maps to the service method DeactiveMonitoringSection, so renaming either side means
            // touching both names.
            return service.DeactiveMonitoringSection();
        }

        /// <summary>
        /// Select first hint of active monitoring section hint list
        /// </summary>
        /// <returns>
        /// First active monitoring hint of hint list
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// Throws exception if monitoring section DTO received contains wrong or missing information that must be provided; if there is
        /// already no monitoring section activated; or if there is already no hint in hint list
        /// </exception>
        public HintDTO GetActiveMonitoringSectionFirstHint()
        {
            // The first hint needs no current hint. Next and previous calls need the hint
            // currently displayed.
            return service.GetActiveMonitoringSectionFirstHint();
        }

        /// <summary>
        /// Select next hint of active monitoring section hint list
        /// </summary>
        /// <param name="currentHintDTO">
        /// Hint DTO that represents current displayed hint (needed to select next one)
        /// </param>
        /// <returns>
        /// Next hint of hint list
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// Throws exception if monitoring section DTO received contains wrong or missing information that must be provided;
        /// if there is already no monitoring section activated; if there is already no hint in hint list; or if there is no
        /// hint at the end of linked list
        /// </exception>
        public HintDTO GetActiveMonitoringSectionNextHint(HintDTO currentHintDTO)
        {
            // Locating the current hint in the list and the end-of-list check are both left to the
            // service.
            return service.GetActiveMonitoringSectionNextHint(currentHintDTO);
        }

        /// <summary>
        /// Select previous hint of active monitoring section hint list
        /// </summary>
        /// <param name="currentHintDTO">
        /// Hint DTO that represents current displayed hint (needed to select previous one)
        /// </param>
        /// <returns>
        /// Previous hint of hint list
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// Throws exception if monitoring section DTO received contains wrong or missing information that must be provided;
        /// if there is already no monitoring section activated; if there is already no hint in hint list; or if there is no
        /// hint at the beggining of linked list
        /// </exception>
        public HintDTO GetActiveMonitoringSectionPrevHint(HintDTO currentHintDTO)
        {
            // Same contract as the next-hint method, with the start of the list as the boundary.
            return service.GetActiveMonitoringSectionPrevHint(currentHintDTO);
        }

        /// <summary>
        /// Declare inside monitoring section all checkpoints (if any) that player has reached
        /// </summary>
        /// <param name="checkpointDTO">
        /// Checkpoint of that monitoring section that has been reached
        /// </param>
        /// <returns>
        /// Active monitoring section so that player can know if it has any checkpoint
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// Throws exception if monitoring section DTO received contains wrong or missing information that must be provided;
        /// or if there is already no monitoring section activated
        /// </exception>
        public MonitoringSectionDTO PlayerReachedCheckpoint(CheckpointDTO checkpointDTO)
        {
            // The result is the whole section, so the caller can read every checkpoint's reached
            // flag after one call.
            return service.PlayerReachedCheckpoint(checkpointDTO);
        }
    }
}
