/*
 * Reports a risk for the enclosing monitoring section when a collider whose object is named PL001
 * enters this trigger. The section is identified by the name of this object's grandparent.
 */
using DorviZo.Controller;
using DorviZo.Model.Common.DTO;
using UnityEngine;
using Zenject;

namespace DorviZo.View
{
    public class RiskDetectionComponent : MonoBehaviour
    {
        [Inject]
        public IPlayerController controller;

        public void OnTriggerEnter2D(Collider2D collider2D)
        { 
            if (collider2D.gameObject.name.Equals("PL001"))
            {
                controller.RegisterRisk(new GameObjectDTO(transform.parent.parent.gameObject.name));
            }
        }
    }
}
