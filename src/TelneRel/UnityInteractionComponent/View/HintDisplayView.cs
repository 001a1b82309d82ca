/*
 * Drives a Unity hint panel. ShowFirstHint asks the controller for the active section's hint total
 * and opens the panel. The next and previous buttons step by passing the currently shown hint DTO
 * back to the controller. Display stores that hint and refreshes the text, the "n/total" counter
 * and the arrow buttons from the DTO's HasNextHint and HasPrevHint flags. The counter lives only
 * here, so ShowFirstHint must run before either step method.
 */
using TelneRel.UnityInteractionComponent.Controller;
using TelneRel.UnityInteractionComponent.Model.MonitoringSection.DTO;
using TelneRel.Shared.DTO;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace TelneRel.UnityInteractionComponent.View
{
    public class HintDisplayView : MonoBehaviour
    {
        private IHintDisplayController controller;

        [SerializeField]
        GameObject hintPanel;

        [SerializeField]
        Text hintText;

        [SerializeField]
        Text hintCounterText;

        [SerializeField]
        GameObject nextHintButton;

        [SerializeField]
        GameObject prevHintButton;

        HintDTO currentHint;

        int currentHintNumber;

        int totalHints;

        [Inject]
        public void Construct(IHintDisplayController controller)
        {
            this.controller = controller;
        }

        /// <summary>
        /// Opens the hint panel on the first hint of the active monitoring section (tips button)
        /// </summary>
        public void ShowFirstHint()
        {
            MonitoringSectionSimpleDTO activeMonitoringSection = this.controller.GetActiveMonitoringSectionTotalHints();
            this.totalHints = activeMonitoringSection.TotalHints;
            this.hintPanel.SetActive(true);

            // With no hints the panel still opens with a fixed message, 0/0 and no arrows, and
            // currentHint keeps its earlier value.
            if (this.totalHints == 0)
            {
                this.hintText.text = "No hints in this section";
                this.hintCounterText.text = "0/0";
                this.nextHintButton.SetActive(false);
                this.prevHintButton.SetActive(false);
                return;
            }

            this.currentHintNumber = 1;
            Display(this.controller.GetActiveMonitoringSectionFirstHint());
        }

        /// <summary>
        /// Shows the next hint (next button)
        /// </summary>
        public void ShowNextHint()
        {
            HintDTO hintDTO = this.controller.GetActiveMonitoringSectionNextHint(this.currentHint);
            // Incremented only after the controller returns, so a throw for a missing next hint
            // leaves the counter unchanged.
            this.currentHintNumber++;
            Display(hintDTO);
        }

        /// <summary>
        /// Shows the previous hint (previous button)
        /// </summary>
        public void ShowPrevHint()
        {
            HintDTO hintDTO = this.controller.GetActiveMonitoringSectionPrevHint(this.currentHint);
            this.currentHintNumber--;
            Display(hintDTO);
        }

        private void Display(HintDTO hintDTO)
        {
            this.currentHint = hintDTO;
            this.hintText.text = hintDTO.Content;
            // For example, the second of five hints shows "2/5".
            this.hintCounterText.text = this.currentHintNumber + "/" + this.totalHints;
            this.nextHintButton.SetActive(hintDTO.HasNextHint);
            this.prevHintButton.SetActive(hintDTO.HasPrevHint);
        }
    }
}
