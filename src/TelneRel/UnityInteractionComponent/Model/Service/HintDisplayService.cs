/*
 * Reads hint data for the active monitoring section from the monitoring-section router. The
 * current hint is serialized to JSON when moving forward or back, and each reply is deserialized
 * with Json.NET.
 */
using Newtonsoft.Json;
using TelneRel.MonitoringSectionComponent.FrameworkDriverLayer.Router;
using TelneRel.UnityInteractionComponent.Model.MonitoringSection.DTO;
using TelneRel.Shared.DTO;

namespace TelneRel.UnityInteractionComponent.Model.Service
{
    public class HintDisplayService: IHintDisplayService
    {
        IMonitoringSectionRouter monitoringSectionRouter;

        public HintDisplayService(IMonitoringSectionRouter monitoringSectionRouter)
        {
            this.monitoringSectionRouter = monitoringSectionRouter;
        }

        public MonitoringSectionSimpleDTO GetActiveMonitoringSectionTotalHints()
        {
            // Deserializes the active section's JSON into the simple DTO, so only the ID, active
            // flag and hint count are kept and other properties are dropped.
            return JsonConvert.DeserializeObject<MonitoringSectionSimpleDTO>(this.monitoringSectionRouter
                .GetActiveMonitoringSection());
        }

        public HintDTO GetActiveMonitoringSectionFirstHint()
        {
            return JsonConvert.DeserializeObject<HintDTO>(this.monitoringSectionRouter
                .GetActiveMonitoringSectionFirstHint());
        }

        public HintDTO GetActiveMonitoringSectionNextHint(HintDTO currentHintDTO)
        {
            // The current hint is sent whole; picking the next one from it is left to the router.
            return JsonConvert.DeserializeObject<HintDTO>(this.monitoringSectionRouter
                .GetActiveMonitoringSectionNextHint(JsonConvert.SerializeObject(currentHintDTO)));
        }

        public HintDTO GetActiveMonitoringSectionPrevHint(HintDTO currentHintDTO)
        {
            return JsonConvert.DeserializeObject<HintDTO>(this.monitoringSectionRouter
                .GetActiveMonitoringSectionPrevHint(JsonConvert.SerializeObject(currentHintDTO)));
        }

    }
}
