/*
 * When the object named PL001 leaves this trigger, the active monitoring section is fetched and
 * the exiting-path event is raised with each of its paths whose ID equals this object's parent
 * name.
 */
using System;
using DorviZo.Controller;
using DorviZo.Model.Common.DTO;
using DorviZo.Model.Events;
using UnityEngine;
using Zenject;

namespace DorviZo.View
{
    /// <summary>
    /// Component that handles the event when the player exits a path.
    /// </summary>
    public class ExitPathComponent : MonoBehaviour
    {
        [SerializeField]
        [Header("Events")]
        private GameEvent onExitingPathEvent;

        private IMonitoringSectionController controller;

        [Inject]
        public void Construct(IMonitoringSectionController controller){
            this.controller = controller;
        }

        public void OnTriggerExit2D(Collider2D collider)
        {
            if (collider.gameObject.name.Equals("PL001")){
                var monitoringSectionDTO = controller.GetActiveMonitoringSection().Result;
                // Null means no section is active, so nothing is raised; a parent name that
                // matches no path also raises nothing, and duplicate IDs raise once each.
                if (monitoringSectionDTO != null){
                    foreach (var path in monitoringSectionDTO.Paths){
                        if (path.ID.Equals(transform.parent.gameObject.name)){
                            onExitingPathEvent.Raise(this, path);
                        }
                    }
                }
            } 
        }
    }
}
