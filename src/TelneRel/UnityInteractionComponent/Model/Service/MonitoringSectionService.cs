/*
 * Drives monitoring-section changes through the monitoring-section router by exchanging JSON. DTO
 * arguments are serialized, and each reply is deserialized into a MonitoringSectionSimpleDTO.
 */
using Newtonsoft.Json;
using TelneRel.UnityInteractionComponent.Model.Player.DTO;
using TelneRel.Shared.DTO;
using TelneRel.StatisticComponent.FrameworkDriverLayer.Router;
using TelneRel.UnityInteractionComponent.Model.MonitoringSection.DTO;
using TelneRel.MonitoringSectionComponent.FrameworkDriverLayer.Router;

namespace TelneRel.UnityInteractionComponent.Model.Service
{
    public class MonitoringSectionService: IMonitoringSectionService
    {
        IMonitoringSectionRouter monitoringSectionRouter;

        public MonitoringSectionService(IMonitoringSectionRouter monitoringSectionRouter)
        {
            this.monitoringSectionRouter = monitoringSectionRouter;
        }

        public MonitoringSectionSimpleDTO ActivateMonitoringSection(MonitoringSectionSimpleDTO monitoringSectionSimpleDTO)
        {
            return JsonConvert.DeserializeObject<MonitoringSectionSimpleDTO>(this.monitoringSectionRouter
                .ActivateMonitoringSection(JsonConvert.SerializeObject(monitoringSectionSimpleDTO)));
        }

        /// <summary>
        /// Names no section; which section is deactivated is left to the router.
        /// </summary>
        public MonitoringSectionSimpleDTO DeactivateMonitoringSection()
        {
            return JsonConvert.DeserializeObject<MonitoringSectionSimpleDTO>(this.monitoringSectionRouter
                .DeactivateMonitoringSection());
        }

        /// <summary>
        /// A checkpoint DTO goes out, but the reply is read as a section DTO.
        /// </summary>
        public MonitoringSectionSimpleDTO PlayerReachedCheckpoint(CheckpointDTO checkpointDTO)
        {
            return JsonConvert.DeserializeObject<MonitoringSectionSimpleDTO>(this.monitoringSectionRouter
                .PlayerReachedCheckpoint(JsonConvert.SerializeObject(checkpointDTO)));
        }
    }
}
