/*
 * Calls the statistic router and deserializes each JSON reply into a StatisticDTO. Only
 * RegisterSeenHint sends data, which is the hint serialized to JSON.
 */
using Newtonsoft.Json;
using TelneRel.Shared.DTO;
using TelneRel.StatisticComponent.FrameworkDriverLayer.Router;

namespace TelneRel.UnityInteractionComponent.Model.Service
{
    public class StatisticService: IStatisticService
    {
        IStatisticRouter router;

        public StatisticService(IStatisticRouter router)
        {
            this.router = router;
        }

        public StatisticDTO RegisterMonitoringSectionActivationTime()
        {
            return JsonConvert.DeserializeObject<StatisticDTO>(this.router.RegisterMonitoringSectionActivationTime());
        }

        public StatisticDTO RegisterCriticalPositionInteraction()
        {
            return JsonConvert.DeserializeObject<StatisticDTO>(this.router.RegisterCriticalPositionInteraction());
        }

        public StatisticDTO RegisterSeenHint(HintDTO hintDTO)
        {
            return JsonConvert.DeserializeObject<StatisticDTO>(this.router.RegisterSeenHint(JsonConvert.SerializeObject(hintDTO)));
        }

        public StatisticDTO StartCriticalPositionInteraction()
        {
            return JsonConvert.DeserializeObject<StatisticDTO>(this.router.StartCriticalPositionInteraction());
        }

        public StatisticDTO EndCriticalPositionInteraction()
        {
            return JsonConvert.DeserializeObject<StatisticDTO>(this.router.EndCriticalPositionInteraction());
        }

        /// <summary>
        /// Maps to CompileActiveSectionStatisticalData on the router.
        /// </summary>
        public StatisticDTO CompileStatisticalData()
        {
            return JsonConvert.DeserializeObject<StatisticDTO>(this.router.CompileActiveSectionStatisticalData());
        }
    }
}
