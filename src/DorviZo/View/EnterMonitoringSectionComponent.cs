/*
 * When the object named PL001 enters this trigger, the monitoring section named by this object's
 * parent is activated through the controller, the entering event is raised with the returned
 * section DTO, and the trigger switches itself off so it fires only once until something
 * reactivates it.
 */
using DorviZo.Controller;
using DorviZo.Model.Common.DTO;
using DorviZo.Model.Events;
using Game.Managers;
using UnityEngine;
using Zenject;

namespace DorviZo.View
{
    /// <summary>
    /// Component that activates the monitoring section if the player entered it.
    /// </summary>
    public class EnterMonitoringSectionComponent : MonoBehaviour
    {
        [SerializeField]
        [Header("Events")]
        private GameEvent onEnteringMonitoringSectionEvent;

        private GameObjectStateManagerComponent gameObjectStateManager;
        private IMonitoringSectionController controller;

        [Inject]
        public void Construct(IMonitoringSectionController controller, GameObjectStateManagerComponent gameObjectStateManager){
            this.controller = controller;
            this.gameObjectStateManager = gameObjectStateManager;
        }

        public void OnTriggerEnter2D(Collider2D collider)
        {
            if (collider.gameObject.name.Equals("PL001")){
                var monitoringSectionDTO = controller.ActivateMonitoringSection(new GameObjectDTO(transform.parent.gameObject.name)).Result;
                onEnteringMonitoringSectionEvent.Raise(this, monitoringSectionDTO);
                transform.gameObject.SetActive(false);
                // Recording it as a deactivated trigger lets it be looked up by name and switched
                // back on later.
                gameObjectStateManager.AddDeactivatedTrigger(transform.gameObject);
            }
        }
    }
}
