/*
 * Unity-side activation and deactivation of monitoring sections on entry and exit, plus checkpoint
 * arrival. Every call also takes an EntityDTO, the same type IPlayerController checks to confirm
 * that a collider is the player.
 */
using UnityEngine;
using TelneRel.Shared.DTO;
using TelneRel.UnityInteractionComponent.Model.MonitoringSection.DTO;
using TelneRel.UnityInteractionComponent.Model.Player.DTO;

namespace TelneRel.UnityInteractionComponent.Controller
{
    public interface IMonitoringSectionController
    {
        MonitoringSectionSimpleDTO ActivateEnteredMonitoringSection(MonitoringSectionSimpleDTO monitoringSectionSimpleDTO, EntityDTO entityDTO);
        MonitoringSectionSimpleDTO DeactivateExitedMonitoringSection(MonitoringSectionSimpleDTO monitoringSectionSimpleDTO, EntityDTO entityDTO);
        MonitoringSectionSimpleDTO PlayerReachedCheckpoint(CheckpointDTO checkpointDTO, EntityDTO entityDTO);
    }
}
