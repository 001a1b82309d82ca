/*
 * Turns trigger events from the view into monitoring-section and statistic calls, but only when
 * the entity entering or leaving is the player, as confirmed by the player controller. Each method
 * returns null for any other collider, and the view uses that to decide whether to show or hide
 * its tips button. Activation registers the start time after the section is activated, and
 * deactivation compiles statistics before the section is deactivated.
 */
using UnityEngine;
using TelneRel.UnityInteractionComponent.Model.MonitoringSection.DTO;
using TelneRel.Shared.DTO;
using TelneRel.UnityInteractionComponent.Model.Service;
using TelneRel.UnityInteractionComponent.Model.Player.DTO;

namespace TelneRel.UnityInteractionComponent.Controller
{
    public class MonitoringSectionController: IMonitoringSectionController
    {
        IMonitoringSectionService monitoringSectionService;
        IStatisticController statisticController;
        IPlayerController playerController;

        public MonitoringSectionController(IMonitoringSectionService monitoringSectionService, IStatisticController statisticController, IPlayerController playerController)
        {
            this.monitoringSectionService = monitoringSectionService;
            this.statisticController = statisticController;
            this.playerController = playerController;
        }

        public MonitoringSectionSimpleDTO ActivateEnteredMonitoringSection(MonitoringSectionSimpleDTO monitoringSectionSimpleDTO, EntityDTO entityDTO)
        {
            if (this.playerController.ConfirmColliderIsPlayer(entityDTO) != null)
            {
                MonitoringSectionSimpleDTO activatedMonitoringSection = this.monitoringSectionService.ActivateMonitoringSection(monitoringSectionSimpleDTO);
                // Called only after ActivateMonitoringSection returns; its result is ignored.
                this.statisticController.RegisterMonitoringSectionActivationTime();
                return activatedMonitoringSection;
            }

            return null;
        }

        public MonitoringSectionSimpleDTO DeactivateExitedMonitoringSection(MonitoringSectionSimpleDTO monitoringSectionSimpleDTO, EntityDTO entityDTO)
        {
            if (this.playerController.ConfirmColliderIsPlayer(entityDTO) != null)
            {
                // Compiled while the section is still active; swapping these two calls would
                // compile after deactivation.
                this.statisticController.CompileStatisticalData();
                return this.monitoringSectionService.DeactivateMonitoringSection();
            }

            return null;
        }

        /// <summary>
        /// Checkpoint hits are forwarded without any statistic call.
        /// </summary>
        public MonitoringSectionSimpleDTO PlayerReachedCheckpoint(CheckpointDTO checkpointDTO, EntityDTO entityDTO)
        {
            if (this.playerController.ConfirmColliderIsPlayer(entityDTO) != null)
            {
                return this.monitoringSectionService.PlayerReachedCheckpoint(checkpointDTO);
            }

            return null;
        }
    }
}
