/*
 * Exposes the statistic controller through a string-only interface. Each method deserializes any
 * JSON argument into the matching DTO with Json.NET, calls the controller, and serializes the
 * controller's StatisticDTO back to a JSON string. The router keeps no state apart from the
 * controller, so each call is handled on its own, in the order callers make them. A null result
 * from the controller comes back as the JSON text null.
 */
using Newtonsoft.Json;
using TelneRel.StatisticComponent.InterfaceAdapterLayer.Controller;
using TelneRel.Shared.DTO;

namespace TelneRel.StatisticComponent.FrameworkDriverLayer.Router
{
    public class StatisticRouter : IStatisticRouter
    {
        IStatisticController controller;

        public StatisticRouter(IStatisticController controller)
        {
            this.controller = controller;
        }

        /// <summary>
        /// The JSON must describe a StatisticDTO; malformed JSON makes Json.NET throw before the
        /// controller is reached.
        /// </summary>
        public string AddNewStatistic(string newStatisticJson)
        {
            return JsonConvert.SerializeObject(this.controller
                .AddNewStatistic(JsonConvert.DeserializeObject<StatisticDTO>(newStatisticJson)));
        }

        public string RegisterMonitoringSectionActivationTime()
        {
            return JsonConvert.SerializeObject(this.controller.RegisterMonitoringSectionActivationTime());
        }

        public string CompileActiveSectionStatisticalData()
        {
            return JsonConvert.SerializeObject(this.controller.CompileActiveSectionStatisticalData());
        }

        /// <summary>
        /// enemyJson is read as an EnemyDTO and handed on whole; how the damage is taken from it is
        /// left to the controller.
        /// </summary>
        public string UpdateDamageTakenInActiveMonitoringSection(string enemyJson)
        {
            return JsonConvert.SerializeObject(this.controller.UpdateDamageTakenInActiveMonitoringSection(JsonConvert.DeserializeObject<EnemyDTO>(enemyJson)));
        }

        public string RegisterDeathInActiveMonitoringSection()
        {
            return JsonConvert.SerializeObject(this.controller.RegisterDeathInActiveMonitoringSection());
        }

        public string RegisterCriticalPositionInteraction()
        {
            return JsonConvert.SerializeObject(this.controller.RegisterCriticalPositionInteraction());
        }

        public string RegisterSeenHint(string hintJson)
        {
            return JsonConvert.SerializeObject(this.controller.RegisterSeenHint(JsonConvert.DeserializeObject<HintDTO>(hintJson)));
        }

        public string StartCriticalPositionInteraction()
        {
            return JsonConvert.SerializeObject(this.controller.StartCriticalPositionInteraction());
        }

        public string EndCriticalPositionInteraction()
        {
            return JsonConvert.SerializeObject(this.controller.EndCriticalPositionInteraction());
        }

        /// <summary>
        /// Distances arrive as plain floats, not JSON, and go to the controller unchanged.
        /// </summary>
        public string RegisterDistanceFromEnemy(float distance)
        {
            return JsonConvert.SerializeObject(this.controller.RegisterDistanceFromEnemy(distance));
        }

        public string RegisterDistanceFromObstacle(float distance)
        {
            return JsonConvert.SerializeObject(this.controller.RegisterDistanceFromObstacle(distance));
        }
    }
}
