/*
 * Relays statistic requests from the Unity side to the statistic service. The start and end of a
 * critical-position interaction are relayed only when the colliding entity is the player.
 */
using TelneRel.UnityInteractionComponent.Model.Service;
using TelneRel.Shared.DTO;
using TelneRel.UnityInteractionComponent.Model.Player.DTO;

namespace TelneRel.UnityInteractionComponent.Controller
{
    public class StatisticController: IStatisticController
    {
        IStatisticService service;
        IPlayerController playerController;

        public StatisticController(IStatisticService service, IPlayerController playerController)
        {
            this.service = service;
            this.playerController = playerController;
        }

        public StatisticDTO RegisterMonitoringSectionActivationTime()
        {
            return this.service.RegisterMonitoringSectionActivationTime();
        }

        public StatisticDTO CompileStatisticalData()
        {
            return this.service.CompileStatisticalData();
        }

        public StatisticDTO RegisterCriticalPositionInteraction()
        {
            return this.service.RegisterCriticalPositionInteraction();
        }

        public StatisticDTO RegisterSeenHint(HintDTO hintDTO)
        {
            return this.service.RegisterSeenHint(hintDTO);
        }

        /// <summary>
        /// Always returns null, even for the player, so callers cannot tell from the result whether
        /// the interaction was started.
        /// </summary>
        public StatisticDTO StartCriticalPositionInteraction(EntityDTO entityDTO)
        {
            if(this.playerController.ConfirmColliderIsPlayer(entityDTO) != null)
            {
                this.service.StartCriticalPositionInteraction();
            }

            return null;
        }

        /// <summary>
        /// Uses the same player gate and null result as StartCriticalPositionInteraction; a
        /// non-player leaving records nothing.
        /// </summary>
        public StatisticDTO EndCriticalPositionInteraction(EntityDTO entityDTO)
        {
            if (this.playerController.ConfirmColliderIsPlayer(entityDTO) != null)
            {
                this.service.EndCriticalPositionInteraction();
            }

            return null;
        }
    }
}
