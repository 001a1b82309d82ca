using Newtonsoft.Json;
using TelneRel.UnityInteractionComponent.Model.Player.DTO;
using TelneRel.Shared.DTO;
using TelneRel.StatisticComponent.FrameworkDriverLayer.Router;
using TelneRel.UnityInteractionComponent.Model.MonitoringSection.DTO;

namespace TelneRel.UnityInteractionComponent.Model.Service
{
    public class MonitoringSectionService: IMonitoringSectionService
    {
        public MonitoringSectionService()
        {

        }
    }
}
