/*
 * When the object named PL001 leaves this trigger, the controller deactivates the current
 * monitoring section, and if it returns a result the parent object holding this trigger is
 * switched off.
 */
using DorviZo.Controller;
using DorviZo.Model.Common.DTO;
using DorviZo.Model.Events;
using UnityEngine;
using Zenject;

namespace DorviZo.View
{
    /// <summary>
    /// Component that deactivates the monitoring section if it has been exited.
    /// </summary>
    public class ExitMonitoringSectionComponent : MonoBehaviour
    {
        [SerializeField]
        [Header("Events")]
        private GameEvent onExitingMonitoringSectionEvent;

        private IMonitoringSectionController controller;

        [Inject]
        public void Construct(IMonitoringSectionController controller){
            this.controller = controller;
        }

        public void OnTriggerExit2D(Collider2D collider)
        {
            if (collider.gameObject.name.Equals("PL001")){
                var result = controller.DeactivateMonitoringSection().Result;
                if (result != null){
                    // Switching off the parent also disables this component's own GameObject, so
                    // it receives no further trigger calls.
                    transform.parent.gameObject.SetActive(false);
                }
            }
        }
    }
}
