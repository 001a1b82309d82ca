/*
 * Fetches hints of the active monitoring section through the hint service and records each
 * returned hint as seen through the statistic controller before handing it back. The total-hints
 * query records nothing.
 */
using TelneRel.UnityInteractionComponent.Model.MonitoringSection.DTO;
using TelneRel.UnityInteractionComponent.Model.Service;
using TelneRel.Shared.DTO;

namespace TelneRel.UnityInteractionComponent.Controller
{
    public class HintDisplayController: IHintDisplayController
    {
        IHintDisplayService service;
        IStatisticController statisticController;

        public HintDisplayController(IHintDisplayService service, IStatisticController statisticController)
        {
            this.service = service;
            this.statisticController = statisticController;
        }

        public MonitoringSectionSimpleDTO GetActiveMonitoringSectionTotalHints()
        {
            return this.service.GetActiveMonitoringSectionTotalHints();
        }

        public HintDTO GetActiveMonitoringSectionFirstHint()
        {
            HintDTO hintDTO = this.service.GetActiveMonitoringSectionFirstHint();
            // The hint is registered whatever it holds, even null, and the statistic result is
            // discarded. Moving forward and back registers hints that were already seen again.
            this.statisticController.RegisterSeenHint(hintDTO);

            return hintDTO;
        }

        public HintDTO GetActiveMonitoringSectionNextHint(HintDTO currentHintDTO)
        {
            HintDTO hintDTO = this.service.GetActiveMonitoringSectionNextHint(currentHintDTO);
            this.statisticController.RegisterSeenHint(hintDTO);

            return hintDTO;
        }

        /// <summary>
        /// Stepping back also counts as seeing the returned hint.
        /// </summary>
        public HintDTO GetActiveMonitoringSectionPrevHint(HintDTO currentHintDTO)
        {
            HintDTO hintDTO = this.service.GetActiveMonitoringSectionPrevHint(currentHintDTO);
            this.statisticController.RegisterSeenHint(hintDTO);

            return hintDTO;
        }
    }
}
