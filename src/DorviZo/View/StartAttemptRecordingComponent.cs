/*
 * Event listener that casts the event data to MonitoringSectionDTO and passes it to the player
 * controller to start a new attempt.
 */
using DorviZo.Controller;
using DorviZo.Model.MonitoringSectionModel.DTO;
using UnityEngine;
using Zenject;

namespace DorviZo.View
{
    public class StartAttemptRecordingComponent : MonoBehaviour
    {
        [Inject]
        public IPlayerController controller;

        public void StartAttemptRecording(Component sender, object data)
        {
            controller.StartAttemptRecording((MonitoringSectionDTO)data);
        }
    }
}
