using DorviZo.Controller;
using DorviZo.Model.MonitoringSectionModel.DTO;
using UnityEngine;
using Zenject;

namespace DorviZo.View
{
    /// <summary>
    /// Component that ends the attempt recording of a path.
    /// </summary>
    public class EndAttemptRecordingComponent : MonoBehaviour
    {
        [Inject]
        public IPlayerController controller;

        /// <summary>
        /// data must be a PathDTO. .Result waits for the controller to finish within this call.
        /// </summary>
        public void EndAttemptRecording(Component sender, object data){
            var monitoringSectionDTO = controller.EndAttemptRecording((PathDTO)data).Result;
        }
    }
}
