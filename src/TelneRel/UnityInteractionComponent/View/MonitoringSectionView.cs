/*
 * Unity trigger handler placed on both checkpoints and monitoring sections, which it tells apart
 * by the GameObject's name. A checkpoint object reports a reached checkpoint on entry. Any other
 * object activates its section on entry and deactivates it on exit, and shows or hides the tips
 * button only when the controller returns a non-null section, which means the collider was the
 * player.
 */
using UnityEngine;
using Zenject;
using TelneRel.UnityInteractionComponent.Controller;
using TelneRel.Shared.DTO;
using TelneRel.UnityInteractionComponent.Model.MonitoringSection.DTO;
using TelneRel.UnityInteractionComponent.Model.Player.DTO;

namespace TelneRel.UnityInteractionComponent.View
{
    public class MonitoringSectionView : MonoBehaviour
    {
        private IMonitoringSectionController controller;

        [SerializeField]
        GameObject tipsButtonPrefab;

        int cnt = 0;

        /// <summary>
        /// Called by Zenject to supply the controller before the trigger callbacks use it.
        /// </summary>
        [Inject]
        public void Construct(IMonitoringSectionController controller)
        {
            this.controller = controller;
        }

        public void OnTriggerEnter2D(Collider2D collider2D)
        {
            // Only these four names count as checkpoints; any other name is treated as a
            // monitoring-section ID.
            if (transform.name.Equals("CK001") || transform.name.Equals("CK002") || transform.name.Equals("CK003") || transform.name.Equals("CK004"))
            {
                this.controller.PlayerReachedCheckpoint(new CheckpointDTO(this.transform.name, false), new EntityDTO(collider2D.gameObject.name));
            }
            else
            {
                // The section is identified by this object's name, and the collider's GameObject
                // name is sent as the entity ID for the player check.
                if (this.controller.ActivateEnteredMonitoringSection(new MonitoringSectionSimpleDTO(this.transform.name, false, 0), new EntityDTO(collider2D.gameObject.name)) != null)
                {
                    this.tipsButtonPrefab.SetActive(true);
                }
            }
        }

        public void OnTriggerExit2D(Collider2D collider2D)
        {
            // Leaving a checkpoint does nothing.
            if (!transform.name.Equals("CK001") && !transform.name.Equals("CK002") && !transform.name.Equals("CK003") && !transform.name.Equals("CK004"))
            {
                if (this.controller.DeactivateExitedMonitoringSection(new MonitoringSectionSimpleDTO(this.transform.name, true, 0), new EntityDTO(collider2D.gameObject.name)) != null)
                {
                    this.tipsButtonPrefab.SetActive(false);
                }
            }
        }
    }
}
