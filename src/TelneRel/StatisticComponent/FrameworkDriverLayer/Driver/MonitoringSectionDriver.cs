/*
 * Fetches the active monitoring section from the monitoring-section router as JSON and turns it
 * into a MonitoringSectionDTO.
 */
using TelneRel.Shared.DTO;
using Newtonsoft.Json;
using TelneRel.MonitoringSectionComponent.FrameworkDriverLayer.Router;

namespace TelneRel.StatisticComponent.FrameworkDriverLayer.Driver
{
    public class MonitoringSectionDriver : IMonitoringSectionDriver
    {
        IMonitoringSectionRouter router;

        public MonitoringSectionDriver(IMonitoringSectionRouter router)
        {
            this.router = router;
        }

        public MonitoringSectionDTO GetActiveMonitoringSection()
        {
            // A JSON null from the router yields a null DTO.
            return JsonConvert.DeserializeObject<MonitoringSectionDTO>(this.router.GetActiveMonitoringSection());
        }
    }
}
