/*
 * Reports the start of a critical-position interaction when a collider enters this object's
 * trigger and its end when the collider leaves. The collider's GameObject name is sent so that the
 * controller can ignore non-player colliders.
 */
using TelneRel.UnityInteractionComponent.Controller;
using TelneRel.UnityInteractionComponent.Model.Player.DTO;
using UnityEngine;
using Zenject;

namespace TelneRel.UnityInteractionComponent.View
{
    public class StatisticView: MonoBehaviour
    {
        private IStatisticController controller;

        [Inject]
        public void Construct(IStatisticController controller)
        {
            this.controller = controller;
        }

        public void OnTriggerEnter2D(Collider2D collider2D)
        {
            this.controller.StartCriticalPositionInteraction(new EntityDTO(collider2D.gameObject.name));
        }

        public void OnTriggerExit2D(Collider2D collider2D)
        {
            this.controller.EndCriticalPositionInteraction(new EntityDTO(collider2D.gameObject.name));
        }
    }
}
